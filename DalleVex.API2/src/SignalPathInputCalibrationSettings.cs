namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPathInputCalibrationSettings
    {
        
        internal readonly ISignalPathInputCalibrationSettings Instance;

        internal SignalPathInputCalibrationSettings(ISignalPathInputCalibrationSettings instance)
        {
            Instance = instance;
        }

        public DoubleSetting CalibratorLevel
        {
            get
            {
                return new DoubleSetting(Instance.CalibratorLevel);
            }
        }

        public double CalibratorFrequency
        {
            get
            {
                return Instance.CalibratorFrequency;
            }
            set
            {
                Instance.CalibratorFrequency = value;
            }
        }

        public double CalibratorFrequencyTolerance
        {
            get
            {
                return Instance.CalibratorFrequencyTolerance;
            }
            set
            {
                Instance.CalibratorFrequencyTolerance = value;
            }
        }
    }
}
