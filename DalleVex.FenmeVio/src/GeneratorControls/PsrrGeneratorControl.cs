using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the power supply rejection generator: which supply it drives, the supply (Vdd)
    /// level, and the level and frequency of the AC signal put on it.
    /// </summary>
    internal class PsrrGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(PsrGenerator generator)
        {
            AddSetting(LabelText(ReportLabel.Psr_Generator_Enum), generator.GeneratorTypeSetting);
            AddSetting(LabelText(ReportLabel.Psr_Generator_Vdd), generator.VddLevel);
            AddSetting(LabelText(ReportLabel.Psr_Generator_AC_level), generator.AcLevel);
            frequencyBox = AddSetting(LabelText(ReportLabel.Psr_Generator_Frequency), generator.Frequency);
        }
    }
}
