/*
 * Binds a reference-channel selector and a meter-range combo box to a measurement's settings. It
 * also shows an error icon beside the channel selector while the context's out-of-range flag is
 * true. Connect subscribes to that flag and wires the settings. Disconnect, which Dispose also
 * calls, unsubscribes and unbinds them. The column methods let a caller read and fix the widths of
 * the two-column table.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Components;
using DalleVex.Core;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class PhaseAnalysisControl : UserControl, IConnectableControl, Common.Controls.IColumnControl
    {
        /// <summary>
        /// Kept so that Disconnect can remove the same handler that Connect added; null while not
        /// connected.
        /// </summary>
        private Om.Common.IBoolKind_ReadOnly isRefChannelOutOfRange = null;

        public PhaseAnalysisControl()
        {
            InitializeComponent();
            errorProvider1.SetIconAlignment(inputChannelSelectorComboReferenceChannel, ErrorIconAlignment.MiddleLeft);
        }

        public void Connect(InterchannelPhaseMeasurement meas)
        {
            var context = meas.ContextRecord;
            isRefChannelOutOfRange = context.Settings.IsRefChannelOutOfRange;
            // The handler reads this field, so the field must be assigned before subscribing.
            isRefChannelOutOfRange.ValueChanged += IsRefChannelOutOfRange_ValueChanged;
            inputChannelSelectorComboReferenceChannel.Initialize(context.SetupContext, meas.RefChannelSetting);
            settingComboBoxMeterRange.Setting = meas.MeterRangeSetting;
            return;
        }
        public void Connect(LevelRatioMeasurement meas)
        {
            var context = meas.ContextRecord;
            isRefChannelOutOfRange = context.Settings.IsRefChannelOutOfRange;
            isRefChannelOutOfRange.ValueChanged += IsRefChannelOutOfRange_ValueChanged;
            inputChannelSelectorComboReferenceChannel.Initialize(context.SetupContext, meas.RefChannelSetting);
            settingComboBoxMeterRange.Setting = null;//These two controls do not exist w/ Level Ratio.
            settingComboBoxMeterRange.Visible = false;
            labelMeterRange.Visible = false;
            return;
        }

        public void Disconnect()
        {
            // The null check lets Disconnect run when the control was never connected, which can
            // happen because Dispose calls it.
            if (isRefChannelOutOfRange != null)
            {
                isRefChannelOutOfRange.ValueChanged -= IsRefChannelOutOfRange_ValueChanged;
                isRefChannelOutOfRange = null;
            }
            settingComboBoxMeterRange.Setting = null;
            inputChannelSelectorComboReferenceChannel.DisconnectSetting();
            return;
        }

        public Control UserControl { get { return this; } }

        private void IsRefChannelOutOfRange_ValueChanged(object sender, EventArgs e)
        {
            // A non-empty message shows the icon with that text; an empty string clears it.
            errorProvider1.SetError(inputChannelSelectorComboReferenceChannel, isRefChannelOutOfRange.Value ?
                ResourceService.GetString(APError.ChannelNotInCurrentProject) : string.Empty);
        }

        #region IColumnControl members
        public int ColumnCount
        {
            get { return tableLayoutPanel1.ColumnCount; }
        }
        public int GetColumnWidth(int col)
        {
            // Indexes at or past ColumnCount return -1; for example, col 2 on this two-column
            // table gives -1.
            if (col >= ColumnCount)
                return -1;

            return tableLayoutPanel1.GetColumnWidths()[col];
        }
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // The designer columns start as AutoSize; switching to Absolute makes the given
                // width stick. Indexes at or past ColumnCount are ignored.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }
        #endregion
    }
}
