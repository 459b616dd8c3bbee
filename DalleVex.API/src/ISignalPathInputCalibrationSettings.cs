namespace DalleVex.API
{
    /// <summary>Interface that represent the settings for Input Calibration.</summary>
    public interface ISignalPathInputCalibrationSettings
    {
        /// <summary>The calibrator level.</summary>
        IDoubleSetting CalibratorLevel { get; }

        /// <summary>The calibrator frequency.</summary>
        double CalibratorFrequency { get; set; }

        /// <summary>The calibrator frequency tolerance.</summary>
        double CalibratorFrequencyTolerance { get; set; }
    }
}
