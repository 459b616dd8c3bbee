/*
 * Binds a time-sweep settings panel to a RecorderSettings object. Connect gives each setting
 * control its matching setting, ties the sweep-time label's Enabled state and the divider's and
 * file-record panel's Visible state to settings through EventBindings, and subscribes to the mode
 * setting so the sweep-time box hides its text when disabled only in ContinuousUntil mode.
 * Disconnect undoes all of this, and Dispose calls it. The column members merge this control's
 * table with the file-record control so a host can align columns across controls.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Control for measurement time sweep (duration, interval, delay, etc..)
    /// </summary>
    internal partial class TimeSweepAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Kept between Connect and Disconnect so the handler can be removed later; it is null
        /// before Connect and after Disconnect.
        /// </summary>
        IEnumSetting<TimeSweepRunMode> _modeSetting;
        /// <summary>
        /// Constructor
        /// </summary>
        public TimeSweepAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Establish connection with the user model object
        /// </summary>
        /// <param name="settings"></param>
        public void Connect(RecorderSettings settings)
        {
            settingComboBoxSweepTime.Setting = settings.SweepTimeSetting;
            EventBindings.Set(labelSweepTime, settings.SweepTimeSetting, EventBindings.Type.Enabled);
            
            _modeSetting = settings.ModeSetting;
            // Must be undone in Disconnect; otherwise the setting keeps a reference to this
            // control and keeps calling it.
            _modeSetting.ValueChanged += ModeSettingOnValueChanged;

            settingRadioGroupTimeSweep.Setting = settings.ModeSetting;
            settingComboBoxDelay.Setting = settings.PreSweepDelaySetting;
            settingComboBoxReadingRate.Setting = settings.ReadingRateSetting;
            settingCheckBoxSettledReadings.Setting = settings.MakeSettledReadingsSetting;


            // RecordSettings must be a SaveToFileSettings here, because the cast throws
            // InvalidCastException for any other type.
            EventBindings.Set(horizontalDivider1, ((SaveToFileSettings)settings.RecordSettings).SaveFileSetting, EventBindings.Type.Visible);
            EventBindings.Set(fileRecordSettingsControl, ((SaveToFileSettings)settings.RecordSettings).SaveFileSetting, EventBindings.Type.Visible);
            fileRecordSettingsControl.Connect(settings.RecordSettings);

            // Applies the current mode once, since the handler runs only on later changes.
            UpdateSweepTimeControl();
        }

        /// <summary>
        /// Updates the Sweep Time control
        /// </summary>
        void UpdateSweepTimeControl()
        {
            // True only in ContinuousUntil mode; any other mode leaves the text shown while
            // disabled.
            settingComboBoxSweepTime.HideTextWhenDisabled= _modeSetting.Value == TimeSweepRunMode.ContinuousUntil;
        }

        private void ModeSettingOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateSweepTimeControl();
        }

        /// <summary>
        /// Breaks connection with the user model object
        /// </summary>
        public void Disconnect()
        {
            // Lets Disconnect run a second time, or before any Connect, as can happen when Dispose
            // calls it.
            if (_modeSetting != null)
            {
                _modeSetting.ValueChanged -= ModeSettingOnValueChanged;
                _modeSetting = null;
            }

            fileRecordSettingsControl.Disconnect();

            settingComboBoxDelay.Setting = null;
            settingComboBoxSweepTime.Setting = null;
            settingRadioGroupTimeSweep.Setting = null;
            settingComboBoxReadingRate.Setting = null;
            settingCheckBoxSettledReadings.Setting = null;

            EventBindings.Clear(labelSweepTime);
            EventBindings.Clear(horizontalDivider1);
            EventBindings.Clear(fileRecordSettingsControl);
        }

        /// <summary>
        /// Usercontrol object
        /// </summary>
        public Control UserControl { get { return this; } }

        /// <summary>
        /// Column count
        /// </summary>
        public int ColumnCount => Math.Max(tableLayoutPanel1.ColumnCount, fileRecordSettingsControl.ColumnCount);

        /// <summary>
        /// Gets the column width by columns
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public int GetColumnWidth(int col)
        {
            // For example, with 2 table columns and 3 file-record columns, ColumnCount is 3.
            // Column 2 then takes -1 from the table, so the file-record width wins; column 3
            // returns -1.
            return col >= ColumnCount ? -1 : Math.Max(col < tableLayoutPanel1.ColumnCount ? tableLayoutPanel1.GetColumnWidths()[col] : -1, fileRecordSettingsControl.GetColumnWidth(col));
        }
        /// <summary>
        /// Sets the column width by columns
        /// </summary>
        /// <param name="col"></param>
        /// <param name="width"></param>
        public void SetColumnWidth(int col, int width)
        {
            // The width reaches the table only for columns it has, but it is always passed on to
            // the file-record control.
            if (col < tableLayoutPanel1.ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
            fileRecordSettingsControl.SetColumnWidth(col, width);
        }

        /// <summary>
        /// Disposes the usercontrol
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disconnect and the component container are only released on an explicit dispose, not
            // from a finalizer.
            if (disposing)
            {
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
