namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalPathMeasurandChannelCollection
    {
        
        internal readonly ISignalPathMeasurandChannelCollection Instance;

        internal SignalPathMeasurandChannelCollection(ISignalPathMeasurandChannelCollection instance)
        {
            Instance = instance;
        }

        public int Count
        {
            get
            {
                return Instance.Count;
            }
            set
            {
                Instance.Count = value;
            }
        }

        public SignalPathMeasurandChannel this[int index]
        {
            get
            {
                return new SignalPathMeasurandChannel(Instance[index]);
            }
        }

        public void ResetCalibrationValues()
        {
            Instance.ResetCalibrationValues();
        }

        public DoubleSetting CalibratorLevel
        {
            get
            {
                return new DoubleSetting(((ISignalPathInputCalibrationSettings)Instance).CalibratorLevel);
            }
        }

        public double CalibratorFrequency
        {
            get
            {
                return ((ISignalPathInputCalibrationSettings)Instance).CalibratorFrequency;
            }
            set
            {
                ((ISignalPathInputCalibrationSettings)Instance).CalibratorFrequency = value;
            }
        }

        public double CalibratorFrequencyTolerance
        {
            get
            {
                return ((ISignalPathInputCalibrationSettings)Instance).CalibratorFrequencyTolerance;
            }
            set
            {
                ((ISignalPathInputCalibrationSettings)Instance).CalibratorFrequencyTolerance = value;
            }
        }
    }
}
