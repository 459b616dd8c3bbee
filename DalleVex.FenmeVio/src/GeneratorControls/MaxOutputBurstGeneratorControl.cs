using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of the max output burst generator: the burst signal, the level range it steps
    /// through and the number of steps, and the offset.
    /// </summary>
    internal class MaxOutputBurstGeneratorControl : SettingRowsGeneratorControl
    {
        public void Connect(ISetting signalType, IDoubleSetting startLevel, IDoubleSetting stopLevel, IDoubleSetting offset, IIntSetting numSteps)
        {
            AddSetting(LabelText(ReportLabel.SignalType), signalType);
            AddSetting(LabelText(ReportLabel.Start), startLevel);
            AddSetting(LabelText(ReportLabel.Stop), stopLevel);
            AddSetting(LabelText(ReportLabel.Steps), numSteps);
            AddLevelAndOffset(null, null, null, offset, null);
        }
    }
}
