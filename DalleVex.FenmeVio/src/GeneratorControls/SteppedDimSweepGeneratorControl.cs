using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the stepped DIM level sweep: the DIM waveform, the start and stop levels, the
    /// step type and number of points, and (when asked for) the square and sine frequencies that
    /// the waveform gives, as readings.
    /// </summary>
    internal class SteppedDimSweepGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(SteppedDimSweepGenerator generator, bool showFrequencies)
        {
            var sweep = generator.InternalSweepParams;
            AddSetting(LabelText(ReportLabel.DimWaveform), generator.DimWaveformSetting);
            AddSetting(LabelText(ReportLabel.Start), generator.AmplitudeStart);
            AddSetting(LabelText(ReportLabel.Stop), generator.AmplitudeStop);
            AddSetting(LabelText(ReportLabel.StepType), sweep.SweepStepTypeSetting);
            AddSetting(LabelText(ReportLabel.NumberOfPoints), sweep.NumberOfPointsSetting);
            if (showFrequencies)
            {
                AddReading(LabelText(ReportLabel.DimSquareFrequency), generator.SquareFreqSetting);
                AddReading(LabelText(ReportLabel.DimSineFrequency), generator.SineFreqSetting);
            }
        }
    }
}
