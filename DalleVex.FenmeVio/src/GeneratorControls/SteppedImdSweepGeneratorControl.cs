using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the stepped IMD level sweep: the two tone frequencies, the SMPTE and MOD level
    /// ratios, whether the tones are split over the channels, the start and stop levels with the
    /// step type and number of points, and the offset.
    /// </summary>
    internal class SteppedImdSweepGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(IMDSteppedLevelGenerator generator)
        {
            var sweep = generator.InternalSweepParams;
            frequencyBox = AddSetting(LabelText(ReportLabel.Frequency), generator.Frequency1);
            AddSetting(LabelText(ReportLabel.ImdFrequency), generator.Frequency2);
            AddSetting(LabelText(ReportLabel.LEVEL_RATIO), generator.SmpteRatioSetting);
            AddSetting(LabelText(ReportLabel.LEVEL_RATIO), generator.ModRatioSetting);
            AddCheck(LabelText(ReportLabel.ImdSplit), generator.SplitSetting);
            AddSetting(LabelText(ReportLabel.Start), generator.AmplitudeStart);
            AddSetting(LabelText(ReportLabel.Stop), generator.AmplitudeStop);
            AddSetting(LabelText(ReportLabel.StepType), sweep.SweepStepTypeSetting);
            AddSetting(LabelText(ReportLabel.NumberOfPoints), sweep.NumberOfPointsSetting);
            AddLevelAndOffset(null, null, null, generator.OffsetCh1, generator.OffsetControlActive);
        }
    }
}
