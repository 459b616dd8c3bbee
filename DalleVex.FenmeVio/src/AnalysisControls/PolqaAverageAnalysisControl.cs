/*
 * Binds a PolqaAverageMeasurement's settings to a panel of combo boxes and check boxes, and
 * reports or sets the widths of that panel's layout columns. Connect gives each control its
 * setting, ties the visibility of the extend-acquisition and overload-reference rows to their
 * settings, and passes the measurement to the embedded average display. Disconnect undoes each of
 * these and drops the measurement, and Dispose calls it.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using System;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.AnalysisControls {
    internal partial class PolqaAverageAnalysisControl : UserControl, IConnectableControl, IColumnControl {
        /// <summary>
        /// Null until Connect and again after Disconnect; the mode handler reads it.
        /// </summary>
        private PolqaAverageMeasurement _measurement;

        public PolqaAverageAnalysisControl() {
            InitializeComponent();
        }

        public void Connect(PolqaAverageMeasurement meas) {
            this._measurement = meas;
            settingComboBoxItuVersion.Setting = this._measurement.ItuVersionSetting;
            settingComboBoxMode.Setting = this._measurement.ModeSetting;
            settingComboBoxExtendAcqTime.Setting = this._measurement.ExtendAcquisition;
            // Label and combo box get the same visibility binding, so the row shows or hides as
            // one.
            EventBindings.Set(labelExtendAcqTime, this._measurement.ExtendAcquisitionSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxExtendAcqTime, this._measurement.ExtendAcquisitionSetting, EventBindings.Type.Visible);

            autoLevelAlignmentCheckBoxConformance.Setting = meas.AutoLevelAlignmentAdjustmentSetting;
            this.autoSamplingRateCheckBoxConformance.Setting = meas.AutoResamplingAdjustmentSetting;
            settingCheckBoxHighAccuracy.Setting = meas.HighAccuracyModeSetting;

            settingComboBoxOlReference.Setting = _measurement.OlReferenceSetting;
            EventBindings.Set(this.labelOlReference, this._measurement.OlReferenceSetting, EventBindings.Type.Visible);
            EventBindings.Set(this.settingComboBoxOlReference, this._measurement.OlReferenceSetting, EventBindings.Type.Visible);

            pesqPolqaAverageControl1.Connect(meas);
        }
        /// <summary>
        /// Clears settings and bindings before nulling the measurement, so no control keeps a
        /// reference to it.
        /// </summary>
        public void Disconnect() {
            settingComboBoxItuVersion.Setting = null;
            settingComboBoxMode.Setting = null;
            settingComboBoxExtendAcqTime.Setting = null;

            autoLevelAlignmentCheckBoxConformance.Setting = null;
            this.autoSamplingRateCheckBoxConformance.Setting = null;

            settingCheckBoxHighAccuracy.Setting = null;

            settingComboBoxOlReference.Setting = null;

            EventBindings.Clear(labelExtendAcqTime);
            EventBindings.Clear(settingComboBoxExtendAcqTime);

            EventBindings.Clear(labelOlReference);
            EventBindings.Clear(settingComboBoxOlReference);

            pesqPolqaAverageControl1.Disconnect();
            _measurement = null;
        }

        public Control UserControl { get { return this; } }

        /// <summary>
        /// Asks for confirmation only when a committed mode change would affect existing data.
        /// </summary>
        private void Mode_SelectionChangeCommitted(object sender, EventArgs e) {
            // The enum value is compared with the combo box index, so the list order must match
            // the mode values.
            var prevMode = (int)_measurement.Mode;
            if (settingComboBoxMode.SelectedIndex == prevMode)
                return;

            if (!_measurement.HasData)
                return;

            if (MessageBox.Show(this, Resources.ConfirmChangePesqMode, Resources.ChangePesqModeTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                
                // Declining restores the old index, so the list shows the current mode again.
                settingComboBoxMode.SelectedIndex = prevMode;
            }
        }

        #region IColumnControl

        public int ColumnCount {
            get { return tableLayoutPanel1.ColumnCount; }
        }

        /// <summary>
        /// Returns -1 past the last column; with two columns, col 2 gives -1.
        /// </summary>
        public int GetColumnWidth(int col) {
            if (col >= ColumnCount) {
                return -1;
            }

            return (tableLayoutPanel1.GetColumnWidths()[col]);
        }

        public void SetColumnWidth(int col, int width) {
            if (col < ColumnCount) {
                // The size type becomes Absolute so that the width set next takes effect;
                // out-of-range columns are ignored.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        #endregion
        /// <summary>
        /// Disconnect runs first, so bindings to the measurement are removed before components are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.Disconnect();

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
