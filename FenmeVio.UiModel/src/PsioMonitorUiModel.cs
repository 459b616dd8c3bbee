using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the serial interface monitor: its four lines, each with the signal it shows and where
    /// that signal is taken from.
    /// </summary>
    public class PsioMonitorUiModel : NotifiableBase
    {
        public PsioMonitorUiModel(PsioMonitorSetting setting)
        {
            Lines = setting.Lines.Select((line, i) => new PsioMonitorLineUiModel(line, i)).ToList();
        }

        public IReadOnlyList<PsioMonitorLineUiModel> Lines { get; }
    }

    /// <summary>One line of the serial interface monitor.</summary>
    public class PsioMonitorLineUiModel
    {
        private readonly PsioMonitorLineSetting _line;

        public PsioMonitorLineUiModel(PsioMonitorLineSetting line, int index)
        {
            _line = line;
            // Lines are shown one-based: the first reads "Line 1".
            Name = string.Format("Line {0}", index + 1);
        }

        public string Name { get; }

        public EnumSetting<PsioMonitorSignal> SignalSetting => _line.SignalSetting;

        public EnumSetting<PsioMonitorSource> SourceSetting => _line.SourceSetting;
    }
}
