using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>Settings of the noise generator: the noise shape, the level and the offset.</summary>
    internal class NoiseGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(BaseSineGenerator generator)
        {
            AddSetting(LabelText(ReportLabel.NoiseShape), generator.NoiseShapeSetting);
            AddLevelAndOffset(Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive,
                generator.OffsetCh1, generator.OffsetControlActive);
        }
    }
}
