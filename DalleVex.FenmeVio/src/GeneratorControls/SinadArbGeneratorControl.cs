using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the SINAD generator, a sine played from a computed waveform: its frequency,
    /// level and offset.
    /// </summary>
    internal class SinadArbGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(BaseSineGenerator generator)
        {
            frequencyBox = AddSetting(LabelText(ReportLabel.Frequency), generator.Frequency);
            AddLevelAndOffset(Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive,
                generator.OffsetCh1, generator.OffsetControlActive);
        }
    }
}
