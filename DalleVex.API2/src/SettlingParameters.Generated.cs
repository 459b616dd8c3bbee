using System;
using System.Runtime.Versioning;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SettlingParameters
    {
        internal readonly ISettlingParameters Instance;

        internal SettlingParameters(ISettlingParameters instance) { Instance = instance; }

        public System.String Name
        {
            get { return Instance.Name; }
        }
        public System.Boolean Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }
        public SettlingMode Mode
        {
            get { return Instance.Mode; }
        }
        public SettlingAlgorithm Algorithm
        {
            get { return Instance.Algorithm; }
            set { Instance.Algorithm = value; }
        }
        public DoubleSetting DelayTime
        {
            get { return new DoubleSetting(Instance.DelayTime); }
        }
        public DoubleSetting DelayCycles
        {
            get { return new DoubleSetting(Instance.DelayCycles); }
        }
        public DoubleSetting SettlingTime
        {
            get { return new DoubleSetting(Instance.SettlingTime); }
        }
        public DoubleSetting SettlingCycles
        {
            get { return new DoubleSetting(Instance.SettlingCycles); }
        }
        public DoubleSetting Tolerance
        {
            get { return new DoubleSetting(Instance.Tolerance); }
        }
        public DoubleSetting AveragingTime
        {
            get { return new DoubleSetting(Instance.AveragingTime); }
        }

        public void Reset()
        {
            Instance.Reset();
        }
    }
}
