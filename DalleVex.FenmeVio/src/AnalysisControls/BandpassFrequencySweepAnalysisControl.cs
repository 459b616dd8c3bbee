/*
 * A Windows Forms panel for a bandpass frequency sweep measurement, laid out as a four-row table:
 * sweep table selector, point count with an Edit/View button, selectivity, and track channel.
 * Connect binds the child controls to one measurement and subscribes to its signal-mismatch flag
 * and to the selector's definition-changed event. Those two events drive
 * UpdateSignalMismatchWarning and UpdatePoints. Disconnect undoes the subscriptions and visibility
 * bindings, and Dispose calls it again. The column-width members let an owner line up this table's
 * columns with those of other controls.
 */
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Control for the Bandpass frequency sweep measurement.
    /// </summary>
    internal class BandpassFrequencySweepAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Null before Connect and after Disconnect. UpdatePoints, UpdateSignalMismatchWarning and
        /// the button click all read through it, so they need a connected control.
        /// </summary>
        private BandpassFrequencySweepMeasurement measurement;
        private State.Statebase.Statevars.Concrete.BandpassFrequencySweepContext contextRecord;
        /// <summary>
        /// Each Connect makes a new selector over the measurement's signal settings. Its event
        /// holds a reference to this control until Disconnect unhooks it.
        /// </summary>
        private SteppedFrequencySweepSelector _selector;

        private System.ComponentModel.IContainer components;
        private DalleVex.Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboTrackChannel;
        private System.Windows.Forms.Label labelTrackChannel;
        private System.Windows.Forms.Panel panelPoints;
        private DalleVex.FenmeVio.Controls.ReadingTextBox readingTextBoxPoints;
        private System.Windows.Forms.Button buttonEditSignal;
        protected System.Windows.Forms.Label labelPoints;
        private DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox signalSelectorComboBox1;
        protected System.Windows.Forms.Label labelSignal;
        private System.Windows.Forms.Label label2;
        private DalleVex.Components.SettingComboBox settingComboBoxSelectivity;
        private System.Windows.Forms.ErrorProvider errorProviderSignalMismatch;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;

        public BandpassFrequencySweepAnalysisControl()
        {
            InitializeComponent();
            // The icon sits at the right of the sweep table combo box, which falls in the table's
            // fixed 20-pixel third column.
            errorProviderSignalMismatch.Icon = StaticResources.Warning;
            errorProviderSignalMismatch.SetIconAlignment(signalSelectorComboBox1, ErrorIconAlignment.MiddleRight);
        }

        public void Connect(BandpassFrequencySweepMeasurement meas)
        {
            // The selector wraps the measurement's signal settings and must exist before the combo
            // box is connected to it further down.
            _selector = new SteppedFrequencySweepSelector(meas.SignalSettings);

            this.measurement = meas;
            // Subscribing before the UpdateSignalMismatchWarning call at the end means no mismatch
            // change after that first read is missed.
            measurement.SignalMismatch.ValueChanged += measurement_SignalMismatchChanged;
            _selector.SignalDefinitionChanged += signalSelector_SignalDefinitionChanged;
            this.contextRecord = meas.ContextRecord;

            // The combo box gets PromptUserForFileName as its callback, so the file dialog is
            // owned and filtered by this control.
            signalSelectorComboBox1.Connect(_selector, PromptUserForFileName);
            // This binding and the next three make both sweep table rows visible or hidden
            // according to the analyzer signal setting.
            EventBindings.Set(signalSelectorComboBox1, contextRecord.Settings.AnalyzerSignalSettings.Signal, EventBindings.Type.Visible);
            EventBindings.Set(labelSignal, contextRecord.Settings.AnalyzerSignalSettings.Signal, EventBindings.Type.Visible);
            EventBindings.Set(labelPoints, contextRecord.Settings.AnalyzerSignalSettings.Signal, EventBindings.Type.Visible);
            EventBindings.Set(panelPoints, contextRecord.Settings.AnalyzerSignalSettings.Signal, EventBindings.Type.Visible);
            // Assigning the setting is what binds the selectivity combo. Disconnect undoes it by
            // assigning null.
            settingComboBoxSelectivity.Setting = measurement.SelectivitySetting;
            // The setup context supplies the channels the track channel combo can list.
            inputChannelSelectorComboTrackChannel.Initialize(contextRecord.SetupContext, meas.ChannelOfInterestSetting);
            // The track channel label and combo share one visibility binding, so they show and
            // hide together.
            EventBindings.Set(labelTrackChannel, measurement.ChannelOfInterestSetting, EventBindings.Type.Visible);
            EventBindings.Set(inputChannelSelectorComboTrackChannel, measurement.ChannelOfInterestSetting, EventBindings.Type.Visible);

            // Shows the point count and the Edit/View caption once at connect time; after this
            // they change only when the selector raises SignalDefinitionChanged.
            UpdatePoints();
            UpdateSignalMismatchWarning();
        }

        /// <summary>
        /// Safe to call when never connected or already disconnected: the handlers are removed only
        /// when the fields are set, and the fields are then nulled so a second call does nothing
        /// more. Dispose relies on this.
        /// </summary>
        public void Disconnect()
        {
            if (measurement != null)
            {
                // Unhooking here stops the measurement's event from keeping this control reachable
                // and calling into it after disposal.
                measurement.SignalMismatch.ValueChanged -= measurement_SignalMismatchChanged;
                measurement = null;
            }
            if (_selector != null)
            {
                _selector.SignalDefinitionChanged -= signalSelector_SignalDefinitionChanged;
                _selector = null;
            }
            // The fields are cleared before the child controls are detached, so later calls see no
            // connection.
            contextRecord = null;
            signalSelectorComboBox1.Disconnect();
            settingComboBoxSelectivity.Setting = null;
            inputChannelSelectorComboTrackChannel.DisconnectSetting();

            // These six Clear calls match the six EventBindings.Set calls in Connect. A binding
            // added there needs a matching Clear here.
            EventBindings.Clear(labelTrackChannel);
            EventBindings.Clear(inputChannelSelectorComboTrackChannel);
            EventBindings.Clear(signalSelectorComboBox1);
            EventBindings.Clear(labelSignal);
            EventBindings.Clear(labelPoints);
            EventBindings.Clear(panelPoints);
        }

        /// <summary>
        /// Exposes the control itself for IConnectableControl.
        /// </summary>
        public Control UserControl => this;

        private void measurement_SignalMismatchChanged(object sender, EventArgs e)
        {
            UpdateSignalMismatchWarning();
        }

        private void UpdateSignalMismatchWarning()
        {
            // A true value shows the warning icon and message next to the sweep table combo. A
            // false value hides it.
            if (this.measurement.SignalMismatch.Value)
            {
                this.errorProviderSignalMismatch.SetError(signalSelectorComboBox1, Resources.SignalMismatchWarning);
            }
            else
            {
                this.ClearSignalMismatchWarning();
            }
        }

        private void ClearSignalMismatchWarning()
        {
            // ErrorProvider treats an empty message as no error and hides the warning icon.
            this.errorProviderSignalMismatch.SetError(signalSelectorComboBox1, "");
        }

        /// <summary>
        /// Passed to the signal combo box as the file prompt. It returns an empty string, never
        /// null, when the user cancels the dialog.
        /// </summary>
        private string PromptUserForFileName()
        {
            // The CSV or XLSX filter is set again each time the prompt is shown, before the dialog
            // opens.
            DalleVex.Common.Controls.Utility
                .InitializeFileDialogFilter(this.openFileDialog1, FileFilter.CsvOrXlsx
                    .ToResourceString());

            // Only OK returns a path. Any other result, such as Cancel, gives the empty string.
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
                return this.openFileDialog1.FileName;
            else
                return string.Empty;
        }

        private void signalSelector_SignalDefinitionChanged(object sender, EventArgs e)
        {
            UpdatePoints();
        }

        /// <summary>
        /// Needs a connected measurement, because every member used here is read through it.
        /// </summary>
        private void UpdatePoints()
        {
            // The point count is shown as plain integer text in the read-only box.
            readingTextBoxPoints.Text = measurement.SweepSignalDefinition.NumberOfPoints.ToString();
            // The caption tells the user whether the selected sweep table can be changed or only
            // viewed. The dialog opened by the button receives the same fixed arguments either
            // way.
            buttonEditSignal.Text = (measurement.SignalSettings.CanEditSelectedSignal)
                ? Resources.ButtonEdit_Text
                : Resources.ButtonView_Text;
        }

        /// <summary>
        /// Opens the sweep table editor on the measurement's internal definition. It needs a
        /// connected measurement, so the click must not come after Disconnect.
        /// </summary>
        private void buttonEditSignal_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed as soon as it closes.
            using (var dialog = new EditSweepTableDialog(measurement.InternalSweepSignalDefinition, false, true))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The designer sets this to 3: a label column, a control column, and a fixed 20-pixel
        /// column.
        /// </summary>
        public int ColumnCount => this.tableLayoutPanel1.ColumnCount;

        /// <summary>
        /// An index at or past the last column returns -1 rather than throwing.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            // With 3 columns, col = 3 gives -1 here, while col = 2 gives the 20-pixel column's
            // width.
            if (col >= ColumnCount)
                return -1;
            // GetColumnWidths gives the widths in pixels as laid out, not the styles' configured
            // values.
            return this.tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// An index at or past the last column is ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            // With 3 columns, col = 5 does nothing, while col = 1 switches that column to Absolute
            // with the given width.
            if (col < ColumnCount)
            {
                // The size type is switched to Absolute first, because the table ignores a
                // column's Width under the default AutoSize style.
                this.tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                // The int width becomes the style's float Width, so 120 gives a 120-pixel column.
                this.tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The managed cleanup runs only on an explicit dispose, not from the finalizer path.
            if (disposing)
            {
                // Disconnect runs before the designer components are disposed, so the bindings and
                // event handlers are released while the child controls still exist.
                Disconnect();
                if (components != null)
                {
                    // This disposes the error provider, which was created in the components
                    // container.
                    components.Dispose();
                }
            }
            // The base Dispose also disposes the child controls, after Disconnect has detached
            // them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: row 0 holds the sweep table, row 1 the points panel, row 2 selectivity
        /// and row 3 the track channel. Labels are in column 0 and inputs in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.inputChannelSelectorComboTrackChannel = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.labelTrackChannel = new System.Windows.Forms.Label();
            this.panelPoints = new System.Windows.Forms.Panel();
            this.readingTextBoxPoints = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.buttonEditSignal = new System.Windows.Forms.Button();
            this.labelPoints = new System.Windows.Forms.Label();
            this.signalSelectorComboBox1 = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.labelSignal = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.settingComboBoxSelectivity = new DalleVex.Components.SettingComboBox();
            this.errorProviderSignalMismatch = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSignalMismatch)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.inputChannelSelectorComboTrackChannel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTrackChannel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelPoints, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPoints, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.signalSelectorComboBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelSignal, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSelectivity, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(271, 122);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // inputChannelSelectorComboTrackChannel
            // 
            this.inputChannelSelectorComboTrackChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorComboTrackChannel.FormattingEnabled = true;
            this.inputChannelSelectorComboTrackChannel.Location = new System.Drawing.Point(107, 94);
            this.inputChannelSelectorComboTrackChannel.Name = "inputChannelSelectorComboTrackChannel";
            this.inputChannelSelectorComboTrackChannel.Size = new System.Drawing.Size(140, 23);
            this.inputChannelSelectorComboTrackChannel.TabIndex = 8;
            // 
            // labelTrackChannel
            // 
            this.labelTrackChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTrackChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTrackChannel.Location = new System.Drawing.Point(3, 91);
            this.labelTrackChannel.Name = "labelTrackChannel";
            this.labelTrackChannel.Size = new System.Drawing.Size(98, 31);
            this.labelTrackChannel.TabIndex = 7;
            this.labelTrackChannel.Text = "Track Channel:";
            this.labelTrackChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelPoints
            // 
            this.panelPoints.AutoSize = true;
            this.panelPoints.Controls.Add(this.readingTextBoxPoints);
            this.panelPoints.Controls.Add(this.buttonEditSignal);
            this.panelPoints.Location = new System.Drawing.Point(104, 31);
            this.panelPoints.Margin = new System.Windows.Forms.Padding(0);
            this.panelPoints.Name = "panelPoints";
            this.panelPoints.Size = new System.Drawing.Size(147, 29);
            this.panelPoints.TabIndex = 6;
            // 
            // readingTextBoxPoints
            // 
            this.readingTextBoxPoints.BackColor = System.Drawing.Color.Black;
            this.readingTextBoxPoints.ForeColor = System.Drawing.Color.Lime;
            this.readingTextBoxPoints.Location = new System.Drawing.Point(2, 3);
            this.readingTextBoxPoints.Name = "readingTextBoxPoints";
            this.readingTextBoxPoints.ReadOnly = true;
            this.readingTextBoxPoints.ShowDisabled = false;
            this.readingTextBoxPoints.Size = new System.Drawing.Size(42, 23);
            this.readingTextBoxPoints.TabIndex = 3;
            // 
            // buttonEditSignal
            // 
            this.buttonEditSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEditSignal.Location = new System.Drawing.Point(52, 3);
            this.buttonEditSignal.Name = "buttonEditSignal";
            this.buttonEditSignal.Size = new System.Drawing.Size(92, 23);
            this.buttonEditSignal.TabIndex = 4;
            this.buttonEditSignal.Text = "View...";
            this.buttonEditSignal.UseVisualStyleBackColor = true;
            this.buttonEditSignal.Click += new System.EventHandler(this.buttonEditSignal_Click);
            // 
            // labelPoints
            // 
            this.labelPoints.AutoSize = true;
            this.labelPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPoints.Location = new System.Drawing.Point(3, 31);
            this.labelPoints.Name = "labelPoints";
            this.labelPoints.Size = new System.Drawing.Size(98, 29);
            this.labelPoints.TabIndex = 2;
            this.labelPoints.Text = "Points:";
            this.labelPoints.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // signalSelectorComboBox1
            // 
            this.signalSelectorComboBox1.FormattingEnabled = true;
            this.signalSelectorComboBox1.Location = new System.Drawing.Point(107, 3);
            this.signalSelectorComboBox1.Name = "signalSelectorComboBox1";
            this.signalSelectorComboBox1.Size = new System.Drawing.Size(140, 23);
            this.signalSelectorComboBox1.TabIndex = 1;
            // 
            // labelSignal
            // 
            this.labelSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSignal.Location = new System.Drawing.Point(3, 0);
            this.labelSignal.Name = "labelSignal";
            this.labelSignal.Size = new System.Drawing.Size(98, 31);
            this.labelSignal.TabIndex = 0;
            this.labelSignal.Text = "Sweep Table:";
            this.labelSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 31);
            this.label2.TabIndex = 5;
            this.label2.Text = "Selectivity:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxSelectivity
            // 
            this.settingComboBoxSelectivity.CustomIncFunc = null;
            this.settingComboBoxSelectivity.FormattingEnabled = true;
            this.settingComboBoxSelectivity.HideTextWhenDisabled = false;
            this.settingComboBoxSelectivity.Location = new System.Drawing.Point(107, 63);
            this.settingComboBoxSelectivity.Name = "settingComboBoxSelectivity";
            this.settingComboBoxSelectivity.ShowUpownButtons = false;
            this.settingComboBoxSelectivity.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxSelectivity.TabIndex = 6;
            // 
            // errorProviderSignalMismatch
            // 
            this.errorProviderSignalMismatch.ContainerControl = this;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            this.openFileDialog1.Title = "Choose Sweep Table File";
            // 
            // BandpassFrequencySweepAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "BandpassFrequencySweepAnalysisControl";
            this.Size = new System.Drawing.Size(277, 128);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPoints.ResumeLayout(false);
            this.panelPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSignalMismatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
