using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The settings of a result by report label, in the order the result adds them, each with
    /// where it is shown: on the result's settings panel, in the report, or both.
    /// </summary>
    public class ReportParameterCollection
    {
        private readonly List<ReportLabel> _labels = new List<ReportLabel>();
        private readonly Dictionary<ReportLabel, ISetting> _settings = new Dictionary<ReportLabel, ISetting>();
        private readonly Dictionary<ReportLabel, ResultParameterDisplayType> _displayTypes = new Dictionary<ReportLabel, ResultParameterDisplayType>();

        /// <summary>Adds a setting under a label, or puts it in place of the one the label had.</summary>
        public void Add(ReportLabel label, ISetting setting, ResultParameterDisplayType displayType)
        {
            if (!_settings.ContainsKey(label))
                _labels.Add(label);
            _settings[label] = setting;
            _displayTypes[label] = displayType;
        }

        public IEnumerable<ReportLabel> Keys => _labels.ToList();

        public int Count => _labels.Count;

        public ISetting this[ReportLabel label] => _settings[label];

        public bool ShowParameterOnUi(ReportLabel label)
        {
            return (_displayTypes[label] & ResultParameterDisplayType.UserInterface) != 0;
        }

        public bool ShowParameterInReport(ReportLabel label)
        {
            return (_displayTypes[label] & ResultParameterDisplayType.Report) != 0;
        }

        /// <summary>The text the panel shows beside the setting: the label's display string.</summary>
        public string GetLabel(ReportLabel label)
        {
            return ResourceService.GetString(label);
        }
    }
}
