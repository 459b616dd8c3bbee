/*
 * A user control that binds a serial transmit module's settings to the controls built in
 * InitializeComponent, keeps readings, visibility and the error marker in step with those
 * settings, and writes a few user edits back. Connect must run once after construction. It stores
 * the settings objects, subscribes handlers, gives each setting control its Setting, and then
 * calls the Update methods to set the first visible state. The handlers recompute from txSettings
 * rather than from event arguments, so several events share one Update method. Dispose detaches
 * the handlers Connect attached and nulls the fields. The timing diagram can move into a temporary
 * maximized dialog and returns to panel1 when that dialog closes.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class AdvancedSignalPathSetupSerialOutput : UserControl
    {
        /// <summary>
        /// Validity flag supplied by the caller of Connect; its value decides whether the
        /// multiplier text box carries an error marker.
        /// </summary>
        private IBoolKind_ReadOnly isMckMultiplierValid;
        private SerialTxModuleSettings txSettings;
        private IIntSetting bitDepthSetting;
        private IBoolSetting enableOutputsSetting;
        /// <summary>
        /// Held as ISetting and cast to IBaseSetting wherever its events are attached or detached.
        /// </summary>
        private ISetting masterClockOffSetting;
        private IBoolSetting singleDataLineSetting;
        private IEnumSetting<ClockDirection> bitClockDirSetting;
        private IEnumSetting<ScaleDigitalOutputFreqBy> scaleFreqBySetting;
        /// <summary>
        /// Global real-time status taken from OmManager, kept so Dispose can detach
        /// RealTimeStatus_ValueChanged.
        /// </summary>
        private ICustomKind_ReadOnly<RealTimeStatusInfo> realTimeStatus;
        /// <summary>
        /// The four line checkboxes in order; index i matches the Channel value 0 to 3 set in the
        /// designer and is bound to GetDataLineSelector(i) in Connect.
        /// </summary>
        private readonly ChOnOffCheckbox[] dataLines;

        /// <summary>
        /// The array is filled after InitializeComponent because the checkbox fields are null until
        /// it has run.
        /// </summary>
        public AdvancedSignalPathSetupSerialOutput()
        {
            InitializeComponent();
            dataLines = new ChOnOffCheckbox[] { chOnOffCheckbox1, chOnOffCheckbox2, chOnOffCheckbox3, chOnOffCheckbox4 };
        }

        /// <summary>
        /// Wires this control to one transmit module's settings. Calling it a second time would
        /// attach every handler again.
        /// </summary>
        public void Connect(IIntSetting bitsSetting, SerialTxModuleSettings settings, IBoolKind_ReadOnly isMckValid)
        {
            txSettings = settings;
            bitDepthSetting = bitsSetting;

            // Both events of the master-clock-off setting refresh the clock-on checkbox, and
            // ActiveChanged also refreshes the sample rate controls.
            masterClockOffSetting = txSettings.MasterClockOffSetting;
            ((IBaseSetting)masterClockOffSetting).ValueChanged += MasterClockOffSettingOnValueChanged;
            ((IBaseSetting)masterClockOffSetting).ActiveChanged += masterClockOffSetting_ActiveChanged;

            bitClockDirSetting = settings.BitFrameClockDirectionSetting;
            ((IBaseSetting)bitClockDirSetting).ValueChanged += bitClockDirSetting_ValueChanged;

            scaleFreqBySetting = settings.ScaleFreqBySetting;
            ((IBaseSetting)scaleFreqBySetting).ValueChanged += scaleFreqBySetting_ValueChanged;

            txSettings.MasterClockRateActiveChanged += txSettings_MasterClockRateActiveChanged;
            txSettings.FrameClockRateActiveChanged += txSettings_FrameClockRateActiveChanged;
            // SampleRateActiveChanged reuses the frame clock handler because UpdateRatesActive
            // reads SampleRateActive when deciding whether labelSampleRate is shown.
            txSettings.SampleRateActiveChanged += txSettings_FrameClockRateActiveChanged;
            txSettings.ComputedMultiplierActiveChanged += txSettings_ComputedMultiplierActiveChanged;
            txSettings.ComputedMultiplierValueChanged += txSettings_ComputedMultiplierValueChanged;
            txSettings.ComputedMasterClockRateChanged += txSettings_ComputedMasterClockRateChanged;
            txSettings.MasterClockSourceSetting.ValueChanged += MasterClockSourceSetting_ValueChanged;

            // Events only fire on later changes, so the current computed values are copied in once
            // here.
            readingTextBoxMultiplier.Visible = txSettings.ComputedMultiplierActive;
            readingTextBoxMultiplier.Text = txSettings.ComputedMultiplier;
            readingTextBoxMasterClockRate.Text = txSettings.ComputedMasterClockRate;
            readingTextBoxFrameClkRate.Text = txSettings.FrameClockRate;

            settingNumericUpDownBitDepth.Setting = bitDepthSetting;
            EventBindings.Set(labelBitDepth, (ISetting)bitDepthSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingNumericUpDownBitDepth, (ISetting)bitDepthSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingCheckBoxInvertMck, (ISetting)txSettings.InvertMasterClockSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingTextBoxMultiplier, (ISetting)txSettings.MasterClockMultiplierSetting, EventBindings.Type.Visible);

            settingNumericUpDownSerialInputWordWidth.Setting = (IIntSetting)settings.WordWidthSetting;
            settingTextBoxMultiplier.Setting = settings.MasterClockMultiplierSetting;
            settingComboBoxFormat.Setting = settings.FormatSetting;
            settingCheckBoxDither.Setting = settings.DitherSetting;
            settingComboBoxChannels.Setting = settings.ChannelsSetting;
            settingComboBoxBitClkEdgeSync.Setting = settings.BitClkSendEdgeSyncSetting;
            settingComboBoxReceiveEdgeSync.Setting = settings.BitClkReceiveEdgeSyncSetting;
            settingComboBoxClockDirection.Setting = settings.BitFrameClockDirectionSetting;
            settingComboBoxScaleByFixed.Setting = settings.FixedRateSetting;
            settingComboBoxSampleRate.Setting = settings.SampleRate;
            settingComboBoxScaleFreqBy.Setting = settings.ScaleFreqBySetting;
            settingCheckBoxMsbFirst.Setting = settings.MsbFirstSetting;
            settingCheckBoxInvertFck.Setting = settings.frameInvertSetting;
            settingComboBoxFckPulseWidth.Setting = settings.framePulseWidthSetting;
            settingComboBoxJustification.Setting = settings.justificationSetting;
            settingCheckBoxFckShiftLeft.Setting = settings.frameAlignAdvanceOneBitSetting;
            settingComboBoxDirection.Setting = settings.MasterClockSourceSetting;
            settingComboBoxMckRate.Setting = settings.masterClockRateSetting;

            EventBindings.Set(labelFck, (ISetting)settings.frameAlignAdvanceOneBitSetting, EventBindings.Type.Enabled);
            EventBindings.Set(settingComboBoxMckRate, (ISetting)txSettings.masterClockRateSetting, EventBindings.Type.Visible);

            // Line i's checkbox gets selector i, so the order of dataLines must match the selector
            // indices.
            for (int i = 0; i < dataLines.Length; i++)
            {
                dataLines[i].Setting = settings.GetDataLineSelector(i);
            }

            EventBindings.Set(settingComboBoxScaleByFixed, (ISetting)settings.FixedRateSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelFixedRate, (ISetting)settings.FixedRateSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxSampleRate, (ISetting)settings.SampleRate, EventBindings.Type.Visible);
            EventBindings.Set(checkBoxMckOn, (IScalarKind)settings.IsSlaveMode, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
            EventBindings.Set(labelMasterClockOn, (IScalarKind)settings.IsSlaveMode, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
            EventBindings.Set(labelSerialInputMultiplier, (ISetting)settings.MasterClockMultiplierSetting, EventBindings.Type.Visible);
            // Shown when either the computed multiplier reading or the editable multiplier is
            // active. For example, ComputedMultiplierActive false and MckMultiplierActive true
            // still shows it. txSettings_ComputedMultiplierActiveChanged repeats this rule.
            labelSerialInputMultiplier.Visible = txSettings.ComputedMultiplierActive || txSettings.MckMultiplierActive;

            settingCheckBoxInvertMck.Setting = settings.InvertMasterClockSetting;
            settingComboBoxLogicLevel.Setting = settings.LogicLevelSetting;
            settingTextBoxConfigName.Setting = settings.NameSetting;

            singleDataLineSetting = txSettings.SingleDataLineSetting;
            ((IBaseSetting)singleDataLineSetting).ValueChanged += singleDataLineSetting_ValueChanged;
            // Sets the radio buttons from the stored value before the user can click them.
            UpdateDataLinesRadioButtons();

            isMckMultiplierValid = isMckValid;
            ((IScalarKind)isMckMultiplierValid).ValueChanged += isSerialInputMckMultiplierValid_ValueChanged;
            // Sets the first error marker state, because the handler above only reacts to later
            // changes.
            UpdateErrorState();

            realTimeStatus = OmManager.Instance.Statebase.RealTimeStatus;
            ((IScalarKind)realTimeStatus).ValueChanged += RealTimeStatus_ValueChanged;

            readingTextBoxMasterClockRate.Text = txSettings.ComputedMasterClockRate;

            enableOutputsSetting = settings.EnableOutputsSetting;
            ((IBaseSetting)enableOutputsSetting).ValueChanged += enableOutputsSetting_ValueChanged;
            // buttonEnableOutputs_EnabledChanged is wired in the designer, so a change to the
            // button's Enabled state through this binding also refreshes its image.
            EventBindings.Set(buttonEnableOutputs, (ISetting)enableOutputsSetting, EventBindings.Type.Enabled);

            AppUtils.SetButtonFixedHeight(buttonOpenConfig);
            AppUtils.SetButtonFixedHeight(buttonSaveConfig);

            // Both UpdateSampleRateControls and UpdateRatesActive write
            // readingTextBoxMasterClockRate.Visible and labelMckRate.Visible. Because
            // UpdateRatesActive runs last, its rules decide both values when Connect finishes.
            UpdateSampleRateControls();
            // The diagram receives the same settings and bit depth setting that this control
            // shows.
            timingDiagramControl1.Connect(txSettings, bitDepthSetting);
            EnableZoomButtons();
            UpdateEnabledButton();
            UpdateMckOnCheckbox();
            UpdateRatesActive();
        }

        private void MasterClockOffSettingOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateMckOnCheckbox();
        }

        private void txSettings_ComputedMultiplierValueChanged(object sender, EventArgs e)
        {
            readingTextBoxMultiplier.Text = txSettings.ComputedMultiplier;
        }

        private void txSettings_ComputedMultiplierActiveChanged(object sender, EventArgs e)
        {
            readingTextBoxMultiplier.Visible = txSettings.ComputedMultiplierActive;
            labelSerialInputMultiplier.Visible = txSettings.ComputedMultiplierActive || txSettings.MckMultiplierActive;
        }

        private void RealTimeStatus_ValueChanged(object sender, EventArgs e)
        {
            // Reads the measured output sample rate through OmManager rather than through the
            // stored realTimeStatus field, and formats it in Hz for the frame clock reading.
            readingTextBoxFrameClkRate.Text = UnitServices.GetString((IReferencedValues)null, OmManager.Instance.Statebase.RealTimeStatus.Value.MeasuredOutputSampleRate, Unit.Hz, Unit.Hz);
        }

        private void scaleFreqBySetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateSampleRateControls();
        }

        private void bitClockDirSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateSampleRateControls();
        }

        private void MasterClockSourceSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateMckOnCheckbox();
        }

        private void txSettings_ComputedMasterClockRateChanged(object sender, EventArgs e)
        {
            readingTextBoxMasterClockRate.Text = txSettings.ComputedMasterClockRate;
        }

        /// <summary>
        /// Shows the master clock reading when IsMckRateActive is true. In slave mode, labelMckRate
        /// follows the configured or computed rate being active, and the frame clock text is
        /// refreshed from the measured rate. The early return keeps the non-slave rule, where the
        /// label follows the multiplier setting's Active flag, from overriding that.
        /// </summary>
        private void UpdateSampleRateControls()
        {
            bool mckRateActive = txSettings.IsMckRateActive.Value;
            readingTextBoxMasterClockRate.Visible = mckRateActive;

            if (txSettings.IsSlaveMode.Value)
            {
                labelMckRate.Visible = txSettings.MasterClockRateActive || txSettings.ComputedMasterClockRateActive;
                readingTextBoxFrameClkRate.Text = UnitServices.GetString((IReferencedValues)null, OmManager.Instance.Statebase.RealTimeStatus.Value.MeasuredOutputSampleRate, Unit.Hz, Unit.Hz);
                return;
            }

            labelMckRate.Visible = txSettings.MasterClockMultiplierSetting.Active;
        }

        /// <summary>
        /// labelMckRate and labelSampleRate stay visible while either of their readings or editable
        /// values is active. For example, FrameClockReadingActive false and SampleRateActive true
        /// hides the reading but keeps its label.
        /// </summary>
        private void UpdateRatesActive()
        {
            readingTextBoxMasterClockRate.Visible = txSettings.ComputedMasterClockRateActive;
            labelMckRate.Visible = txSettings.MasterClockRateActive || txSettings.ComputedMasterClockRateActive;
            readingTextBoxFrameClkRate.Visible = txSettings.FrameClockReadingActive;
            labelSampleRate.Visible = txSettings.FrameClockReadingActive || txSettings.SampleRateActive;
        }

        private void txSettings_MasterClockRateActiveChanged(object sender, EventArgs e)
        {
            UpdateRatesActive();
        }

        private void txSettings_FrameClockRateActiveChanged(object sender, EventArgs e)
        {
            UpdateRatesActive();
        }

        private void singleDataLineSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateDataLinesRadioButtons();
        }

        /// <summary>
        /// Setting Checked raises radioButtonSingleDataLine_CheckedChanged. That handler finds the
        /// setting already matching and writes nothing, so no loop of updates follows.
        /// </summary>
        private void UpdateDataLinesRadioButtons()
        {
            radioButtonSingleDataLine.Checked = txSettings.SingleDataLine;
            radioButtonMultipleDataLines.Checked = !txSettings.SingleDataLine;
        }

        private void masterClockOffSetting_ActiveChanged(object sender, EventArgs e)
        {
            UpdateMckOnCheckbox();
            UpdateSampleRateControls();
        }

        private void isSerialInputMckMultiplierValid_ValueChanged(object sender, EventArgs e)
        {
            UpdateErrorState();
        }

        private void UpdateErrorState()
        {
            // An empty string clears the ErrorProvider marker, and the resource text shows it next
            // to the multiplier box.
            errorProvider1.SetError(settingTextBoxMultiplier, isMckMultiplierValid.Value ? "" : DalleVex.FenmeVio.Properties.Resources.MasterClockMultiplierInvalid);
        }

        /// <summary>
        /// Only the single-line radio is wired to this handler. When the group switches either way
        /// that radio's Checked changes, so both branches are reached. The guards write only a
        /// differing value, which avoids retriggering singleDataLineSetting_ValueChanged.
        /// </summary>
        private void radioButtonSingleDataLine_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSingleDataLine.Checked && !txSettings.SingleDataLine)
            {
                txSettings.SingleDataLine = true;
            }
            else if (radioButtonMultipleDataLines.Checked && txSettings.SingleDataLine)
            {
                txSettings.SingleDataLine = false;
            }
        }

        private void enableOutputsSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateEnabledButton();
        }

        private void UpdateEnabledButton()
        {
            // The "on" image needs both the setting true and the button enabled. A disabled button
            // always shows the "off" image.
            buttonEnableOutputs.Image = enableOutputsSetting.Value && buttonEnableOutputs.Enabled ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
        }

        private void buttonEnableOutputs_Click(object sender, EventArgs e)
        {
            // Only toggles the setting. The image follows through
            // enableOutputsSetting_ValueChanged.
            enableOutputsSetting.Value = !enableOutputsSetting.Value;
        }

        private void buttonEnableOutputs_EnabledChanged(object sender, EventArgs e)
        {
            UpdateEnabledButton();
        }

        private void buttonOpenConfig_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // An APException is reported as is. Any other failure is wrapped as an
                    // ErrorOpeningFile error before it is reported.
                    txSettings.Open(openFileDialog1.FileName);
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.ErrorOpeningFile, ex), false);
                }
            }
        }

        private void buttonSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The configuration name is offered as the file name. The try also covers showing
                // the dialog, and a non-APException failure is wrapped as ErrorSavingFile.
                saveFileDialog1.FileName = settingTextBoxConfigName.Text;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    txSettings.Save(saveFileDialog1.FileName);
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
            catch (Exception ex)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.ErrorSavingFile, ex), false);
            }
        }

        /// <summary>
        /// Checked means the master clock is on, the inverse of MasterClockOff. The checkbox is
        /// shown only for an Internal source and is enabled only while the off setting is active,
        /// and the label follows both states.
        /// </summary>
        private void UpdateMckOnCheckbox()
        {
            checkBoxMckOn.Checked = !txSettings.MasterClockOff;
            checkBoxMckOn.Visible = txSettings.MasterClockSource == MasterClockSource.Internal;
            checkBoxMckOn.Enabled = txSettings.MasterClockOffSetting.Active;
            labelMasterClockOn.Visible = checkBoxMckOn.Visible;
            labelMasterClockOn.Enabled = checkBoxMckOn.Enabled;
        }

        /// <summary>
        /// UpdateMckOnCheckbox sets Checked to the matching value, so this comparison finds no
        /// difference and avoids writing the setting back in a loop.
        /// </summary>
        private void checkBoxMckOn_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMckOn.Checked != !txSettings.MasterClockOff)
            {
                txSettings.MasterClockOff = !checkBoxMckOn.Checked;
            }
        }

        /// <summary>
        /// Adding the diagram to the new form removes it from its current parent. ShowDialog blocks
        /// until the form closes, and the formClosing handler has to re-parent the diagram before
        /// the using block disposes the form, because disposing a form disposes its child controls.
        /// Load and FormClosing are detached after the dialog returns.
        /// </summary>
        internal static void ShowTimingDiagramInDialog(Control timingDiagram, string prefName, Control parentWindow, FormClosingEventHandler formClosing)
        {
            using (Form form = new Form())
            {
                form.FormBorderStyle = FormBorderStyle.Sizable;
                form.WindowState = FormWindowState.Maximized;
                form.ShowIcon = false;
                form.ShowInTaskbar = false;
                form.Text = parentWindow.Text;
                form.Name = prefName;
                form.Controls.Add(timingDiagram);
                form.Load += f_Load;
                form.FormClosing += formClosing;
                form.ShowDialog(parentWindow);
                form.Load -= f_Load;
                form.FormClosing -= formClosing;
            }
        }

        /// <summary>
        /// The form's Name was set to prefName, so saved window placement is looked up under that
        /// key.
        /// </summary>
        private static void f_Load(object sender, EventArgs e)
        {
            Form form = (Form)sender;
            WindowUtilities.RestoreWindowPreferences(form, form.Name);
        }

        private void toolStripButtonShowLarger_Click(object sender, EventArgs e)
        {
            // The diagram's window placement is stored under the key "SerialTxTimingDiagram".
            ShowTimingDiagramInDialog(timingDiagramControl1, "SerialTxTimingDiagram", this.FindOwnerForm(), f_FormClosing);
        }

        /// <summary>
        /// Saves the window placement under the same key f_Load reads, and then moves the diagram
        /// back into panel1. Re-adding it puts it last in panel1's z-order, and BringToFront
        /// returns it to the front position the designer gave it ahead of panel2 and toolStrip1.
        /// </summary>
        private void f_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form form = (Form)sender;
            WindowUtilities.SaveWindowPreferences(form, form.Name, PreferencesType.User);
            panel1.Controls.Add(timingDiagramControl1);
            timingDiagramControl1.BringToFront();
        }

        private void timingDiagramControl1_ZoomChanged(object sender, EventArgs e)
        {
            EnableZoomButtons();
        }

        /// <summary>
        /// Each click changes BitClkWidth by one step. Zoom out narrows it and zoom in below widens
        /// it.
        /// </summary>
        private void toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
            timingDiagramControl1.BitClkWidth--;
        }

        private void toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
            timingDiagramControl1.BitClkWidth++;
        }

        /// <summary>
        /// The diagram reports whether each zoom direction is still possible, and the buttons take
        /// those flags on connect and on ZoomChanged.
        /// </summary>
        private void EnableZoomButtons()
        {
            toolStripButtonZoomIn.Enabled = timingDiagramControl1.EnabledZoomIn;
            toolStripButtonZoomOut.Enabled = timingDiagramControl1.EnabledZoomOut;
        }

        /// <summary>
        /// Returns the sample rate combo box for the DigitalOutputSampleRate source and null for
        /// any other source.
        /// </summary>
        public Control GetControl(RegulationSource source)
        {
            if (source != RegulationSource.DigitalOutputSampleRate)
            {
                return null;
            }
            return settingComboBoxSampleRate;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // This handler was attached by the designer, so it is detached here rather than
                // under the txSettings block.
                timingDiagramControl1.ZoomChanged -= timingDiagramControl1_ZoomChanged;

                // Each field is nulled after its handlers are detached, so a second Dispose skips
                // the block. The null checks also cover a control that was disposed without
                // Connect having run.
                if (isMckMultiplierValid != null)
                {
                    ((IScalarKind)isMckMultiplierValid).ValueChanged -= isSerialInputMckMultiplierValid_ValueChanged;
                    isMckMultiplierValid = null;
                }

                if (enableOutputsSetting != null)
                {
                    ((IBaseSetting)enableOutputsSetting).ValueChanged -= enableOutputsSetting_ValueChanged;
                    enableOutputsSetting = null;
                }

                if (masterClockOffSetting != null)
                {
                    ((IBaseSetting)masterClockOffSetting).ValueChanged -= MasterClockOffSettingOnValueChanged;
                    ((IBaseSetting)masterClockOffSetting).ActiveChanged -= masterClockOffSetting_ActiveChanged;
                    masterClockOffSetting = null;
                }

                // No null check is needed here because the constructor always fills dataLines.
                // Each line checkbox drops its setting and its bindings.
                for (int i = 0; i < dataLines.Length; i++)
                {
                    dataLines[i].Setting = null;
                    EventBindings.Clear(dataLines[i]);
                }

                if (singleDataLineSetting != null)
                {
                    ((IBaseSetting)singleDataLineSetting).ValueChanged -= singleDataLineSetting_ValueChanged;
                    singleDataLineSetting = null;
                }

                if (bitClockDirSetting != null)
                {
                    ((IBaseSetting)bitClockDirSetting).ValueChanged -= bitClockDirSetting_ValueChanged;
                    bitClockDirSetting = null;
                }

                if (scaleFreqBySetting != null)
                {
                    ((IBaseSetting)scaleFreqBySetting).ValueChanged -= scaleFreqBySetting_ValueChanged;
                    scaleFreqBySetting = null;
                }

                if (txSettings != null)
                {
                    txSettings.MasterClockRateActiveChanged -= txSettings_MasterClockRateActiveChanged;
                    txSettings.FrameClockRateActiveChanged -= txSettings_FrameClockRateActiveChanged;
                    txSettings.SampleRateActiveChanged -= txSettings_FrameClockRateActiveChanged;
                    txSettings.ComputedMultiplierActiveChanged -= txSettings_ComputedMultiplierActiveChanged;
                    txSettings.ComputedMultiplierValueChanged -= txSettings_ComputedMultiplierValueChanged;
                    txSettings.ComputedMasterClockRateChanged -= txSettings_ComputedMasterClockRateChanged;
                    txSettings.MasterClockSourceSetting.ValueChanged -= MasterClockSourceSetting_ValueChanged;
                    txSettings = null;
                }

                if (realTimeStatus != null)
                {
                    ((IScalarKind)realTimeStatus).ValueChanged -= RealTimeStatus_ValueChanged;
                    realTimeStatus = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
