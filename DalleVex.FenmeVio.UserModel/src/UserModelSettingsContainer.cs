/*
 * Base for groups of user-model settings that appear in reports. Subclasses register settings
 * through AddSettingToReport into a private ReportSettingsSerializer. SerializeReportSettings
 * later writes an optional header row and then those settings into a ReportSection. Deriving from
 * MarshalByRefObject lets instances be used by reference across application domains.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel
{
    public class UserModelSettingsContainer : MarshalByRefObject, IDisposable
    {
        private ReportSettingsSerializer _reportSettings = new ReportSettingsSerializer();

        protected string FieldIdentifier { get; set; }

        /// <summary>
        /// FieldIdentifier is read at each call, so it must be set before registering; settings
        /// registered while it is null or empty use the plain form.
        /// </summary>
        protected void AddSettingToReport(ReportLabel label, ISetting setting)
        {
            if (string.IsNullOrEmpty(FieldIdentifier))
            {
                _reportSettings.AddSetting(label, setting);
            }
            else
            {
                _reportSettings.AddSettingWithField(label, setting, FieldIdentifier);
            }
        }

        protected void AddSettingToReport(ReportLabel label, ISetting setting, bool alwaysOnReport,
            string customLabel = null, string customField = null)
        {
            _reportSettings.AddSetting(label, setting, alwaysOnReport, customLabel, customField);
        }

        internal void InsertSettingAfter(ReportLabel label, ISetting setting, ReportLabel after)
        {
            _reportSettings.InsertSettingAfter(label, setting, after);
        }

        protected virtual string ReportSectionHeader => string.Empty;

        internal virtual void SerializeReportSettings(ReportSection section)
        {
            // The header row, with ToString() as its first value, is added only when some setting
            // is active and the subclass supplies a nonempty header.
            if (_reportSettings.HasActiveSettings && !string.IsNullOrEmpty(ReportSectionHeader))
            {
                // Add a header for the settings
                section.AddSetting(ToString(), ReportSectionHeader, string.Empty);
            }
            _reportSettings.SerializeReportSettings(section);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// After this the serializer is null, so any later registration or serialization throws
        /// NullReferenceException.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            _reportSettings.Dispose();
            _reportSettings = null;
        }
    }
}
