/*
 * Lets the user pick an output sample rate and a bit depth, then writes the given stepped sweep to
 * a WAV file chosen in a save dialog. The rate is read once from the active signal path setup into
 * a field, and a disconnected setting wraps that field so the text box edits only the copy. Each
 * proposed rate is checked against the hardware limits for the output connector selected at that
 * moment. On OK, the sweep reports which steps the rate can carry, the user confirms any
 * truncation, and the export gets that step range. Failures are reported and keep the dialog open,
 * and the window size is restored on load and saved on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.PpcLib;
using SharedUnits = DalleVex.Core.Unit;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Exports the stepped sweep to a WAV file. Sample rate edits stay in _sampleRate and are never
    /// written back to the signal path setup.
    /// </summary>
    internal class CreateWavDialog : Form
    {
        /// <summary>
        /// Rate used for the export. It starts at the setup's output rate and changes only through
        /// UpdateSampleRate.
        /// </summary>
        private double _sampleRate;
        /// <summary>
        /// Binds the text box to _sampleRate. It is null until the constructor assigns it after
        /// InitializeComponent.
        /// </summary>
        private readonly DisconnectedDoubleSetting _sampleRateSetting;
        private readonly SteppedFrequencySweepDefinition _sweep;

        private IContainer components;
        private Label labelSampleRate;
        private SettingTextBox settingTextBoxSampleRate;
        private Label labelBitDepth;
        private Button buttonCancel;
        private Button buttonHelp;
        private Button buttonOK;
        private ComboBox comboBoxBitDepth;
        private SaveFileDialog saveFileDialog1;
        private HelpContextProvider helpContextProvider1;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private Panel panel1;
        private HorizontalDivider horizontalDivider1;

        public CreateWavDialog(SteppedFrequencySweepDefinition sweep)
        {
            InitializeComponent();
            _sweep = sweep;

            var context = OmManager.Instance.ActiveSignalPath.SignalPathSetup;

            // Read once, so later changes to the setup's rate are not seen while the dialog is
            // open.
            _sampleRate = context.OutputSampleRate.Value;

            // The validator rejects rates outside the hardware limits for the current output
            // connector before the setter sees them.
            _sampleRateSetting = new DisconnectedDoubleSetting(() => _sampleRate, UpdateSampleRate, () => true,
                ValidateSampleRate, SharedUnits.Hertz, SharedUnits.Hertz, ((MeasurementContextKind)context).UnitReferences);

            // This replaces the null Setting that InitializeComponent assigns.
            settingTextBoxSampleRate.Setting = _sampleRateSetting;
            Utility.LoadComboBox<WavExportBitDepth>(comboBoxBitDepth, IncludeValue);
        }

        private bool IncludeValue(Enum arg)
        {
            // Extended is left out of the bit depth choices.
            return (WavExportBitDepth)arg != WavExportBitDepth.Extended;
        }

        /// <summary>
        /// Setter callback for _sampleRateSetting; the value arrives here only after
        /// ValidateSampleRate has accepted it.
        /// </summary>
        private void UpdateSampleRate(double min)
        {
            _sampleRate = min;
            // The null-conditional covers a call made before the constructor has assigned the
            // setting.
            _sampleRateSetting?.FireValueChanged();
        }

        /// <summary>
        /// Reads live state from OmManager on every call, so the limits follow the connector
        /// selected when the value is entered. For example, with limits of 8000 and 48000 Hz, 48000
        /// is returned unchanged and 48001 throws.
        /// </summary>
        private static double ValidateSampleRate(double proposedVal)
        {
            var hwInfo = OmManager.Instance.HardwareInfo;
            var connectorType = OmManager.Instance.ActiveSignalPath.SignalPathSetup.OutputConnector.Value;
            double minRateHz = hwInfo.MinOutputSampleRate(connectorType);
            double maxRateHz = hwInfo.MaxOutputSampleRate(connectorType);
            // Both limits are inclusive; a rate equal to the minimum or maximum is accepted.
            if (proposedVal < minRateHz || proposedVal > maxRateHz)
            {
                // The error text carries both limits, formatted in hertz.
                throw APError.OutOfRangeNotation.MakeException(null,
                    UnitServices.GetString(ReferencedValues.Empty, minRateHz, SharedUnits.Hertz, SharedUnits.Hertz),
                    UnitServices.GetString(ReferencedValues.Empty, maxRateHz, SharedUnits.Hertz, SharedUnits.Hertz));
            }
            // The value is only checked, not clamped.
            return proposedVal;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Preferences are keyed by the form's Name, which the designer sets to
            // "CreateWavDialog".
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Only the size is saved here.
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Size);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This starts as None so an early return or exception leaves the dialog open, even
            // though buttonOK has DialogResult.OK.
            var result = DialogResult.None;
            try
            {
                // Out parameters are always assigned, so both indices reach ExportWav even when
                // the rate is high enough.
                int endIndex;
                int startIndex;
                if (!_sweep.IsExportSampleRateHighEnough(_sampleRate, out startIndex, out endIndex))
                {
                    // Start after end is an empty range: no sweep step can be exported at this
                    // rate, so truncation is not offered.
                    if (startIndex > endIndex)
                    {
                        MessageBox.Show(Owner, Resources.SampleRateTooLow, Resources.SampleRateTooLowTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return; // keep dialog open - nothing valid
                    }
                    // Only steps startIndex through endIndex will be written, so the user must
                    // agree to the shorter file.
                    if (MessageBox.Show(Owner, Resources.TruncateWavFile, Resources.SampleRateTooLowTitle, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return; // keep dialog open - user cancelled
                    }
                }

                // Cancelling the save dialog still sets OK below, so the dialog closes without
                // writing a file.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // This cast assumes combo positions equal WavExportBitDepth values; leaving
                    // out Extended must not shift them.
                    var depth = (WavExportBitDepth)comboBoxBitDepth.SelectedIndex;
                    // Writes only the steps from startIndex through endIndex, at the rate chosen
                    // in this dialog.
                    _sweep.ExportWav(saveFileDialog1.FileName, _sampleRate, depth, startIndex, endIndex);
                }
                // Reached after a successful export or a cancelled save dialog. In both cases the
                // dialog closes.
                result = DialogResult.OK;
            }
            catch (APException telvirix)
            {
                // The result is still None here, so the form stays open for another attempt.
                telvirix.ReportError(false);
            }
            catch (Exception ex)
            {
                // Non-AP failures are wrapped as a save-to-wave error.
                APError.SaveToWaveFile.MakeException(ex).ReportError(false);
            }
            finally
            {
                // This also runs on the early returns, replacing the OK button's result so the
                // close is cancelled.
                DialogResult = result;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns helpContextProvider1, which was created with the container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column table: a rate row, a bit depth row, a divider, and a button panel
        /// spanning both columns. Text, sizes and positions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(CreateWavDialog));
            labelSampleRate = new Label();
            labelBitDepth = new Label();
            buttonCancel = new Button();
            buttonHelp = new Button();
            buttonOK = new Button();
            comboBoxBitDepth = new ComboBox();
            saveFileDialog1 = new SaveFileDialog();
            settingTextBoxSampleRate = new SettingTextBox();
            helpContextProvider1 = new HelpContextProvider(components);
            apTableLayoutPanel1 = new ApTableLayoutPanel();
            horizontalDivider1 = new HorizontalDivider();
            panel1 = new Panel();
            apTableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();

            // labelSampleRate
            resources.ApplyResources(labelSampleRate, "labelSampleRate");
            helpContextProvider1.SetContextId(labelSampleRate, HelpContextId.None);
            labelSampleRate.Name = "labelSampleRate";

            // labelBitDepth
            resources.ApplyResources(labelBitDepth, "labelBitDepth");
            helpContextProvider1.SetContextId(labelBitDepth, HelpContextId.None);
            labelBitDepth.Name = "labelBitDepth";

            // buttonCancel
            helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
            buttonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";

            // buttonHelp
            helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Click += buttonHelp_Click;

            // buttonOK
            helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
            buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += buttonOK_Click;

            // comboBoxBitDepth
            helpContextProvider1.SetContextId(comboBoxBitDepth, HelpContextId.None);
            comboBoxBitDepth.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBitDepth.FormattingEnabled = true;
            resources.ApplyResources(comboBoxBitDepth, "comboBoxBitDepth");
            comboBoxBitDepth.Name = "comboBoxBitDepth";

            // saveFileDialog1
            saveFileDialog1.DefaultExt = "wav";
            resources.ApplyResources(saveFileDialog1, "saveFileDialog1");

            // settingTextBoxSampleRate
            helpContextProvider1.SetContextId(settingTextBoxSampleRate, HelpContextId.None);
            settingTextBoxSampleRate.HideTextWhenDisabled = false;
            resources.ApplyResources(settingTextBoxSampleRate, "settingTextBoxSampleRate");
            settingTextBoxSampleRate.Name = "settingTextBoxSampleRate";
            settingTextBoxSampleRate.Setting = null;
            settingTextBoxSampleRate.UseDefaultWindowEditingRules = false;

            // apTableLayoutPanel1
            resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
            helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
            apTableLayoutPanel1.Controls.Add(panel1, 0, 3);
            apTableLayoutPanel1.Controls.Add(labelSampleRate, 0, 0);
            apTableLayoutPanel1.Controls.Add(comboBoxBitDepth, 1, 1);
            apTableLayoutPanel1.Controls.Add(settingTextBoxSampleRate, 1, 0);
            apTableLayoutPanel1.Controls.Add(labelBitDepth, 0, 1);
            apTableLayoutPanel1.Controls.Add(horizontalDivider1, 0, 2);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";

            // horizontalDivider1
            apTableLayoutPanel1.SetColumnSpan(horizontalDivider1, 2);
            helpContextProvider1.SetContextId(horizontalDivider1, HelpContextId.None);
            resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
            horizontalDivider1.Label = null;
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;

            // panel1
            resources.ApplyResources(panel1, "panel1");
            apTableLayoutPanel1.SetColumnSpan(panel1, 2);
            helpContextProvider1.SetContextId(panel1, HelpContextId.None);
            panel1.Controls.Add(buttonOK);
            panel1.Controls.Add(buttonHelp);
            panel1.Controls.Add(buttonCancel);
            panel1.Name = "panel1";

            // CreateWavDialog
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, HelpContextId.CreateWavDialog);
            Controls.Add(apTableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CreateWavDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
