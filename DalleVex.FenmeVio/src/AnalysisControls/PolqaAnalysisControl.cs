using System;
using System.IO;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Components;
using DalleVex.Core;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// POLQA panel: the reference signal, ITU version and analysis mode, extended acquisition,
    /// overload reference, the three adjustment flags and where the acquired audio is saved.
    /// </summary>
    internal class PolqaAnalysisControl : SettingsTableControl
    {
        private PolqaMeasurement _measurement;
        private SettingComboBox _mode;

        public PolqaAnalysisControl()
        {
            Name = "PolqaAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the measurement until Disconnect.
        /// </summary>
        public void Connect(PolqaMeasurement meas)
        {
            _measurement = meas;
            // The reference row shows only while the reference file applies.
            AddSignalSelector("Reference Signal", new PolqaSignalSelector(meas), PromptUserForFileName,
                meas.ContextRecord.Settings.ReferenceFileHandle);

            AddSetting("ITU-T P.863", meas.ItuVersionSetting);
            _mode = (SettingComboBox)AddSetting("Mode", meas.ModeSetting);
            _mode.SelectionChangeCommitted += Mode_SelectionChangeCommitted;
            AddSetting("Extend Acq. Time", meas.ExtendAcquisitionSetting, EventBindings.Type.Visible);
            AddSetting("OL Reference", meas.OlReferenceSetting, EventBindings.Type.Visible);
            AddSetting("Auto resampling adjustment", meas.AutoResamplingAdjustmentSetting);
            AddSetting("Auto level alignment adjustment", meas.AutoLevelAlignmentAdjustmentSetting);
            AddSetting("High accuracy mode", meas.HighAccuracyModeSetting);
            if (meas.RecordSettings != null)
                AddRecordSettings(meas.RecordSettings);
        }

        /// <summary>
        /// Also called from Dispose; the mode handler is released before the rows go.
        /// </summary>
        public override void Disconnect()
        {
            if (_mode != null)
                _mode.SelectionChangeCommitted -= Mode_SelectionChangeCommitted;
            _mode = null;
            base.Disconnect();
            _measurement = null;
        }

        /// <summary>
        /// Asks before a mode change only when the measurement already holds data; answering No
        /// puts the selection back to the current mode. The combo index is compared with the Mode
        /// value as an int, so the list order must match the enum order.
        /// </summary>
        private void Mode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var current = (int)_measurement.Mode;
            if (_mode.SelectedIndex == current || !_measurement.HasData)
                return;
            if (MessageBox.Show(this, Resources.ConfirmChangePesqMode, Resources.ChangePesqModeTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                _mode.SelectedIndex = current;
        }

        /// <summary>
        /// The file prompt of the reference selector; an empty string tells the selector that the
        /// dialog was cancelled. The chosen folder is kept as the next browse start.
        /// </summary>
        private string PromptUserForFileName()
        {
            using (var dialog = new OpenFileDialog { InitialDirectory = _measurement.BrowseForWaveformsFolder })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return string.Empty;
                var folder = Path.GetDirectoryName(dialog.FileName);
                if (!string.IsNullOrEmpty(folder))
                    AppServices.SystemPreferences.Instance.StorePreference(
                        _measurement.BrowseForWaveformsFolderPrefsKeyName, folder, PreferencesType.User);
                return dialog.FileName;
            }
        }
    }
}
