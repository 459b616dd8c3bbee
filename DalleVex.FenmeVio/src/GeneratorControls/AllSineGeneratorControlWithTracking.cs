using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the sine generators (mono, stereo, add-one, sine and burst): frequency, level and
    /// offset, whether the other channels track the first channel's level, the dual-sine and level
    /// ratios where the generator has them, the analog sine mode and precision tune, and the jitter
    /// that a jitter sweep puts on the signal.
    /// </summary>
    internal class AllSineGeneratorControlWithTracking : SettingRowsGeneratorControl
    {
        public void Connect(GeneratorControlParams controlParams)
        {
            var arb = controlParams.ArbGenerator;
            var sine = controlParams.Generator;
            if (sine != null)
                frequencyBox = AddSetting(LabelText(ReportLabel.Frequency), sine.Frequency);
            AddLevelAndOffset(Resources.ReportLabel_Level, arb.AmplCh1, arb.LevelControlActive, arb.OffsetCh1, arb.OffsetControlActive);
            if (sine?.OutputAmplitude != null)
                AddCheck(Resources.TrackFirstChannel, sine.OutputAmplitude.TrackFirstSetting);
            AddSetting(LabelText(ReportLabel.LEVEL_RATIO), controlParams.LevelRatio);
            AddSetting(LabelText(ReportLabel.DualSineAmplitudeRatio), controlParams.DualSineAmplRatio);
            AddCheck(LabelText(ReportLabel.Split), controlParams.DualSineSplit);
            if (sine != null)
            {
                AddSetting(LabelText(ReportLabel.AnalogOutSineMode), sine.AnalogSineModeSetting);
                AddCheck(LabelText(ReportLabel.AnalogOutPrecisionTune), sine.PrecisionTuneSetting);
            }
            if (controlParams.Jitter != null)
            {
                AddCheck(LabelText(ReportLabel.JitterEnable), controlParams.Jitter.EnabledSetting);
                AddSetting(LabelText(ReportLabel.JitterSource), controlParams.Jitter.WaveformSetting);
                AddSetting(LabelText(ReportLabel.JitterFrequency), controlParams.Jitter.JitterFrequencySetting);
                AddSetting(LabelText(ReportLabel.JitterLevelUi), controlParams.Jitter.JitterLevelUiSetting);
            }
        }
    }
}
