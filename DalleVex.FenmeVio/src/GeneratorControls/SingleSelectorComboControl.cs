using DalleVex.API;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// One labelled selector shown above the generator settings, such as the IMD type of an IMD
    /// measurement.
    /// </summary>
    internal class SingleSelectorComboControl : SettingRowsGeneratorControl
    {
        public void Connect(string label, ISetting setting)
        {
            AddSetting(label, setting);
        }
    }
}
