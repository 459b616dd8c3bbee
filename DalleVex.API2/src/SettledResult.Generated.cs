using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettledResult
    {
        internal readonly ISettledResult Instance;

        internal SettledResult(ISettledResult instance) { Instance = instance; }

        public TelviRixInputSelection Input
        {
            get { return Instance.Input; }
        }
        public SettlingMeterType MeterType
        {
            get { return Instance.MeterType; }
        }
        public System.Boolean AnyTimedOut
        {
            get { return Instance.AnyTimedOut; }
        }
        public System.Boolean TimedOutOnChannel(
            System.Int32 ch)
        {
            return Instance.TimedOutOnChannel(
                ch);
        }
        public System.Double[] GetValues(
            System.String unit)
        {
            return Instance.GetValues(
                unit);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettledResultCollection : System.Collections.IEnumerable
    {
        internal readonly ISettledResultCollection Instance;

        internal SettledResultCollection(ISettledResultCollection instance) { Instance = instance; }

        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SettledResult this[System.Int32 index]
        {
            get { return new SettledResult(Instance[index]); }
        }
        public SettledResult this[SettlingMeterType index]
        {
            get { return new SettledResult(Instance[index]); }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
