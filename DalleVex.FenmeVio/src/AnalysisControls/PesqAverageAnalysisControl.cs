/*
 * Binds a PESQ averaging measurement's settings to this panel's controls and reverts to unbound
 * state on disconnect. Connect attaches each setting, ties the visibility of the
 * extend-acquisition row to its setting, and forwards the measurement to the nested average
 * control; Disconnect, also run from Dispose, undoes each step. Mode changes ask for confirmation
 * only when the measurement already holds data. Column width methods let a host read and fix the
 * two layout columns.
 */
using System;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class PesqAverageAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        private PesqAverageMeasurement _measurement;

        public PesqAverageAnalysisControl()
        {
            InitializeComponent();
        }

        public void Connect(PesqAverageMeasurement meas)
        {
            _measurement = meas;
            settingComboBoxMode.Setting = _measurement.ModeSetting;
            settingComboBoxExtendAcqTime.Setting = _measurement.ExtendAcquisition;
            // The label and combo box show or hide with the extend-acquisition setting; Disconnect
            // clears both bindings.
            EventBindings.Set(labelExtendAcqTime, _measurement.ExtendAcquisitionSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxExtendAcqTime, _measurement.ExtendAcquisitionSetting, EventBindings.Type.Visible);
            settingCheckBoxConformance.Setting = _measurement.ConformanceAdjustmentSetting;
            pesqPolqaAverageControl1.Connect(meas);
        }

        public void Disconnect()
        {
            settingComboBoxMode.Setting = null;
            settingComboBoxExtendAcqTime.Setting = null;
            settingCheckBoxConformance.Setting = null;
            EventBindings.Clear(labelExtendAcqTime);
            EventBindings.Clear(settingComboBoxExtendAcqTime);
            pesqPolqaAverageControl1.Disconnect();
            _measurement = null;
        }

        public Control UserControl { get => this; }

        private void settingComboBoxMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo index is compared with the measurement's mode as an integer, so list order
            // must match the enum order.
            int modeIndexOnAcquisition = (int)_measurement.Mode;
            if (settingComboBoxMode.SelectedIndex != modeIndexOnAcquisition)
            {
                // Without data nothing would be discarded, so the new mode is kept without asking.
                if (!_measurement.HasData)
                {
                    return;
                }
                if (MessageBox.Show(this, Resources.ConfirmChangePesqMode, Resources.ChangePesqModeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Answering No restores the index of the current mode.
                    settingComboBoxMode.SelectedIndex = modeIndexOnAcquisition;
                }
            }
        }

        #region IColumnControl

        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        public int GetColumnWidth(int col)
        {
            // With two columns, col 2 returns -1 instead of indexing past the array.
            if (col >= ColumnCount) return -1;

            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // Absolute sizing keeps the width from being recalculated by auto-size;
                // out-of-range columns are ignored.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        #endregion
    }
}
