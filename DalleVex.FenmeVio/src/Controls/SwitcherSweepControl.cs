/*
 * Edits a switcher sweep: switcher type, channel type, channel offset, start, stop, step size and
 * a reset flag, each on its own row of a two-column table. Connect binds every control to its
 * setting, and Disconnect clears each of those bindings. The IColumnControl members let a caller
 * read and set the table's column widths.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary> 
    /// User control for the SwitcherSweepControl class.
    /// </summary>
    internal partial class SwitcherSweepControl : UserControl, IConnectableControl, IColumnControl
    {
        #region Construction and Termination

        /// <summary> 
        /// Initializes an instance of this class.
        /// </summary>
        public SwitcherSweepControl()
        {
            // InitializeComponent must run first because it creates the numeric boxes these limits
            // are set on. Offset, start and stop are held to 1 through 192. Step size gets no
            // limit here.
            InitializeComponent();

            settingNumericUpDownChannelOffset.Minimum = 1;
            settingNumericUpDownChannelOffset.Maximum = 192;

            settingNumericUpDownStart.Minimum = 1;
            settingNumericUpDownStart.Maximum = 192;

            settingNumericUpDownStop.Minimum = 1;
            settingNumericUpDownStop.Maximum = 192;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Connect to a specific set of user setting.
        /// </summary>
        public void Connect(SwitcherSweepSettings settings)
        {
            settingComboBoxSwitcher.Setting = settings.SwitcherTypeSetting;
            settingComboBoxChannels.Setting = settings.ChannelTypeSetting;
            settingNumericUpDownChannelOffset.Setting = settings.ChannelOffsetSetting;
            // Besides its value, the offset setting drives the Visible state of both its label and
            // its box, so the whole row shows or hides together. Step size is bound the same way
            // below.
            EventBindings.Set(labelChannelOffset, settings.ChannelOffsetSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingNumericUpDownChannelOffset, settings.ChannelOffsetSetting, EventBindings.Type.Visible);

            settingNumericUpDownStart.Setting = settings.StartSetting;
            settingNumericUpDownStop.Setting = settings.StopSetting;

            settingNumericUpDownStepSize.Setting = settings.StepSizeSetting;
            EventBindings.Set(labelStepSize, settings.StepSizeSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingNumericUpDownStepSize, settings.StepSizeSetting, EventBindings.Type.Visible);

            settingCheckBoxResetStatus.Setting = settings.ResetStateSetting;
        }

        /// <summary>
        /// Disconnect from all user settings.
        /// </summary>
        public void Disconnect()
        {
            // Clears the same two visibility bindings per row that Connect set for offset and step
            // size, along with every value binding.
            settingComboBoxSwitcher.Setting = null;
            settingComboBoxChannels.Setting = null;
            settingNumericUpDownChannelOffset.Setting = null;
            EventBindings.Clear(labelChannelOffset);
            EventBindings.Clear(settingNumericUpDownChannelOffset);
            settingNumericUpDownStart.Setting = null;
            settingNumericUpDownStop.Setting = null;
            settingNumericUpDownStepSize.Setting = null;
            EventBindings.Clear(labelStepSize);
            EventBindings.Clear(settingNumericUpDownStepSize);
            settingCheckBoxResetStatus.Setting = null;
        }
        #endregion

        #region Properties

        /// <summary> Returns the UserControl that displays TelviRix user settings. </summary>
        public Control UserControl
        {
            // Hands back this control itself, so callers can place it as a Control.
            get { return this; }
        }

        #endregion

        #region Implementation of IColumnControl

        public int ColumnCount
        {
            get { return tableLayoutPanel1.ColumnCount; }
        }

        /// <summary>
        /// Returns -1 for a column at or past ColumnCount. With two columns, col 2 gives -1 and col
        /// 1 gives the measured width of the second column.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
                return -1;

            int[] widths = tableLayoutPanel1.GetColumnWidths();
            return widths[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // Out-of-range columns are ignored. The style is switched to Absolute first, so
                // the width is taken as pixels rather than as a percentage or an autosize value.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        #endregion
    }
}
