using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the signal analyzer's custom signal: the waveform it plays, the level and
    /// offset, and one row per property of the custom signal's processing, bound to its setting.
    /// </summary>
    internal class CustomGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(CustomProcessingProperties properties, IIncrementDoubleSetting level, IDoubleSetting offset,
            IBoolKind_ReadOnly levelControlActive, SignalPathSetupContext setupContext, WaveformFileSettings waveformSettings)
        {
            if (waveformSettings != null)
                AddText(LabelText(ReportLabel.Waveform), waveformSettings.Description);
            AddLevelAndOffset(Resources.ReportLabel_Level, level, levelControlActive, offset, levelControlActive);
            foreach (string name in properties.PropertyNames)
            {
                // A property that asks to be hidden while inactive gets no row then.
                ISetting setting = properties.GetSetting(name);
                if (setting is IBoolSetting)
                    AddCheck(name, setting);
                else if (!properties.GetInvisibleWhenInactive(name) || setting.Active)
                    AddSetting(name, setting);
            }
        }
    }
}
