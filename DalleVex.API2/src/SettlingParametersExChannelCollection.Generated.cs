using System;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettlingParametersExChannelCollection
    {
        internal readonly ISettlingParametersExChannelCollection Instance;

        internal SettlingParametersExChannelCollection(ISettlingParametersExChannelCollection instance) { Instance = instance; }

        public TelviRixInputSelection Input
        {
            get { return Instance.Input; }
        }
        public SettlingMeterType MeterType
        {
            get { return Instance.MeterType; }
        }
        public System.Int32 Count
        {
            get { return Instance.Count; }
        }
        public SettlingParametersEx this[System.Int32 index]
        {
            get { return new SettlingParametersEx(Instance[index]); }
        }
        public SettlingParametersEx this[InputChannelIndex index]
        {
            get { return new SettlingParametersEx(Instance[index]); }
        }

        public void ResetToDefaults()
        {
            Instance.ResetToDefaults();
        }
    }
}
