using System;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettlingParametersExCollection
    {
        internal readonly ISettlingParametersExCollection Instance;

        internal SettlingParametersExCollection(ISettlingParametersExCollection instance) { Instance = instance; }

        public TelviRixInputSelection Input
        {
            get { return Instance.Input; }
        }
        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public System.Boolean TrackFirst
        {
            get { return Instance.TrackFirst; }
            set { Instance.TrackFirst = value; }
        }
        public System.Double ReadingTimeout
        {
            get { return Instance.ReadingTimeout; }
            set { Instance.ReadingTimeout = value; }
        }
        public SettlingParametersExChannelCollection this[System.Int32 index]
        {
            get { return new SettlingParametersExChannelCollection(Instance[index]); }
        }
        public SettlingParametersExChannelCollection this[SettlingMeterType index]
        {
            get { return new SettlingParametersExChannelCollection(Instance[index]); }
        }
        public System.Int32 Count
        {
            get { return Instance.Count; }
        }

        public void ResetToDefaults()
        {
            Instance.ResetToDefaults();
        }
    }
}
