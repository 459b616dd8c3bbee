using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Stepped frequency sweep panel: the sweep table the analyzer steps through (with its number of
    /// points and a button to edit or view it), the channel the sweep tracks and the phase
    /// reference channel. The table rows show only while the analyzer has its own sweep table.
    /// </summary>
    internal class SteppedFrequencySweepAnalysisControl : SettingsTableControl
    {
        private SteppedFrequencySweepMeasurement _measurement;
        private SteppedFrequencySweepSelector _selector;
        private SignalSelectorComboBox _signal;
        private ReadingTextBox _points;
        private Button _editSignal;
        private readonly ErrorProvider _signalMismatch = new ErrorProvider { Icon = StaticResources.Warning };

        public SteppedFrequencySweepAnalysisControl()
        {
            Name = "SteppedFrequencySweepAnalysisControl";
        }

        /// <summary>
        /// Binds the rows to the measurement until Disconnect.
        /// </summary>
        public void Connect(SteppedFrequencySweepMeasurement meas)
        {
            _measurement = meas;
            var setup = meas.ContextRecord.SetupContext;
            var analyzerSignal = meas.ContextRecord.Settings.AnalyzerSignalSettings.Signal;

            _selector = new SteppedFrequencySweepSelector(meas.SignalSettings);
            _selector.SignalDefinitionChanged += Selector_SignalDefinitionChanged;
            _signal = AddSignalSelector("Sweep Table", _selector, PromptUserForFileName, analyzerSignal);
            _signalMismatch.SetIconAlignment(_signal, ErrorIconAlignment.MiddleRight);
            meas.SignalMismatch.ValueChanged += Measurement_SignalMismatchChanged;

            var points = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0), WrapContents = false };
            _points = new ReadingTextBox { BackColor = Color.Black, ForeColor = Color.Lime, ReadOnly = true, Size = new Size(42, 23) };
            _editSignal = new Button { Size = new Size(92, 23), UseVisualStyleBackColor = true };
            _editSignal.Click += EditSignal_Click;
            points.Controls.Add(_points);
            points.Controls.Add(_editSignal);
            AddRow("Points", points);
            Bind(points, analyzerSignal, EventBindings.Type.Visible);

            Bind(AddChannel("Track Channel", meas.ChannelOfInterestSetting, setup),
                meas.ChannelOfInterestSetting, EventBindings.Type.Visible);
            Bind(AddChannel("Phase Reference", meas.PhaseRefChannelSetting, setup),
                meas.PhaseRefChannelSetting, EventBindings.Type.Visible);

            UpdatePoints();
            UpdateSignalMismatchWarning();
        }

        /// <summary>
        /// Also called from Dispose: the handlers on the measurement and the selector are removed
        /// only while connected, so a second call does nothing more.
        /// </summary>
        public override void Disconnect()
        {
            if (_measurement != null)
            {
                _measurement.SignalMismatch.ValueChanged -= Measurement_SignalMismatchChanged;
                _measurement = null;
            }
            if (_selector != null)
            {
                _selector.SignalDefinitionChanged -= Selector_SignalDefinitionChanged;
                _selector = null;
            }
            _signalMismatch.Clear();
            _signal = null;
            _points = null;
            _editSignal = null;
            base.Disconnect();
        }

        private void Selector_SignalDefinitionChanged(object sender, EventArgs e)
        {
            UpdatePoints();
        }

        private void Measurement_SignalMismatchChanged(object sender, EventArgs e)
        {
            UpdateSignalMismatchWarning();
        }

        /// <summary>
        /// Warns beside the sweep table when it does not match the generator's.
        /// </summary>
        private void UpdateSignalMismatchWarning()
        {
            _signalMismatch.SetError(_signal, _measurement.SignalMismatch.Value ? Resources.SignalMismatchWarning : "");
        }

        /// <summary>
        /// Shows the number of points, and whether the selected table can be changed or only
        /// viewed.
        /// </summary>
        private void UpdatePoints()
        {
            _points.Text = _measurement.SweepSignalDefinition.NumberOfPoints.ToString();
            _editSignal.Text = _measurement.SignalSettings.CanEditSelectedSignal ? Resources.ButtonEdit_Text : Resources.ButtonView_Text;
        }

        private void EditSignal_Click(object sender, EventArgs e)
        {
            using (var dialog = new EditSweepTableDialog(_measurement.InternalSweepSignalDefinition, false, _measurement.SignalSettings.CanEditSelectedSignal))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The file prompt of the sweep table selector; an empty string tells the selector that the
        /// dialog was cancelled.
        /// </summary>
        private string PromptUserForFileName()
        {
            using (var dialog = new OpenFileDialog())
            {
                DalleVex.Common.Controls.Utility.InitializeFileDialogFilter(dialog, FileFilter.CsvOrXlsx.ToResourceString());
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
                _signalMismatch.Dispose();
        }
    }
}
