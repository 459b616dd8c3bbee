using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the delay calibration generator: its level, and whether the calibration signal
    /// is shaped to be readable on a scope.
    /// </summary>
    internal class DelayCalibrationGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(IDoubleSetting level, IBoolSetting scopeFriendlyWaveform)
        {
            AddLevelAndOffset(Resources.ReportLabel_Level, level, null, null, null);
            AddCheck(Resources.ScopeFriendlyWaveformLabel, scopeFriendlyWaveform);
        }
    }
}
