/*
 * Keeps report setting entries in an ordered list and later writes them, in that order, into a
 * ReportSection. Callers register settings through the add and insert methods, may relabel them,
 * and then call SerializeReportSettings. Inserting matches entries by label, while relabelling and
 * label lookup match them by setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Reports
{
    internal class ReportSettingsSerializer : IDisposable
    {
        private readonly List<ReportSettingInfo> settings;
        public ReportSettingsSerializer()
        {
            settings = new List<ReportSettingInfo>();
        }

        public void AddSettingWithField(ReportLabel label, ISetting setting, string fieldIdentifier)
        {
            // Adding a string to the enum uses the label's name, so the alternative field is that
            // name followed by fieldIdentifier. The entry is not always-on and has no custom
            // label.
            settings.Add(new ReportSettingInfo(label, setting, false, null, label + fieldIdentifier));
        }

        public void AddSetting(ReportLabel label, ISetting setting, bool alwaysOnReport = false, string customLabel = null, string customField = null)
        {
            settings.Add(new ReportSettingInfo(label, setting, alwaysOnReport, customLabel, customField));
        }

        /// <summary>
        /// Places the entry right after the first entry whose label equals afterLabel. When no
        /// entry matches, it goes to the front of the list, not the end.
        /// </summary>
        public void InsertSettingAfter(ReportLabel label, ISetting setting, ReportLabel afterLabel, bool alwaysOnReport = false, string customLabel = null)
        {
            for (int i = 0; i < settings.Count; i++)
            {
                if (settings[i].label == afterLabel)
                {
                    settings.Insert(i + 1, new ReportSettingInfo(label, setting, alwaysOnReport, customLabel));
                    return;
                }
            }

            settings.Insert(0, new ReportSettingInfo(label, setting, alwaysOnReport, customLabel));
        }

        public void UpdateSettingLabel(ISetting setting, ReportLabel label, string customLabel = null)
        {
            for (int i = 0; i < settings.Count; i++)
            {
                var info = settings[i];
                if (info.setting.Equals(setting))
                {
                    if (info.label != label || !string.IsNullOrEmpty(customLabel))
                    {
                        // Inserting at i and then removing the shifted old entry at i+1 keeps the
                        // setting's position. The entry is rebuilt only when the label differs or
                        // a custom label is given.
                        settings.Insert(i, new ReportSettingInfo(label, info.setting, info.alwaysOnReport, customLabel));
                        settings.RemoveAt(i + 1);
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Only the first entry for the setting counts, and its custom label beats the resource
        /// string. An unregistered setting gives an empty string.
        /// </summary>
        public string GetSettingLabel(ISetting setting)
        {
            var info = settings.FirstOrDefault(t => t.setting == setting);
            if (info != null)
            {
                if (!string.IsNullOrEmpty(info.customLabel))
                    return info.customLabel;
                return Core.ResourceService.GetString(info.label);
            }

            return string.Empty;
        }

        /// <summary>
        /// True if any entry's setting is active or the entry is forced onto the report. An empty
        /// list gives false.
        /// </summary>
        public bool HasActiveSettings => settings.Any(s => s.setting.Active || s.alwaysOnReport);

        public void SerializeReportSettings(ReportSection section)
        {
            foreach (var info in settings)
            {
                section.AddSetting(info.label, info.customLabel, info.setting, info.altField, info.alwaysOnReport);
            }
        }

        public void Dispose()
        {
            settings.Clear();
        }

        private class ReportSettingInfo
        {
            public readonly ReportLabel label;
            public readonly ISetting setting;
            public readonly bool alwaysOnReport;
            public readonly string customLabel;
            public readonly string altField;
            public ReportSettingInfo(ReportLabel l, ISetting s, bool b, string custom, string customField = null)
            {
                label = l;
                setting = s;
                alwaysOnReport = b;
                customLabel = custom;
                altField = customField;
            }
        }
    }
}
