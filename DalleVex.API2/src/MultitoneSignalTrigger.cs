using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MultitoneSignalTrigger
    {
        internal readonly IMultitoneSignalTrigger Instance;
        internal MultitoneSignalTrigger(IMultitoneSignalTrigger instance)
        {
            this.Instance = instance;
        }
        #region IMultitoneSignalTrigger Interface
        public int ToneMatchPercent
        {
            get
            {
                return Instance.ToneMatchPercent;
            }
            set
            {
                Instance.ToneMatchPercent = value;
            }
        }

        public double ToneSignalToNoiseRatio
        {
            get
            {
                return Instance.ToneSignalToNoiseRatio;
            }
            set
            {
                Instance.ToneSignalToNoiseRatio = value;
            }
        }
        #endregion // IMultitoneSignalTrigger Interface

    }
}
