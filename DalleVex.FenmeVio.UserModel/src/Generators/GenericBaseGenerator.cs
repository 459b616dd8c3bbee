using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// Base of every generator of a measurement: it belongs to a signal path setup, keeps the
    /// settings it shows in a report in the order they were registered, and tells listeners when a
    /// property changes.
    /// </summary>
    public abstract class GenericBaseGenerator : MarshalByRefObject, INotifyPropertyChanged, IDisposable
    {
        protected GenericBaseGenerator(SignalPathSetupContext setup)
        {
            SetupContext = setup;
            ReportSerializer = new ReportSettingsSerializer();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SignalPathSetupContext SetupContext { get; private set; }

        /// <summary>The settings written to a report, in report order.</summary>
        internal ReportSettingsSerializer ReportSerializer { get; private set; }

        protected void AddSettingToReport(ReportLabel label, ISetting setting, bool alwaysOnReport = false)
        {
            ReportSerializer.AddSetting(label, setting, alwaysOnReport);
        }

        protected void InsertSettingAfter(ReportLabel label, ISetting setting, ReportLabel afterLabel)
        {
            ReportSerializer.InsertSettingAfter(label, setting, afterLabel);
        }

        /// <summary>Names a registered setting in the report by another label (what it means now).</summary>
        protected void UpdateSettingLabel(ISetting setting, ReportLabel label)
        {
            ReportSerializer.UpdateSettingLabel(setting, label);
        }

        /// <summary>Writes the registered settings that are active (or always shown).</summary>
        public virtual void SerializeReportSettings(ReportSection section)
        {
            ReportSerializer.SerializeReportSettings(section);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && ReportSerializer != null)
            {
                ReportSerializer.Dispose();
                ReportSerializer = null;
                SetupContext = null;
            }
        }
    }
}
