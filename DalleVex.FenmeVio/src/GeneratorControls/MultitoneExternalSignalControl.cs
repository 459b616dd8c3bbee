/*
 * Shows the frequency range and tone count of the selected multitone signal for a multitone
 * analyzer measurement, and lets the user choose, view or edit that signal. Connect subscribes to
 * the signal setting's active and value changes and to the setup context's output connector
 * changes, binds visibility, and passes the combo box a selector plus a file-prompt callback. Each
 * of those events leads to UpdateSignalDescription, which refreshes the readings and the button.
 * Disconnect undoes Connect's subscriptions and bindings and clears the references. The column
 * members expose the layout table's widths for alignment with other controls.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using IScalarKind = DalleVex.Om.Common.IScalarKind;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal partial class MultitoneExternalSignalControl : UserControl, IColumnControl, IConnectableControl
    {
        /// <summary>
        /// These stay null until Connect and are nulled by Disconnect, so UpdateSignalDescription
        /// must not run outside that window.
        /// </summary>
        private MultitoneContext _contextRecord;
        private MultitoneAnalyzerMeasurement _measurement;
        private SignalPathSetupContext _setupContext;
        private MultitoneSignalSelector _selector;

        public MultitoneExternalSignalControl()
        {
            InitializeComponent();
            openFileDialog1.InitializeFileDialogFilter(ResourceService.GetString(FileFilter.MultitoneDefinition));
        }

        public void Connect(MultitoneAnalyzerMeasurement measurement)
        {
            _contextRecord = measurement.ContextRecord;
            var multitoneSignal = _contextRecord.Settings.MultitoneSettings.MultitoneSignal;
            multitoneSignal.ActiveChanged += MultitoneAnalysisGuid_ActiveChanged;
            multitoneSignal.ValueChanged += MultitoneGuid_ValueChanged;
            _setupContext = _contextRecord.SetupContext;
            _setupContext.OutputConnectorChanged += SetupContextOnOutputConnectorChanged;
            _measurement = measurement;
            EventBindings.Set(labelAnalysisSignal, multitoneSignal, EventBindings.Type.Visible);
            EventBindings.Set(_signalSelectorComboBox1, multitoneSignal, EventBindings.Type.Visible);
            // The selector must exist before UpdateSignalDescription runs, because that method
            // reads CanEditSelectedSignal from it.
            _selector = new MultitoneSignalSelector(measurement);
            // The callback returns the chosen path, or an empty string when the dialog is
            // cancelled.
            _signalSelectorComboBox1.Connect(_selector, PromptUserForFileName);
            // The whole control's visibility follows the Signal setting, while the label and combo
            // box above follow MultitoneSignal.
            EventBindings.Set(this, measurement.ContextRecord.Settings.MultitoneSettings.Signal, EventBindings.Type.Visible);
            // Called last so the readings and button reflect the state as soon as every field is
            // assigned.
            UpdateSignalDescription();
        }

        private void SetupContextOnOutputConnectorChanged(object sender, EventArgs eventArgs)
        {
            UpdateSignalDescription();
        }

        private void MultitoneAnalysisGuid_ActiveChanged(object sender, EventArgs e)
        {
            UpdateSignalDescription();
        }

        private void MultitoneGuid_ValueChanged(object sender, EventArgs e)
        {
            UpdateSignalDescription();
        }

        private void UpdateSignalDescription()
        {
            _measurement.GetSelectedSignalParameters(true, out string minGenFreq, out string maxGenFreq, out string numTones);
            // Joins the two strings with a dash; for example "20" and "1000" give "20 - 1000".
            readingTextBoxMinFreq.Text = string.Format("{0} - {1}", minGenFreq, maxGenFreq);
            readingTextBoxTones.Text = numTones;
            MultitoneSignal multitoneSignal = null;
            // The signal counts only while the Signal setting is active; otherwise it stays null
            // and the button is disabled with the View text.
            if (_contextRecord.Settings.MultitoneSettings.Signal.IsActive())
                multitoneSignal = _contextRecord.Settings.MultitoneSettings.MultitoneSignal.Value;
            if (multitoneSignal != null)
            {
                // Shows Edit when the selector allows editing and View otherwise; either way the
                // button stays enabled.
                buttonEdit.Text = _selector.CanEditSelectedSignal ? Properties.Resources.ButtonEdit_Text : Properties.Resources.ButtonView_Text;
                buttonEdit.Enabled = true;
            }
            else
            {
                buttonEdit.Text = Properties.Resources.ButtonView_Text;
                buttonEdit.Enabled = false;
            }
        }

        private string PromptUserForFileName()
        {
            return openFileDialog1.ShowDialog(this) == DialogResult.OK ? openFileDialog1.FileName : string.Empty;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed once it closes.
            using (var frm = new EditMultitoneFrequenciesDialog(_measurement.InternalDefinition, false))
            {
                frm.ShowDialog(this);
            }
        }

        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        public int GetColumnWidth(int col)
        {
            // A column past the table's count yields -1 instead of throwing.
            if (col >= ColumnCount) return -1;
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            if(col< ColumnCount) 
            {
                // Switching the style to Absolute makes the width below take effect; out-of-range
                // columns are silently ignored.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        public void Disconnect()
        {
            _signalSelectorComboBox1.Disconnect();
            EventBindings.Clear(labelAnalysisSignal);
            EventBindings.Clear(_signalSelectorComboBox1);
            EventBindings.Clear(this);
            // Unsubscribe before nulling the field, because the events are reached through it.
            _contextRecord.Settings.MultitoneSettings.MultitoneSignal.ActiveChanged -= MultitoneAnalysisGuid_ActiveChanged;
            _contextRecord.Settings.MultitoneSettings.MultitoneSignal.ValueChanged -= MultitoneGuid_ValueChanged;
            _contextRecord = null;
            _setupContext.OutputConnectorChanged -= SetupContextOnOutputConnectorChanged;
            _setupContext = null;
            _measurement = null;
            _selector = null;
        }

        public Control UserControl => this;
    }
}
