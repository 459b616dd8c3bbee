using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class NestedSweepSettings
    {
        internal readonly INestedSweepSettings Instance;
        internal NestedSweepSettings(INestedSweepSettings instance)
        {
            this.Instance = instance;
        }
        #region INestedSweepSettings Interface
        public NestedSweepParameterType Source
        {
            get
            {
                return Instance.Source;
            }
            set
            {
                Instance.Source = value;
            }
        }

        public NestedSweepParameterType[] Sources
        {
            get
            {
                return Instance.Sources;
            }
        }

        public StartStopSweepParameters SourceParameters
        {
            get
            {
                return new StartStopSweepParameters(Instance.SourceParameters);
            }
        }

        public SwitcherSweepSettings SwitcherSweep
        {
            get
            {
                return new SwitcherSweepSettings(Instance.SwitcherSweep);
            }
        }

        public DcxSweepSettings DcxSweep
        {
            get
            {
                return new DcxSweepSettings(Instance.DcxSweep);
            }
        }
        #endregion // INestedSweepSettings Interface

    }
}
