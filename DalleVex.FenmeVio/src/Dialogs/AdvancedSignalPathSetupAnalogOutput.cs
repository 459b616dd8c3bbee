/*
 * Builds the analog output page of the signal path setup. Connect, which is called after
 * construction, binds the child controls to settings taken from a SignalPathSetupMeasurement.
 * Through IColumnControl, the page also aligns its first column: the width is read as the wider of
 * the table's column and the configuration control's column, then written back to both. Dispose
 * disconnects and releases the configuration control.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// Analog output page for the advanced signal path setup.
	/// </summary>
	internal partial class AdvancedSignalPathSetupAnalogOutput : UserControl, IColumnControl
	{
        /// <summary>
        /// Channel count setting kept from Connect; Dispose sets it back to null.
        /// </summary>
        private IntSetting outputChannels;

        /// <summary>
        /// Initializes a new instance of the <see cref="AdvancedSignalPathSetupAnalogOutput"/> class.
        /// </summary>
        public AdvancedSignalPathSetupAnalogOutput(){
			InitializeComponent();
		}

        public virtual void Connect(SignalPathSetupMeasurement setup)
        {
            this.outputChannels = setup.NumOutputChannelsSetting;

            this.settingNumericUpDownOutputChannels.Setting = this.outputChannels;

            // The channel spinner is shown or hidden by its binding to the context record's analog
            // output channel count.
            EventBindings.Set(this.settingNumericUpDownOutputChannels, setup.ContextRecord.NumAnalogOutputChannels, EventBindings.Type.Visible);

            analogOutputConfigurationControl1.Connect(setup.AnalogOutputConfigurationSettings, setup.OutputConnector.Type);
            // The whole page takes the configuration control's help id, read only after that
            // control has been connected.
            helpContextProvider1.SetContextId(this, analogOutputConfigurationControl1.HelpId);

            var analog = setup.AnalogOutputChannelSettings.AnalogRangeSettings;
            advancedAcquisitionControl1.Connect(setup.ContextRecord, analog, analog.TrackFirstSetting,
                                                analog.AutoRangeSetting, false, false, analog.MaxRanges);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            //Set column 0 width to max controlled columns width from child controls
            if (e.AffectedControl == this)
            {
                // Runs only when the layout is for this control itself. Column 0 is fixed at its
                // current widest width: a table width of 80 and a child width of 120 give 120.
                SetColumnWidth(0, GetColumnWidth(0));
            }

            base.OnLayout(e);
        }

        public int ColumnCount
        {
            get { return apTableLayoutPanel1.ColumnCount; }
        }

        public int GetColumnWidth(int col)
        {
            // An out-of-range column gives -1 instead of throwing.
            if (col < 0 || col >= ColumnCount)
            {
                return -1;
            }

            int width = Math.Max(apTableLayoutPanel1.GetColumnWidths()[col],
                                 this.analogOutputConfigurationControl1.GetColumnWidth(col));

            return width;
        }

        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // An Absolute size type holds the given width. The same width then goes to the
                // configuration control so both columns line up.
                this.apTableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                this.apTableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
                this.analogOutputConfigurationControl1.SetColumnWidth(col, width);
            }
        }

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

            if (this.outputChannels != null)
            {
                this.outputChannels = null;
            }

            if (this.analogOutputConfigurationControl1 != null)
            {
                // The control is disconnected before it is disposed. The field is then set to
                // null, so a second Dispose call skips this block.
                this.analogOutputConfigurationControl1.Disconnect();
                this.analogOutputConfigurationControl1.Dispose();
                this.analogOutputConfigurationControl1 = null;
            }

			base.Dispose(disposing);
		}
	}
}
