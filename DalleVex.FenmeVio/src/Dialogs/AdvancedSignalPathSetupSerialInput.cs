/*
 * Lets the user edit a serial receiver's settings and shows the values derived from them. Connect
 * must run first: it stores the settings objects in fields, subscribes to their change events,
 * binds each setting control, and then seeds readings, visibility and checkbox states, because
 * those events report only later changes. After that, data flows both ways. Settings events
 * refresh read-only readings, label visibility and checkbox states, and user clicks write back
 * through handlers that compare before writing, so programmatic syncs don't loop. The timing
 * diagram can move into a larger window and come back, and Dispose removes every handler Connect
 * added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Forms;
using DalleVex.Components;
using DalleVex.Om.Common;
using UserModelServices = DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Dialogs {
  internal class AdvancedSignalPathSetupSerialInput : DigitalInputSettingsBaseControl {

    /// <summary>
    /// Stored by Connect and passed with rxSettings to the timing diagram's own Connect.
    /// </summary>
    private UserModelServices.IIntSetting bitDepthSetting;
    /// <summary>
    /// Its Value picks whether the multiplier box shows an error icon; subscribed in Connect and
    /// released in Dispose.
    /// </summary>
    private Om.Common.IBoolKind_ReadOnly isSerialInputMckMultiplierValid;
    /// <summary>
    /// Null until Connect runs and again after Dispose, which is why Dispose tests it before
    /// unsubscribing.
    /// </summary>
    private SerialRxModuleSettings rxSettings;
    /// <summary>
    /// The button click flips this value, and the value together with the button's Enabled state
    /// picks the button image.
    /// </summary>
    private UserModelServices.IBoolSetting enableOutputsSetting;
    /// <summary>
    /// The same object as rxSettings.SelectedDataLineSetting, kept separately; its Value is
    /// compared with the line checkboxes' Channel numbers.
    /// </summary>
    private UserModelServices.IIntSetting selectedDataLineSetting;
    private System.Windows.Forms.Label labelSerialInputWordWidth;
    /// <summary>
    /// The designer caps this control at 1152.
    /// </summary>
    private SettingNumericUpDown settingNumericUpDownSerialInputWordWidth;
    private SettingComboBox settingComboBoxSampleRate;
    private System.Windows.Forms.Label labelSerialInputSampleRate;
    private SettingTextBox settingTextBoxMultiplier;
    private System.Windows.Forms.Label labelSerialInputMultiplier;
    /// <summary>
    /// Owned by components; UpdateErrorState is its only writer and only ever targets the
    /// multiplier box.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider1;
    /// <summary>
    /// Holds designer components such as errorProvider1 and helpContextProvider1, and is disposed
    /// in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private SettingComboBox settingComboBoxDirection;
    private System.Windows.Forms.Label labelDirection;
    private SettingComboBox settingComboBoxClockDirection;
    private System.Windows.Forms.Label labelClockDirection;
    private SettingComboBox settingComboBoxFormat;
    private System.Windows.Forms.Label labelFormat;
    private SettingComboBox settingComboBoxChannels;
    private SettingCheckBox settingCheckBoxInvertMck;
    /// <summary>
    /// Shares radioButtonSingleDataLine_CheckedChanged with the single line button; both sit in
    /// apTableLayoutPanelDataLines.
    /// </summary>
    private System.Windows.Forms.RadioButton radioButtonMultipleDataLines;
    private System.Windows.Forms.RadioButton radioButtonSingleDataLine;
    private System.Windows.Forms.Label labelLogicLevel;
    private SettingComboBox settingComboBoxLogicLevel;
    private SettingComboBox settingComboBoxReceiveEdgeSync;
    private System.Windows.Forms.Label labelBitClkReceiveEdgeSync;
    private SettingComboBox settingComboBoxBitClkSendEdgeSync;
    private System.Windows.Forms.Label labelBitClkSendEdgeSync;
    /// <summary>
    /// Click toggles the outputs setting; EnabledChanged redraws its image because the image
    /// depends on Enabled too.
    /// </summary>
    private System.Windows.Forms.Button buttonEnableOutputs;
    private SettingTextBox settingTextBoxConfigName;
    private System.Windows.Forms.Label labelConfigName;
    protected System.Windows.Forms.Label labelDigitalInputBitDepth;
    protected SettingNumericUpDown settingNumericUpDownDigitalInputBitDepth;
    protected System.Windows.Forms.Label labelChannels;
    private System.Windows.Forms.Button buttonSaveConfig;
    private System.Windows.Forms.Button buttonOpenConfig;
    /// <summary>
    /// Both file dialogs use the default extension "srx", set in InitializeComponent.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Label labelMckRate;
    /// <summary>
    /// Can be moved into a larger window by toolStripButtonShowLarger_Click and is moved back into
    /// panelDiagram by f_FormClosing.
    /// </summary>
    private TimingDiagramControl timingDiagramRxControl1;
    private HelpContextProvider helpContextProvider1;
    /// <summary>
    /// A plain CheckBox with no Setting, so UpdateMckOnCheckbox and checkBoxMckOn_CheckedChanged
    /// keep it and MasterClockOff in step by hand.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxMckOn;
    /// <summary>
    /// Shown by MasterClockControls_VisibleChanged when nothing in the master clock table is
    /// visible.
    /// </summary>
    private System.Windows.Forms.Label labelNoMckSettings;
    private System.Windows.Forms.Label labelMckOn;
    /// <summary>
    /// The four line checkboxes carry Channel 0 to 3, one less than the number in their names; only
    /// chOnOffCheckbox1 starts checked.
    /// </summary>
    private ChOnOffCheckbox chOnOffCheckbox4;
    private ChOnOffCheckbox chOnOffCheckbox3;
    private ChOnOffCheckbox chOnOffCheckbox2;
    private ChOnOffCheckbox chOnOffCheckbox1;
    private SettingCheckBox settingCheckBoxMsbFirst;
    private System.Windows.Forms.Panel panelDiagram;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolStripButtonShowLarger;
    private SettingCheckBox settingCheckBoxInvertFck;
    private SettingComboBox settingComboBoxJustification;
    private SettingComboBox settingComboBoxFckPulseWidth;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label labelJustification;
    private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
    private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
    private System.Windows.Forms.Label labelFck;
    private SettingCheckBox settingCheckBoxFckShiftLeft;
    private SettingComboBox settingComboBoxMckRate;
    private ApTableLayoutPanel apTableLayoutPanelAudio;
    private System.Windows.Forms.Label labelAudio;
    private HorizontalDivider horizontalDividerAudio;
    private ApTableLayoutPanel tableLayoutPanel1;
    private ApTableLayoutPanel apTableLayoutPanelDataLines;
    private System.Windows.Forms.Panel panelSingleDataLineCheckboxes;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFrameClk;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelChannels;
    private ApTableLayoutPanel apTableLayoutPanelMasterClock;
    private System.Windows.Forms.Panel panelFrameClk;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMclk;
    private System.Windows.Forms.Label labelClocks;
    private HorizontalDivider horizontalDividerClocks;
    private ApTableLayoutPanel apTableLayoutPanelBitClock;
    private System.Windows.Forms.Label labelBitClock;
    private HorizontalDivider horizontalDividerBitClock;
    private ApTableLayoutPanel apTableLayoutPanel1;
    private System.Windows.Forms.Label labelLogic;
    private HorizontalDivider horizontalDividerLogic;
    /// <summary>
    /// The three reading boxes are read-only and styled lime on black; their Text comes from
    /// rxSettings strings, not from a Setting.
    /// </summary>
    private ReadingTextBox readingTextBoxMasterClockRate;
    private ReadingTextBox readingTextBoxFrameClkRate;
    private ReadingTextBox readingTextBoxMultiplier;
    private System.Windows.Forms.Label labelOutputs;
    private SettingComboBox settingComboBoxSampleRateType;
    private System.Windows.Forms.Panel panelFixedRate;
    private SettingComboBox settingComboBoxFixedRate;
    private System.Windows.Forms.Label labelExpectedSampleRate;
    private System.Windows.Forms.Label labelFixedInputRate;
    /// <summary>
    /// Indexed by the line checkboxes' Channel values 0 to 3, filled in Connect in that order.
    /// </summary>
    private readonly ChOnOffCheckbox[] checkDataX = new ChOnOffCheckbox[4];

    /// <summary>
    /// Builds the controls only; no settings are attached until Connect.
    /// </summary>
    public AdvancedSignalPathSetupSerialInput() {
      InitializeComponent();
    }

    /// <summary>
    /// Wires the panel to the receiver settings. Every event handler below dereferences rxSettings,
    /// selectedDataLineSetting or enableOutputsSetting, so this must run before the user can touch
    /// the controls.
    /// </summary>
    public void Connect(
      UserModelServices.IIntSetting digitalInputBitDepthSetting,
      SerialRxModuleSettings serialRxSettings,
      Om.Common.IBoolKind_ReadOnly isMckValid,
      Om.Common.IBoolKind_ReadOnly loopbackVar) {

      // Stored before anything else, since the helpers called later in this method and every
      // handler read rxSettings.
      rxSettings = serialRxSettings;
      bitDepthSetting = digitalInputBitDepthSetting;
      // Each of these subscriptions has a matching removal in Dispose.
      rxSettings.MasterClockRateActiveChanged += rxSettings_MasterClockRateActiveChanged;
      rxSettings.FrameClockRateActiveChanged += rxSettings_FrameClockRateActiveChanged;
      // The sample rate's active state also decides whether the sample rate label shows, so it
      // shares the frame clock handler and triggers the same full UpdateRatesActive refresh.
      rxSettings.SampleRateActiveChanged += rxSettings_FrameClockRateActiveChanged;
      rxSettings.ComputedMultiplierActiveChanged += rxSettings_ComputedMultiplierActiveChanged;
      rxSettings.ComputedMultiplierValueChanged += rxSettings_ComputedMultiplierValueChanged;
      rxSettings.ComputedMasterClockRateChanged += SerialRxSettingsComputedMasterClockRateChanged;
      rxSettings.MasterClockOffSetting.ActiveChanged += masterClockOffSetting_ActiveChanged;
      rxSettings.FrameClockRateChanged += rxSettings_FrameClockRateChanged;
      rxSettings.SingleDataLineSetting.ValueChanged += singleDataLineSettingChanged;
      rxSettings.SelectedDataLineSetting.ValueChanged += SelectedDataLineSetting_ValueChanged;
      rxSettings.MasterClockSourceSetting.ValueChanged += MasterClockSourceSetting_ValueChanged;

      // Seeds the readings once; later values arrive through the matching Changed events.
      readingTextBoxMultiplier.Visible = rxSettings.ComputedMultiplierActive;
      readingTextBoxMultiplier.Text = rxSettings.ComputedMultiplier;
      readingTextBoxMasterClockRate.Text = rxSettings.ComputedMasterClockRate;
      readingTextBoxFrameClkRate.Text = rxSettings.FrameClockRate;

      // Each Setting control gets its settings member here; the designer leaves every Setting
      // null.
      settingNumericUpDownSerialInputWordWidth.Setting = serialRxSettings.WordWidthSetting;
      settingComboBoxSampleRate.Setting = serialRxSettings.SampleRate;
      settingTextBoxMultiplier.Setting = serialRxSettings.MasterClockMultiplierSetting;
      settingComboBoxDirection.Setting = serialRxSettings.MasterClockSourceSetting;
      settingComboBoxClockDirection.Setting = serialRxSettings.BitFrameClockDirectionSetting;
      settingComboBoxFormat.Setting = serialRxSettings.FormatSetting;
      settingComboBoxChannels.Setting = serialRxSettings.ChannelsSetting;
      settingCheckBoxInvertMck.Setting = serialRxSettings.InvertMasterClockSetting;
      settingComboBoxLogicLevel.Setting = serialRxSettings.LogicLevelSetting;
      settingComboBoxBitClkSendEdgeSync.Setting = serialRxSettings.BitClkSendEdgeSyncSetting;
      settingComboBoxReceiveEdgeSync.Setting = serialRxSettings.BitClkReceiveEdgeSyncSetting;
      settingTextBoxConfigName.Setting = serialRxSettings.NameSetting;
      settingNumericUpDownDigitalInputBitDepth.Setting = digitalInputBitDepthSetting;
      settingCheckBoxMsbFirst.Setting = serialRxSettings.MsbFirstSetting;
      settingCheckBoxInvertFck.Setting = serialRxSettings.frameInvertSetting;
      settingComboBoxFckPulseWidth.Setting = serialRxSettings.framePulseWidthSetting;
      settingComboBoxJustification.Setting = serialRxSettings.justificationSetting;
      settingCheckBoxFckShiftLeft.Setting = serialRxSettings.frameAlignAdvanceOneBitSetting;
      settingComboBoxMckRate.Setting = serialRxSettings.masterClockRateSetting;
      // Hands the rate combo box to EventBindings with Type.Visible, along with the setting it
      // already edits.
      EventBindings.Set(settingComboBoxMckRate, rxSettings.masterClockRateSetting, EventBindings.Type.Visible);
      EventBindings.Set(labelFck, serialRxSettings.frameAlignAdvanceOneBitSetting, EventBindings.Type.Enabled);

      // Open and Save are both bound to NameSetting with Type.Enabled, not to a file setting of
      // their own.
      EventBindings.Set(buttonOpenConfig, serialRxSettings.NameSetting, EventBindings.Type.Enabled);
      EventBindings.Set(buttonSaveConfig, serialRxSettings.NameSetting, EventBindings.Type.Enabled);

      EventBindings.Set(settingComboBoxSampleRate, serialRxSettings.SampleRate, EventBindings.Type.Visible);
      EventBindings.Set(settingCheckBoxInvertMck, serialRxSettings.InvertMasterClockSetting, EventBindings.Type.Visible);
      EventBindings.Set(settingTextBoxMultiplier, serialRxSettings.MasterClockMultiplierSetting, EventBindings.Type.Visible);
      EventBindings.Set(labelSerialInputMultiplier, serialRxSettings.MasterClockMultiplierSetting, EventBindings.Type.Visible);
      // While the loopback value is true, both data line mode buttons are disabled, so the mode
      // cannot change.
      EventBindings.Set(radioButtonSingleDataLine, loopbackVar, EventBindings.Type.WhenFalse | EventBindings.Type.Enabled);
      EventBindings.Set(radioButtonMultipleDataLines, loopbackVar, EventBindings.Type.WhenFalse | EventBindings.Type.Enabled);
      // Syncs the radio buttons from the setting. Their CheckedChanged handler sees the setting
      // already matches and writes nothing back.
      UpdateDataLinesRadioButtons();
      // Assigned before SelectedDataLineSetting_ValueChanged below, which reads it.
      selectedDataLineSetting = serialRxSettings.SelectedDataLineSetting;
      // Index i holds the box whose Channel is i, so checkDataX[2] is chOnOffCheckbox3.
      checkDataX[0] = chOnOffCheckbox1;
      checkDataX[1] = chOnOffCheckbox2;
      checkDataX[2] = chOnOffCheckbox3;
      checkDataX[3] = chOnOffCheckbox4;
      // Must run after checkDataX is filled. Earlier, the loop would read Channel on null entries
      // and throw.
      SelectedDataLineSetting_ValueChanged(this, EventArgs.Empty);
      foreach (ChOnOffCheckbox c in checkDataX) {
        // The line checkboxes can be clicked only while the single data line mode is active.
        EventBindings.Set(c, rxSettings.SingleDataLineActive, EventBindings.Type.Enabled);
      }
      // Stored before UpdateErrorState, which reads its Value.
      isSerialInputMckMultiplierValid = isMckValid;
      isSerialInputMckMultiplierValid.ValueChanged += isSerialInputMckMultiplierValid_ValueChanged;
      // Sets the multiplier error state once, since ValueChanged fires only on later changes.
      UpdateErrorState();
      // Must be set before UpdateEnabledButton at the end of this method, which reads its Value.
      enableOutputsSetting = serialRxSettings.EnableOutputsSetting;
      enableOutputsSetting.ValueChanged += enableOutputsSetting_ValueChanged;
      EventBindings.Set(buttonEnableOutputs, enableOutputsSetting, EventBindings.Type.Enabled);
      settingComboBoxSampleRateType.Setting = serialRxSettings.InputFrequencyScalingTypeSetting;
      settingComboBoxFixedRate.Setting = serialRxSettings.FixedInputSampleRateSetting;
      EventBindings.Set(settingComboBoxFixedRate, serialRxSettings.FixedInputSampleRateSetting, EventBindings.Type.Visible);
      EventBindings.Set(labelFixedInputRate, serialRxSettings.FixedInputSampleRateSetting, EventBindings.Type.Visible);
      // This two-argument Connect is a different overload from this method; it ties panelFixedRate
      // to the fixed input sample rate setting.
      Connect(panelFixedRate, serialRxSettings.FixedInputSampleRateSetting);
      // EnableZoomButtons below reads the diagram's zoom limits after this call.
      timingDiagramRxControl1.Connect(rxSettings, bitDepthSetting);
      // Sets the zoom buttons from the diagram's current limits, because ZoomChanged reports only
      // later changes.
      EnableZoomButtons();
      AppUtils.SetButtonFixedHeight(buttonOpenConfig);
      AppUtils.SetButtonFixedHeight(buttonSaveConfig);
      // These three calls give the initial state of values that otherwise refresh only from change
      // events.
      UpdateEnabledButton();
      UpdateMckOnCheckbox();
      UpdateRatesActive();
    }

    /// <summary>
    /// Copies the computed multiplier string into its reading box on each change.
    /// </summary>
    void rxSettings_ComputedMultiplierValueChanged(object sender, EventArgs e) {
      readingTextBoxMultiplier.Text = rxSettings.ComputedMultiplier;
    }

    void rxSettings_ComputedMultiplierActiveChanged(object sender, EventArgs e) {
      readingTextBoxMultiplier.Visible = rxSettings.ComputedMultiplierActive;
      // The label stays visible while either the computed reading or the editable multiplier is
      // shown.
      labelSerialInputMultiplier.Visible = rxSettings.ComputedMultiplierActive || rxSettings.MckMultiplierActive;
    }

    /// <summary>
    /// Checks exactly the checkbox whose Channel equals the selected line and unchecks the rest.
    /// When a box is unchecked, its CheckedChanged handler lets that through, because the setting
    /// already names another line.
    /// </summary>
    private void SelectedDataLineSetting_ValueChanged(object sender, EventArgs e) {
      // Read once so every box in the loop is compared with the same value.
      int val = selectedDataLineSetting.Value;
      // SuspendLayout holds layout while up to four Checked values change; ResumeLayout(true) then
      // performs one pending layout. Example: the value moves from 0 to 2. Box 0 is unchecked and
      // its CheckedChanged sees 2, so it does nothing. Box 2 is checked and its CheckedChanged
      // sees a match and returns.
      this.SuspendLayout();
      foreach (ChOnOffCheckbox c in checkDataX) {
        c.Checked = c.Channel == val;
      }
      this.ResumeLayout(true);
    }

    private void rxSettings_FrameClockRateChanged(object sender, EventArgs e) {
      readingTextBoxFrameClkRate.Text = rxSettings.FrameClockRate;
    }

    private void MasterClockSourceSetting_ValueChanged(object sender, EventArgs e) {
      UpdateMckOnCheckbox();
    }

    /// <summary>
    /// Recomputes all four visibilities from rxSettings each time, so any of the three subscribed
    /// events or the final call in Connect leaves them consistent. The two label changes also raise
    /// VisibleChanged, which reruns MasterClockControls_VisibleChanged.
    /// </summary>
    private void UpdateRatesActive() {
      readingTextBoxMasterClockRate.Visible = rxSettings.ComputedMasterClockRateActive;
      // The rate label spans two rows and stays visible if either the editable rate or the
      // computed reading is active.
      labelMckRate.Visible = rxSettings.MasterClockRateActive || rxSettings.ComputedMasterClockRateActive;
      readingTextBoxFrameClkRate.Visible = rxSettings.FrameClockReadingActive;
      // The sample rate label covers both the frame clock reading and the sample rate combo box.
      labelSerialInputSampleRate.Visible = rxSettings.FrameClockReadingActive || rxSettings.SampleRateActive;
    }

    private void rxSettings_MasterClockRateActiveChanged(object sender, EventArgs e) {
      UpdateRatesActive();
    }

    private void rxSettings_FrameClockRateActiveChanged(object sender, EventArgs e) {
      UpdateRatesActive();
    }

    private void masterClockOffSetting_ActiveChanged(object sender, EventArgs e) {
      UpdateMckOnCheckbox();
    }

    private void SerialRxSettingsComputedMasterClockRateChanged(object sender, EventArgs e) {
      readingTextBoxMasterClockRate.Text = rxSettings.ComputedMasterClockRate;
    }

    private void isSerialInputMckMultiplierValid_ValueChanged(object sender, EventArgs e) {
      UpdateErrorState();
    }

    /// <summary>
    /// Runs once in Connect and then on each ValueChanged of the validity flag.
    /// </summary>
    private void UpdateErrorState() {
      // An empty string clears the error icon. Any other text shows it next to the multiplier box.
      errorProvider1.SetError(settingTextBoxMultiplier, isSerialInputMckMultiplierValid.Value ? String.Empty : Properties.Resources.MasterClockMultiplierInvalid);
    }

    /// <summary>
    /// Both radio buttons share this handler, and it fires on uncheck as well as check. The guards
    /// write only when the setting differs, so syncing from UpdateDataLinesRadioButtons does not
    /// loop.
    /// </summary>
    private void radioButtonSingleDataLine_CheckedChanged(object sender, EventArgs e) {
      // Reads both buttons instead of sender, so each button's event gives the same answer.
      // Example: the user picks multiple lines while SingleDataLine is true. The second test sets
      // it false, the setting event runs UpdateDataLinesRadioButtons, and the button states it
      // writes already match, so no further write happens.
      if (radioButtonSingleDataLine.Checked && !rxSettings.SingleDataLine) {
        rxSettings.SingleDataLine = true;
      } else if (radioButtonMultipleDataLines.Checked && rxSettings.SingleDataLine) {
        rxSettings.SingleDataLine = false;
      }
    }

    /// <summary>
    /// Runs on each change of the single data line setting and pushes the new mode into the radio
    /// buttons.
    /// </summary>
    public void singleDataLineSettingChanged(object sender, EventArgs e) {
      UpdateDataLinesRadioButtons();
    }

    /// <summary>
    /// Writes both states explicitly, so the pair matches the setting whichever button was checked
    /// before.
    /// </summary>
    private void UpdateDataLinesRadioButtons() {
      radioButtonSingleDataLine.Checked = rxSettings.SingleDataLine;
      radioButtonMultipleDataLines.Checked = !rxSettings.SingleDataLine;
    }

    private void enableOutputsSetting_ValueChanged(object sender, EventArgs e) {
      UpdateEnabledButton();
    }

    /// <summary>
    /// Called from the setting's ValueChanged, from the button's EnabledChanged, and once at the
    /// end of Connect.
    /// </summary>
    private void UpdateEnabledButton() {
      // The "on" image needs both the setting value and an enabled button. That is why the
      // button's EnabledChanged also calls this method.
      buttonEnableOutputs.Image = enableOutputsSetting.Value && buttonEnableOutputs.Enabled ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
    }

    /// <summary>
    /// Writes only the setting; the image refreshes through enableOutputsSetting_ValueChanged.
    /// </summary>
    private void buttonEnableOutputs_Click(object sender, EventArgs e) {
      enableOutputsSetting.Value = !enableOutputsSetting.Value;
    }

    private void buttonEnableOutputs_EnabledChanged(object sender, EventArgs e) {
      UpdateEnabledButton();
    }

    /// <summary>
    /// Only the Open call is guarded. Errors that are not APException are wrapped with the runtime
    /// error code before being reported.
    /// </summary>
    private void buttonOpenConfig_Click(object sender, EventArgs e) {
      if (openFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
        try {
          rxSettings.Open(openFileDialog1.FileName);
        } catch (APException ex) {
          UserModel.Services.ErrorService.ReportError(ex, false);
        } catch (Exception ex) {
          UserModel.Services.ErrorService.ReportError(ApiExtensions.MakeException(APError.TelviRixRuntimeErrorCode, ex), false);
        }
    }

    private void buttonSaveConfig_Click(object sender, EventArgs e) {
      try {
        // Offers the configuration name as the default file name.
        saveFileDialog1.FileName = settingTextBoxConfigName.Text;
        // Cancelling the dialog saves nothing. Failures here are wrapped with the XML error code,
        // not the runtime code used for Open.
        if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
          rxSettings.Save(saveFileDialog1.FileName);
      } catch (APException ex) {
        UserModel.Services.ErrorService.ReportError(ex, false);
      } catch (Exception ex) {
        UserModel.Services.ErrorService.ReportError(ApiExtensions.MakeException(APError.XmlRuntimeErrorCode, ex), false);
      }
    }

    /// <summary>
    /// Called from the master clock source change, the clock off setting's ActiveChanged, and the
    /// end of Connect. Setting Checked here raises checkBoxMckOn_CheckedChanged, which finds the
    /// box and setting agree and writes nothing.
    /// </summary>
    private void UpdateMckOnCheckbox() {
      checkBoxMckOn.Checked = !rxSettings.MasterClockOff;
      // The on/off box is shown only for the internal master clock source. It is enabled only when
      // the clock off setting is active.
      checkBoxMckOn.Visible = rxSettings.MasterClockSource == MasterClockSource.INTERNAL;
      checkBoxMckOn.Enabled = rxSettings.MasterClockOffSetting.Active;
      labelMckOn.Visible = checkBoxMckOn.Visible;
      labelMckOn.Enabled = checkBoxMckOn.Enabled;
    }

    private void checkBoxMckOn_CheckedChanged(object sender, EventArgs e) {
      // Writes only when the box and the setting disagree. The programmatic Checked change in
      // UpdateMckOnCheckbox therefore does not write the setting back.
      if (checkBoxMckOn.Checked != !rxSettings.MasterClockOff) {
        // Example: with the clock on, the user clears the box. Checked is false and
        // !MasterClockOff is true, so they differ and MasterClockOff becomes true.
        rxSettings.MasterClockOff = !checkBoxMckOn.Checked;
      }
    }

    /// <summary>
    /// Shows the "no settings" label only when every control in the master clock table is hidden.
    /// It is triggered only by the controls that subscribe to VisibleChanged.
    /// </summary>
    private void MasterClockControls_VisibleChanged(object sender, EventArgs e) {
      // Six controls subscribe: the multiplier box and its label, the sample rate combo box and
      // its label, the invert master clock checkbox and the master clock rate label. WinForms
      // Visible also reads false while any ancestor is hidden.
      bool isAnythingVisible = false;
      foreach (Control control in apTableLayoutPanelMasterClock.Controls) {
        isAnythingVisible = isAnythingVisible || control.Visible;
      }
      labelNoMckSettings.Visible = !isAnythingVisible;
    }

    /// <summary>
    /// Sets the value straight from the clicked box's Channel, so a click on the box that is
    /// already selected keeps it selected.
    /// </summary>
    private void ChOnOffCheckbox_Click(object sender, EventArgs e) {
      // In multiple data line mode, clicks do not change the selected line.
      if (rxSettings.SingleDataLine) {
        ChOnOffCheckbox c = (ChOnOffCheckbox)sender;
        selectedDataLineSetting.Value = c.Channel;
      }
    }

    /// <summary>
    /// Also runs for the programmatic changes in SelectedDataLineSetting_ValueChanged: unchecked
    /// boxes fail both tests and change nothing, and the newly checked box matches the value and
    /// returns.
    /// </summary>
    private void ChOnOffCheckbox_CheckedChanged(object sender, EventArgs e) {
      ChOnOffCheckbox c = (ChOnOffCheckbox)sender;
      // A click on the selected line would uncheck it, so the box is forced back on and the
      // selection stays at exactly one line.
      if (selectedDataLineSetting.Value == c.Channel) { //prevent turning off the selected data line
        c.Checked = true;
        return;
      }
      // Checking another line makes it the selected one. SelectedDataLineSetting_ValueChanged then
      // unchecks the previous line.
      if (c.Checked)
        selectedDataLineSetting.Value = c.Channel;
    }

    /// <summary>
    /// Passes f_FormClosing as the closing callback, which is what moves the diagram back.
    /// </summary>
    private void toolStripButtonShowLarger_Click(object sender, EventArgs e) {
      AdvancedSignalPathSetupSerialOutput.ShowTimingDiagramInDialog(timingDiagramRxControl1, "SerialRxTimingDiagram", this.FindOwnerForm(), f_FormClosing);
    }

    /// <summary>
    /// When the larger diagram window closes, its placement is saved and the diagram control is put
    /// back into panelDiagram. BringToFront restores its place in the z-order among panel2 and
    /// toolStrip1.
    /// </summary>
    private void f_FormClosing(object sender, FormClosingEventArgs e) {
      // The closing form's Name serves as the key for its saved window preferences.
      Form thisForm = (Form)sender;
      WindowUtilities.SaveWindowPreferences(thisForm, thisForm.Name);
      // Adding the control to panelDiagram moves it out of the closing window.
      panelDiagram.Controls.Add(timingDiagramRxControl1);
      timingDiagramRxControl1.BringToFront();
    }

    private void timingDiagramRxControl1_ZoomChanged(object sender, EventArgs e) {
      EnableZoomButtons();
    }

    /// <summary>
    /// This handler has no range check of its own; EnableZoomButtons disables each button when the
    /// diagram reports that direction unavailable.
    /// </summary>
    private void toolStripButtonZoomOut_Click(object sender, EventArgs e) {
      // Zoom is the bit clock width in steps of one. The diagram raises ZoomChanged, which
      // refreshes the button limits.
      timingDiagramRxControl1.BitClkWidth--;
    }

    private void toolStripButtonZoomIn_Click(object sender, EventArgs e) {
      timingDiagramRxControl1.BitClkWidth++;
    }

    /// <summary>
    /// Called once at the end of Connect and on every ZoomChanged from the diagram.
    /// </summary>
    private void EnableZoomButtons() {
      toolStripButtonZoomIn.Enabled = timingDiagramRxControl1.EnabledZoomIn;
      toolStripButtonZoomOut.Enabled = timingDiagramRxControl1.EnabledZoomOut;
    }

    /// <summary>
    /// Removes every handler added in Connect, so the settings objects no longer call into this
    /// control after disposal. Each block is null-guarded because Connect may never have run.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        // Disposes the designer container and the components it holds.
        if (components != null) {
          components.Dispose();
        }
        if (this.isSerialInputMckMultiplierValid != null) {
          isSerialInputMckMultiplierValid.ValueChanged -= isSerialInputMckMultiplierValid_ValueChanged;
          isSerialInputMckMultiplierValid = null;
        }
        if (enableOutputsSetting != null) {
          enableOutputsSetting.ValueChanged -= enableOutputsSetting_ValueChanged;
          enableOutputsSetting = null;
        }
        // Clears the Enabled bindings made for each line checkbox in Connect.
        foreach (var c in checkDataX) {
          EventBindings.Clear(c);
        }
        if (rxSettings != null) {
          rxSettings.ComputedMasterClockRateChanged -= SerialRxSettingsComputedMasterClockRateChanged;
          rxSettings.MasterClockOffSetting.ActiveChanged -= masterClockOffSetting_ActiveChanged;
          rxSettings.MasterClockRateActiveChanged -= rxSettings_MasterClockRateActiveChanged;
          rxSettings.FrameClockRateActiveChanged -= rxSettings_FrameClockRateActiveChanged;
          rxSettings.SingleDataLineSetting.ValueChanged -= singleDataLineSettingChanged;
          rxSettings.MasterClockSourceSetting.ValueChanged -= MasterClockSourceSetting_ValueChanged;
          rxSettings.FrameClockRateChanged -= rxSettings_FrameClockRateChanged;
          rxSettings.SampleRateActiveChanged -= rxSettings_FrameClockRateActiveChanged;
          rxSettings.ComputedMultiplierActiveChanged -= rxSettings_ComputedMultiplierActiveChanged;
          rxSettings.ComputedMultiplierValueChanged -= rxSettings_ComputedMultiplierValueChanged;
          // Cleared so a second Dispose skips this block.
          rxSettings = null;
        }
        // This is the same object as rxSettings.SelectedDataLineSetting, so its handler is removed
        // here rather than in the rxSettings block.
        if (selectedDataLineSetting != null) {
          selectedDataLineSetting.ValueChanged -= SelectedDataLineSetting_ValueChanged;
          selectedDataLineSetting = null;
        }
      }
      // Called after the handlers are removed, whether or not disposing is true.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out every child control, applies resources and help context ids, and wires
    /// the Click, CheckedChanged, EnabledChanged, VisibleChanged and ZoomChanged handlers. It
    /// leaves each Setting null for Connect to fill, and chOnOffCheckbox1 starts checked, matching
    /// Channel 0. Layout stays suspended until every child is added.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupSerialInput));
      errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
      openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      helpContextProvider1 = new HelpContextProvider(components);
      apTableLayoutPanel1 = new ApTableLayoutPanel();
      tableLayoutPanel1 = new ApTableLayoutPanel();
      labelConfigName = new System.Windows.Forms.Label();
      settingTextBoxConfigName = new SettingTextBox();
      buttonOpenConfig = new System.Windows.Forms.Button();
      buttonSaveConfig = new System.Windows.Forms.Button();
      panelDiagram = new System.Windows.Forms.Panel();
      timingDiagramRxControl1 = new TimingDiagramControl();
      panel2 = new System.Windows.Forms.Panel();
      toolStrip1 = new System.Windows.Forms.ToolStrip();
      toolStripButtonShowLarger = new System.Windows.Forms.ToolStripButton();
      toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
      toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
      apTableLayoutPanelBitClock = new ApTableLayoutPanel();
      horizontalDividerLogic = new HorizontalDivider();
      settingComboBoxLogicLevel = new SettingComboBox();
      labelLogic = new System.Windows.Forms.Label();
      labelLogicLevel = new System.Windows.Forms.Label();
      settingComboBoxReceiveEdgeSync = new SettingComboBox();
      labelBitClock = new System.Windows.Forms.Label();
      labelBitClkReceiveEdgeSync = new System.Windows.Forms.Label();
      horizontalDividerBitClock = new HorizontalDivider();
      settingComboBoxBitClkSendEdgeSync = new SettingComboBox();
      labelBitClkSendEdgeSync = new System.Windows.Forms.Label();
      buttonEnableOutputs = new System.Windows.Forms.Button();
      labelOutputs = new System.Windows.Forms.Label();
      apTableLayoutPanelAudio = new ApTableLayoutPanel();
      labelFixedInputRate = new System.Windows.Forms.Label();
      labelExpectedSampleRate = new System.Windows.Forms.Label();
      panelFixedRate = new System.Windows.Forms.Panel();
      settingComboBoxFixedRate = new SettingComboBox();
      settingComboBoxSampleRateType = new SettingComboBox();
      flowLayoutPanelFrameClk = new System.Windows.Forms.FlowLayoutPanel();
      settingCheckBoxInvertFck = new SettingCheckBox();
      settingCheckBoxFckShiftLeft = new SettingCheckBox();
      settingNumericUpDownDigitalInputBitDepth = new SettingNumericUpDown();
      labelDigitalInputBitDepth = new System.Windows.Forms.Label();
      labelFck = new System.Windows.Forms.Label();
      flowLayoutPanelChannels = new System.Windows.Forms.FlowLayoutPanel();
      settingComboBoxChannels = new SettingComboBox();
      settingCheckBoxMsbFirst = new SettingCheckBox();
      settingNumericUpDownSerialInputWordWidth = new SettingNumericUpDown();
      apTableLayoutPanelDataLines = new ApTableLayoutPanel();
      radioButtonMultipleDataLines = new System.Windows.Forms.RadioButton();
      radioButtonSingleDataLine = new System.Windows.Forms.RadioButton();
      panelSingleDataLineCheckboxes = new System.Windows.Forms.Panel();
      chOnOffCheckbox4 = new ChOnOffCheckbox();
      chOnOffCheckbox1 = new ChOnOffCheckbox();
      chOnOffCheckbox3 = new ChOnOffCheckbox();
      chOnOffCheckbox2 = new ChOnOffCheckbox();
      labelSerialInputWordWidth = new System.Windows.Forms.Label();
      labelAudio = new System.Windows.Forms.Label();
      settingComboBoxJustification = new SettingComboBox();
      label1 = new System.Windows.Forms.Label();
      horizontalDividerAudio = new HorizontalDivider();
      labelChannels = new System.Windows.Forms.Label();
      labelJustification = new System.Windows.Forms.Label();
      labelFormat = new System.Windows.Forms.Label();
      settingComboBoxFormat = new SettingComboBox();
      settingComboBoxFckPulseWidth = new SettingComboBox();
      apTableLayoutPanelMasterClock = new ApTableLayoutPanel();
      settingTextBoxMultiplier = new SettingTextBox();
      labelSerialInputMultiplier = new System.Windows.Forms.Label();
      panelFrameClk = new System.Windows.Forms.Panel();
      settingComboBoxSampleRate = new SettingComboBox();
      flowLayoutPanelMclk = new System.Windows.Forms.FlowLayoutPanel();
      checkBoxMckOn = new System.Windows.Forms.CheckBox();
      settingCheckBoxInvertMck = new SettingCheckBox();
      labelMckOn = new System.Windows.Forms.Label();
      labelClocks = new System.Windows.Forms.Label();
      labelSerialInputSampleRate = new System.Windows.Forms.Label();
      settingComboBoxClockDirection = new SettingComboBox();
      horizontalDividerClocks = new HorizontalDivider();
      labelNoMckSettings = new System.Windows.Forms.Label();
      labelClockDirection = new System.Windows.Forms.Label();
      labelDirection = new System.Windows.Forms.Label();
      settingComboBoxDirection = new SettingComboBox();
      labelMckRate = new System.Windows.Forms.Label();
      settingComboBoxMckRate = new SettingComboBox();
      readingTextBoxMasterClockRate = new ReadingTextBox();
      readingTextBoxFrameClkRate = new ReadingTextBox();
      readingTextBoxMultiplier = new ReadingTextBox();
      ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
      apTableLayoutPanel1.SuspendLayout();
      tableLayoutPanel1.SuspendLayout();
      panelDiagram.SuspendLayout();
      toolStrip1.SuspendLayout();
      apTableLayoutPanelBitClock.SuspendLayout();
      apTableLayoutPanelAudio.SuspendLayout();
      panelFixedRate.SuspendLayout();
      flowLayoutPanelFrameClk.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)settingNumericUpDownDigitalInputBitDepth).BeginInit();
      flowLayoutPanelChannels.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)settingNumericUpDownSerialInputWordWidth).BeginInit();
      apTableLayoutPanelDataLines.SuspendLayout();
      panelSingleDataLineCheckboxes.SuspendLayout();
      apTableLayoutPanelMasterClock.SuspendLayout();
      panelFrameClk.SuspendLayout();
      flowLayoutPanelMclk.SuspendLayout();
      this.SuspendLayout();
      // 
      // errorProvider1
      // 
      errorProvider1.ContainerControl = this;
      // 
      // openFileDialog1
      // 
      openFileDialog1.DefaultExt = "srx";
      resources.ApplyResources(openFileDialog1, "openFileDialog1");
      // 
      // saveFileDialog1
      // 
      saveFileDialog1.DefaultExt = "srx";
      resources.ApplyResources(saveFileDialog1, "saveFileDialog1");
      // 
      // apTableLayoutPanel1
      // 
      resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
      helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
      apTableLayoutPanel1.Controls.Add(tableLayoutPanel1, 0, 0);
      apTableLayoutPanel1.Controls.Add(panelDiagram, 0, 2);
      apTableLayoutPanel1.Controls.Add(apTableLayoutPanelBitClock, 2, 1);
      apTableLayoutPanel1.Controls.Add(apTableLayoutPanelAudio, 0, 1);
      apTableLayoutPanel1.Controls.Add(apTableLayoutPanelMasterClock, 1, 1);
      apTableLayoutPanel1.Name = "apTableLayoutPanel1";
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
      apTableLayoutPanel1.SetColumnSpan(tableLayoutPanel1, 3);
      helpContextProvider1.SetContextId(tableLayoutPanel1, HelpContextId.None);
      tableLayoutPanel1.Controls.Add(labelConfigName, 0, 0);
      tableLayoutPanel1.Controls.Add(settingTextBoxConfigName, 1, 0);
      tableLayoutPanel1.Controls.Add(buttonOpenConfig, 2, 0);
      tableLayoutPanel1.Controls.Add(buttonSaveConfig, 3, 0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // labelConfigName
      // 
      resources.ApplyResources(labelConfigName, "labelConfigName");
      helpContextProvider1.SetContextId(labelConfigName, HelpContextId.None);
      labelConfigName.Name = "labelConfigName";
      // 
      // settingTextBoxConfigName
      // 
      helpContextProvider1.SetContextId(settingTextBoxConfigName, HelpContextId.None);
      settingTextBoxConfigName.HideTextWhenDisabled = false;
      resources.ApplyResources(settingTextBoxConfigName, "settingTextBoxConfigName");
      settingTextBoxConfigName.Name = "settingTextBoxConfigName";
      settingTextBoxConfigName.Setting = null;
      settingTextBoxConfigName.UseDefaultWindowEditingRules = false;
      // 
      // buttonOpenConfig
      // 
      resources.ApplyResources(buttonOpenConfig, "buttonOpenConfig");
      helpContextProvider1.SetContextId(buttonOpenConfig, HelpContextId.None);
      buttonOpenConfig.Name = "buttonOpenConfig";
      buttonOpenConfig.UseVisualStyleBackColor = true;
      buttonOpenConfig.Click += new System.EventHandler(buttonOpenConfig_Click);
      // 
      // buttonSaveConfig
      // 
      resources.ApplyResources(buttonSaveConfig, "buttonSaveConfig");
      helpContextProvider1.SetContextId(buttonSaveConfig, HelpContextId.None);
      buttonSaveConfig.Name = "buttonSaveConfig";
      buttonSaveConfig.UseVisualStyleBackColor = true;
      buttonSaveConfig.Click += new System.EventHandler(buttonSaveConfig_Click);
      // 
      // panelDiagram
      // 
      panelDiagram.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      apTableLayoutPanel1.SetColumnSpan(panelDiagram, 3);
      helpContextProvider1.SetContextId(panelDiagram, HelpContextId.None);
      panelDiagram.Controls.Add(timingDiagramRxControl1);
      panelDiagram.Controls.Add(panel2);
      panelDiagram.Controls.Add(toolStrip1);
      resources.ApplyResources(panelDiagram, "panelDiagram");
      panelDiagram.Name = "panelDiagram";
      // 
      // timingDiagramRxControl1
      // 
      resources.ApplyResources(timingDiagramRxControl1, "timingDiagramRxControl1");
      helpContextProvider1.SetContextId(timingDiagramRxControl1, HelpContextId.None);
      timingDiagramRxControl1.Name = "timingDiagramRxControl1";
      timingDiagramRxControl1.ZoomChanged += new System.EventHandler(timingDiagramRxControl1_ZoomChanged);
      // 
      // panel2
      // 
      panel2.BackColor = System.Drawing.SystemColors.ControlDark;
      helpContextProvider1.SetContextId(panel2, HelpContextId.None);
      resources.ApplyResources(panel2, "panel2");
      panel2.Name = "panel2";
      // 
      // toolStrip1
      // 
      helpContextProvider1.SetContextId(toolStrip1, HelpContextId.None);
      resources.ApplyResources(toolStrip1, "toolStrip1");
      toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        toolStripButtonShowLarger,
        toolStripButtonZoomIn,
        toolStripButtonZoomOut});
      toolStrip1.Name = "toolStrip1";
      // 
      // toolStripButtonShowLarger
      // 
      toolStripButtonShowLarger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      toolStripButtonShowLarger.Image = Properties.Resources.undock3;
      resources.ApplyResources(toolStripButtonShowLarger, "toolStripButtonShowLarger");
      toolStripButtonShowLarger.Name = "toolStripButtonShowLarger";
      toolStripButtonShowLarger.Click += new System.EventHandler(toolStripButtonShowLarger_Click);
      // 
      // toolStripButtonZoomIn
      // 
      toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      toolStripButtonZoomIn.Image = Properties.Resources.zoom;
      resources.ApplyResources(toolStripButtonZoomIn, "toolStripButtonZoomIn");
      toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
      toolStripButtonZoomIn.Click += new System.EventHandler(toolStripButtonZoomIn_Click);
      // 
      // toolStripButtonZoomOut
      // 
      toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      toolStripButtonZoomOut.Image = Properties.Resources.unzoom;
      resources.ApplyResources(toolStripButtonZoomOut, "toolStripButtonZoomOut");
      toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
      toolStripButtonZoomOut.Click += new System.EventHandler(toolStripButtonZoomOut_Click);
      // 
      // apTableLayoutPanelBitClock
      // 
      resources.ApplyResources(apTableLayoutPanelBitClock, "apTableLayoutPanelBitClock");
      helpContextProvider1.SetContextId(apTableLayoutPanelBitClock, HelpContextId.None);
      apTableLayoutPanelBitClock.Controls.Add(horizontalDividerLogic, 0, 5);
      apTableLayoutPanelBitClock.Controls.Add(settingComboBoxLogicLevel, 1, 6);
      apTableLayoutPanelBitClock.Controls.Add(labelLogic, 0, 4);
      apTableLayoutPanelBitClock.Controls.Add(labelLogicLevel, 0, 6);
      apTableLayoutPanelBitClock.Controls.Add(settingComboBoxReceiveEdgeSync, 1, 3);
      apTableLayoutPanelBitClock.Controls.Add(labelBitClock, 0, 0);
      apTableLayoutPanelBitClock.Controls.Add(labelBitClkReceiveEdgeSync, 0, 3);
      apTableLayoutPanelBitClock.Controls.Add(horizontalDividerBitClock, 0, 1);
      apTableLayoutPanelBitClock.Controls.Add(settingComboBoxBitClkSendEdgeSync, 1, 2);
      apTableLayoutPanelBitClock.Controls.Add(labelBitClkSendEdgeSync, 0, 2);
      apTableLayoutPanelBitClock.Controls.Add(buttonEnableOutputs, 1, 7);
      apTableLayoutPanelBitClock.Controls.Add(labelOutputs, 0, 7);
      apTableLayoutPanelBitClock.Name = "apTableLayoutPanelBitClock";
      // 
      // horizontalDividerLogic
      // 
      apTableLayoutPanelBitClock.SetColumnSpan(horizontalDividerLogic, 2);
      helpContextProvider1.SetContextId(horizontalDividerLogic, HelpContextId.None);
      resources.ApplyResources(horizontalDividerLogic, "horizontalDividerLogic");
      horizontalDividerLogic.Label = null;
      horizontalDividerLogic.Name = "horizontalDividerLogic";
      horizontalDividerLogic.TabStop = false;
      // 
      // settingComboBoxLogicLevel
      // 
      helpContextProvider1.SetContextId(settingComboBoxLogicLevel, HelpContextId.None);
      settingComboBoxLogicLevel.FormattingEnabled = true;
      settingComboBoxLogicLevel.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxLogicLevel, "settingComboBoxLogicLevel");
      settingComboBoxLogicLevel.Name = "settingComboBoxLogicLevel";
      settingComboBoxLogicLevel.Setting = null;
      settingComboBoxLogicLevel.ShowUpownButtons = false;
      // 
      // labelLogic
      // 
      resources.ApplyResources(labelLogic, "labelLogic");
      apTableLayoutPanelBitClock.SetColumnSpan(labelLogic, 2);
      helpContextProvider1.SetContextId(labelLogic, HelpContextId.None);
      labelLogic.Name = "labelLogic";
      // 
      // labelLogicLevel
      // 
      resources.ApplyResources(labelLogicLevel, "labelLogicLevel");
      helpContextProvider1.SetContextId(labelLogicLevel, HelpContextId.None);
      labelLogicLevel.Name = "labelLogicLevel";
      // 
      // settingComboBoxReceiveEdgeSync
      // 
      helpContextProvider1.SetContextId(settingComboBoxReceiveEdgeSync, HelpContextId.None);
      settingComboBoxReceiveEdgeSync.FormattingEnabled = true;
      settingComboBoxReceiveEdgeSync.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxReceiveEdgeSync, "settingComboBoxReceiveEdgeSync");
      settingComboBoxReceiveEdgeSync.Name = "settingComboBoxReceiveEdgeSync";
      settingComboBoxReceiveEdgeSync.Setting = null;
      settingComboBoxReceiveEdgeSync.ShowUpownButtons = false;
      // 
      // labelBitClock
      // 
      resources.ApplyResources(labelBitClock, "labelBitClock");
      apTableLayoutPanelBitClock.SetColumnSpan(labelBitClock, 2);
      helpContextProvider1.SetContextId(labelBitClock, HelpContextId.None);
      labelBitClock.Name = "labelBitClock";
      // 
      // labelBitClkReceiveEdgeSync
      // 
      resources.ApplyResources(labelBitClkReceiveEdgeSync, "labelBitClkReceiveEdgeSync");
      helpContextProvider1.SetContextId(labelBitClkReceiveEdgeSync, HelpContextId.None);
      labelBitClkReceiveEdgeSync.Name = "labelBitClkReceiveEdgeSync";
      // 
      // horizontalDividerBitClock
      // 
      apTableLayoutPanelBitClock.SetColumnSpan(horizontalDividerBitClock, 2);
      helpContextProvider1.SetContextId(horizontalDividerBitClock, HelpContextId.None);
      resources.ApplyResources(horizontalDividerBitClock, "horizontalDividerBitClock");
      horizontalDividerBitClock.Label = null;
      horizontalDividerBitClock.Name = "horizontalDividerBitClock";
      horizontalDividerBitClock.TabStop = false;
      // 
      // settingComboBoxBitClkSendEdgeSync
      // 
      helpContextProvider1.SetContextId(settingComboBoxBitClkSendEdgeSync, HelpContextId.None);
      settingComboBoxBitClkSendEdgeSync.FormattingEnabled = true;
      settingComboBoxBitClkSendEdgeSync.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxBitClkSendEdgeSync, "settingComboBoxBitClkSendEdgeSync");
      settingComboBoxBitClkSendEdgeSync.Name = "settingComboBoxBitClkSendEdgeSync";
      settingComboBoxBitClkSendEdgeSync.Setting = null;
      settingComboBoxBitClkSendEdgeSync.ShowUpownButtons = false;
      // 
      // labelBitClkSendEdgeSync
      // 
      resources.ApplyResources(labelBitClkSendEdgeSync, "labelBitClkSendEdgeSync");
      helpContextProvider1.SetContextId(labelBitClkSendEdgeSync, HelpContextId.None);
      labelBitClkSendEdgeSync.Name = "labelBitClkSendEdgeSync";
      // 
      // buttonEnableOutputs
      // 
      resources.ApplyResources(buttonEnableOutputs, "buttonEnableOutputs");
      helpContextProvider1.SetContextId(buttonEnableOutputs, HelpContextId.None);
      buttonEnableOutputs.Image = Properties.Resources.toggle_switch_OFF;
      buttonEnableOutputs.Name = "buttonEnableOutputs";
      buttonEnableOutputs.UseVisualStyleBackColor = true;
      buttonEnableOutputs.EnabledChanged += new System.EventHandler(buttonEnableOutputs_EnabledChanged);
      buttonEnableOutputs.Click += new System.EventHandler(buttonEnableOutputs_Click);
      // 
      // labelOutputs
      // 
      resources.ApplyResources(labelOutputs, "labelOutputs");
      helpContextProvider1.SetContextId(labelOutputs, HelpContextId.None);
      labelOutputs.Name = "labelOutputs";
      // 
      // apTableLayoutPanelAudio
      // 
      resources.ApplyResources(apTableLayoutPanelAudio, "apTableLayoutPanelAudio");
      helpContextProvider1.SetContextId(apTableLayoutPanelAudio, HelpContextId.None);
      apTableLayoutPanelAudio.Controls.Add(labelFixedInputRate, 0, 11);
      apTableLayoutPanelAudio.Controls.Add(labelExpectedSampleRate, 0, 10);
      apTableLayoutPanelAudio.Controls.Add(panelFixedRate, 1, 11);
      apTableLayoutPanelAudio.Controls.Add(settingComboBoxSampleRateType, 1, 10);
      apTableLayoutPanelAudio.Controls.Add(flowLayoutPanelFrameClk, 1, 7);
      apTableLayoutPanelAudio.Controls.Add(settingNumericUpDownDigitalInputBitDepth, 1, 9);
      apTableLayoutPanelAudio.Controls.Add(labelDigitalInputBitDepth, 0, 9);
      apTableLayoutPanelAudio.Controls.Add(labelFck, 0, 7);
      apTableLayoutPanelAudio.Controls.Add(flowLayoutPanelChannels, 1, 3);
      apTableLayoutPanelAudio.Controls.Add(settingNumericUpDownSerialInputWordWidth, 1, 8);
      apTableLayoutPanelAudio.Controls.Add(apTableLayoutPanelDataLines, 0, 2);
      apTableLayoutPanelAudio.Controls.Add(labelSerialInputWordWidth, 0, 8);
      apTableLayoutPanelAudio.Controls.Add(labelAudio, 0, 0);
      apTableLayoutPanelAudio.Controls.Add(settingComboBoxJustification, 1, 5);
      apTableLayoutPanelAudio.Controls.Add(label1, 0, 6);
      apTableLayoutPanelAudio.Controls.Add(horizontalDividerAudio, 0, 1);
      apTableLayoutPanelAudio.Controls.Add(labelChannels, 0, 3);
      apTableLayoutPanelAudio.Controls.Add(labelJustification, 0, 5);
      apTableLayoutPanelAudio.Controls.Add(labelFormat, 0, 4);
      apTableLayoutPanelAudio.Controls.Add(settingComboBoxFormat, 1, 4);
      apTableLayoutPanelAudio.Controls.Add(settingComboBoxFckPulseWidth, 1, 6);
      apTableLayoutPanelAudio.Name = "apTableLayoutPanelAudio";
      // 
      // labelFixedInputRate
      // 
      resources.ApplyResources(labelFixedInputRate, "labelFixedInputRate");
      helpContextProvider1.SetContextId(labelFixedInputRate, HelpContextId.None);
      labelFixedInputRate.Name = "labelFixedInputRate";
      // 
      // labelExpectedSampleRate
      // 
      resources.ApplyResources(labelExpectedSampleRate, "labelExpectedSampleRate");
      helpContextProvider1.SetContextId(labelExpectedSampleRate, HelpContextId.None);
      labelExpectedSampleRate.Name = "labelExpectedSampleRate";
      // 
      // panelFixedRate
      // 
      resources.ApplyResources(panelFixedRate, "panelFixedRate");
      helpContextProvider1.SetContextId(panelFixedRate, HelpContextId.None);
      panelFixedRate.Controls.Add(settingComboBoxFixedRate);
      panelFixedRate.Name = "panelFixedRate";
      // 
      // settingComboBoxFixedRate
      // 
      helpContextProvider1.SetContextId(settingComboBoxFixedRate, HelpContextId.None);
      settingComboBoxFixedRate.FormattingEnabled = true;
      settingComboBoxFixedRate.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxFixedRate, "settingComboBoxFixedRate");
      settingComboBoxFixedRate.Name = "settingComboBoxFixedRate";
      settingComboBoxFixedRate.Setting = null;
      settingComboBoxFixedRate.ShowUpownButtons = true;
      // 
      // settingComboBoxSampleRateType
      // 
      helpContextProvider1.SetContextId(settingComboBoxSampleRateType, HelpContextId.None);
      settingComboBoxSampleRateType.FormattingEnabled = true;
      settingComboBoxSampleRateType.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxSampleRateType, "settingComboBoxSampleRateType");
      settingComboBoxSampleRateType.Name = "settingComboBoxSampleRateType";
      settingComboBoxSampleRateType.Setting = null;
      settingComboBoxSampleRateType.ShowUpownButtons = false;
      // 
      // flowLayoutPanelFrameClk
      // 
      resources.ApplyResources(flowLayoutPanelFrameClk, "flowLayoutPanelFrameClk");
      helpContextProvider1.SetContextId(flowLayoutPanelFrameClk, HelpContextId.None);
      flowLayoutPanelFrameClk.Controls.Add(settingCheckBoxInvertFck);
      flowLayoutPanelFrameClk.Controls.Add(settingCheckBoxFckShiftLeft);
      flowLayoutPanelFrameClk.Name = "flowLayoutPanelFrameClk";
      // 
      // settingCheckBoxInvertFck
      // 
      resources.ApplyResources(settingCheckBoxInvertFck, "settingCheckBoxInvertFck");
      helpContextProvider1.SetContextId(settingCheckBoxInvertFck, HelpContextId.None);
      settingCheckBoxInvertFck.Name = "settingCheckBoxInvertFck";
      settingCheckBoxInvertFck.Setting = null;
      settingCheckBoxInvertFck.UseVisualStyleBackColor = true;
      // 
      // settingCheckBoxFckShiftLeft
      // 
      resources.ApplyResources(settingCheckBoxFckShiftLeft, "settingCheckBoxFckShiftLeft");
      helpContextProvider1.SetContextId(settingCheckBoxFckShiftLeft, HelpContextId.None);
      settingCheckBoxFckShiftLeft.Name = "settingCheckBoxFckShiftLeft";
      settingCheckBoxFckShiftLeft.Setting = null;
      settingCheckBoxFckShiftLeft.UseVisualStyleBackColor = true;
      // 
      // settingNumericUpDownDigitalInputBitDepth
      // 
      helpContextProvider1.SetContextId(settingNumericUpDownDigitalInputBitDepth, HelpContextId.None);
      settingNumericUpDownDigitalInputBitDepth.HideTextWhenDisabled = false;
      resources.ApplyResources(settingNumericUpDownDigitalInputBitDepth, "settingNumericUpDownDigitalInputBitDepth");
      settingNumericUpDownDigitalInputBitDepth.Name = "settingNumericUpDownDigitalInputBitDepth";
      // 
      // labelDigitalInputBitDepth
      // 
      resources.ApplyResources(labelDigitalInputBitDepth, "labelDigitalInputBitDepth");
      helpContextProvider1.SetContextId(labelDigitalInputBitDepth, HelpContextId.None);
      labelDigitalInputBitDepth.Name = "labelDigitalInputBitDepth";
      // 
      // labelFck
      // 
      resources.ApplyResources(labelFck, "labelFck");
      helpContextProvider1.SetContextId(labelFck, HelpContextId.None);
      labelFck.Name = "labelFck";
      // 
      // flowLayoutPanelChannels
      // 
      resources.ApplyResources(flowLayoutPanelChannels, "flowLayoutPanelChannels");
      helpContextProvider1.SetContextId(flowLayoutPanelChannels, HelpContextId.None);
      flowLayoutPanelChannels.Controls.Add(settingComboBoxChannels);
      flowLayoutPanelChannels.Controls.Add(settingCheckBoxMsbFirst);
      flowLayoutPanelChannels.Name = "flowLayoutPanelChannels";
      // 
      // settingComboBoxChannels
      // 
      helpContextProvider1.SetContextId(settingComboBoxChannels, HelpContextId.None);
      settingComboBoxChannels.FormattingEnabled = true;
      settingComboBoxChannels.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxChannels, "settingComboBoxChannels");
      settingComboBoxChannels.Name = "settingComboBoxChannels";
      settingComboBoxChannels.Setting = null;
      settingComboBoxChannels.ShowUpownButtons = false;
      // 
      // settingCheckBoxMsbFirst
      // 
      resources.ApplyResources(settingCheckBoxMsbFirst, "settingCheckBoxMsbFirst");
      helpContextProvider1.SetContextId(settingCheckBoxMsbFirst, HelpContextId.None);
      settingCheckBoxMsbFirst.Name = "settingCheckBoxMsbFirst";
      settingCheckBoxMsbFirst.Setting = null;
      settingCheckBoxMsbFirst.UseVisualStyleBackColor = true;
      // 
      // settingNumericUpDownSerialInputWordWidth
      // 
      helpContextProvider1.SetContextId(settingNumericUpDownSerialInputWordWidth, HelpContextId.None);
      settingNumericUpDownSerialInputWordWidth.HideTextWhenDisabled = false;
      resources.ApplyResources(settingNumericUpDownSerialInputWordWidth, "settingNumericUpDownSerialInputWordWidth");
      settingNumericUpDownSerialInputWordWidth.Maximum = new decimal(new int[] {
        1152,
        0,
        0,
        0});
      settingNumericUpDownSerialInputWordWidth.Name = "settingNumericUpDownSerialInputWordWidth";
      // 
      // apTableLayoutPanelDataLines
      // 
      resources.ApplyResources(apTableLayoutPanelDataLines, "apTableLayoutPanelDataLines");
      apTableLayoutPanelAudio.SetColumnSpan(apTableLayoutPanelDataLines, 2);
      helpContextProvider1.SetContextId(apTableLayoutPanelDataLines, HelpContextId.None);
      apTableLayoutPanelDataLines.Controls.Add(radioButtonMultipleDataLines, 0, 2);
      apTableLayoutPanelDataLines.Controls.Add(radioButtonSingleDataLine, 0, 0);
      apTableLayoutPanelDataLines.Controls.Add(panelSingleDataLineCheckboxes, 0, 1);
      apTableLayoutPanelDataLines.Name = "apTableLayoutPanelDataLines";
      // 
      // radioButtonMultipleDataLines
      // 
      resources.ApplyResources(radioButtonMultipleDataLines, "radioButtonMultipleDataLines");
      helpContextProvider1.SetContextId(radioButtonMultipleDataLines, HelpContextId.None);
      radioButtonMultipleDataLines.Name = "radioButtonMultipleDataLines";
      radioButtonMultipleDataLines.TabStop = true;
      radioButtonMultipleDataLines.UseVisualStyleBackColor = true;
      radioButtonMultipleDataLines.CheckedChanged += new System.EventHandler(radioButtonSingleDataLine_CheckedChanged);
      // 
      // radioButtonSingleDataLine
      // 
      resources.ApplyResources(radioButtonSingleDataLine, "radioButtonSingleDataLine");
      helpContextProvider1.SetContextId(radioButtonSingleDataLine, HelpContextId.None);
      radioButtonSingleDataLine.Name = "radioButtonSingleDataLine";
      radioButtonSingleDataLine.TabStop = true;
      radioButtonSingleDataLine.UseVisualStyleBackColor = true;
      radioButtonSingleDataLine.CheckedChanged += new System.EventHandler(radioButtonSingleDataLine_CheckedChanged);
      // 
      // panelSingleDataLineCheckboxes
      // 
      resources.ApplyResources(panelSingleDataLineCheckboxes, "panelSingleDataLineCheckboxes");
      helpContextProvider1.SetContextId(panelSingleDataLineCheckboxes, HelpContextId.None);
      panelSingleDataLineCheckboxes.Controls.Add(chOnOffCheckbox4);
      panelSingleDataLineCheckboxes.Controls.Add(chOnOffCheckbox1);
      panelSingleDataLineCheckboxes.Controls.Add(chOnOffCheckbox3);
      panelSingleDataLineCheckboxes.Controls.Add(chOnOffCheckbox2);
      panelSingleDataLineCheckboxes.Name = "panelSingleDataLineCheckboxes";
      // 
      // chOnOffCheckbox4
      // 
      resources.ApplyResources(chOnOffCheckbox4, "chOnOffCheckbox4");
      chOnOffCheckbox4.Channel = 3;
      helpContextProvider1.SetContextId(chOnOffCheckbox4, HelpContextId.None);
      chOnOffCheckbox4.ImageChecked = Properties.Resources.DSIO_LN4_on;
      chOnOffCheckbox4.ImageUnchecked = Properties.Resources.DSIO_LN4_NA;
      chOnOffCheckbox4.Name = "chOnOffCheckbox4";
      chOnOffCheckbox4.Setting = null;
      chOnOffCheckbox4.UseVisualStyleBackColor = true;
      chOnOffCheckbox4.CheckedChanged += new System.EventHandler(ChOnOffCheckbox_CheckedChanged);
      chOnOffCheckbox4.Click += new System.EventHandler(ChOnOffCheckbox_Click);
      // 
      // chOnOffCheckbox1
      // 
      resources.ApplyResources(chOnOffCheckbox1, "chOnOffCheckbox1");
      chOnOffCheckbox1.Channel = 0;
      chOnOffCheckbox1.Checked = true;
      chOnOffCheckbox1.CheckState = System.Windows.Forms.CheckState.Checked;
      helpContextProvider1.SetContextId(chOnOffCheckbox1, HelpContextId.None);
      chOnOffCheckbox1.ImageChecked = Properties.Resources.DSIO_LN1_on;
      chOnOffCheckbox1.ImageUnchecked = Properties.Resources.DSIO_LN1_NA;
      chOnOffCheckbox1.Name = "chOnOffCheckbox1";
      chOnOffCheckbox1.Setting = null;
      chOnOffCheckbox1.UseVisualStyleBackColor = true;
      chOnOffCheckbox1.CheckedChanged += new System.EventHandler(ChOnOffCheckbox_CheckedChanged);
      chOnOffCheckbox1.Click += new System.EventHandler(ChOnOffCheckbox_Click);
      // 
      // chOnOffCheckbox3
      // 
      resources.ApplyResources(chOnOffCheckbox3, "chOnOffCheckbox3");
      chOnOffCheckbox3.Channel = 2;
      helpContextProvider1.SetContextId(chOnOffCheckbox3, HelpContextId.None);
      chOnOffCheckbox3.ImageChecked = Properties.Resources.DSIO_LN3_on;
      chOnOffCheckbox3.ImageUnchecked = Properties.Resources.DSIO_LN3_NA;
      chOnOffCheckbox3.Name = "chOnOffCheckbox3";
      chOnOffCheckbox3.Setting = null;
      chOnOffCheckbox3.UseVisualStyleBackColor = true;
      chOnOffCheckbox3.CheckedChanged += new System.EventHandler(ChOnOffCheckbox_CheckedChanged);
      chOnOffCheckbox3.Click += new System.EventHandler(ChOnOffCheckbox_Click);
      // 
      // chOnOffCheckbox2
      // 
      resources.ApplyResources(chOnOffCheckbox2, "chOnOffCheckbox2");
      chOnOffCheckbox2.Channel = 1;
      helpContextProvider1.SetContextId(chOnOffCheckbox2, HelpContextId.None);
      chOnOffCheckbox2.ImageChecked = Properties.Resources.DSIO_LN2_on;
      chOnOffCheckbox2.ImageUnchecked = Properties.Resources.DSIO_LN2_NA;
      chOnOffCheckbox2.Name = "chOnOffCheckbox2";
      chOnOffCheckbox2.Setting = null;
      chOnOffCheckbox2.UseVisualStyleBackColor = true;
      chOnOffCheckbox2.CheckedChanged += new System.EventHandler(ChOnOffCheckbox_CheckedChanged);
      chOnOffCheckbox2.Click += new System.EventHandler(ChOnOffCheckbox_Click);
      // 
      // labelSerialInputWordWidth
      // 
      resources.ApplyResources(labelSerialInputWordWidth, "labelSerialInputWordWidth");
      helpContextProvider1.SetContextId(labelSerialInputWordWidth, HelpContextId.None);
      labelSerialInputWordWidth.Name = "labelSerialInputWordWidth";
      // 
      // labelAudio
      // 
      resources.ApplyResources(labelAudio, "labelAudio");
      helpContextProvider1.SetContextId(labelAudio, HelpContextId.None);
      labelAudio.Name = "labelAudio";
      // 
      // settingComboBoxJustification
      // 
      helpContextProvider1.SetContextId(settingComboBoxJustification, HelpContextId.None);
      settingComboBoxJustification.FormattingEnabled = true;
      settingComboBoxJustification.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxJustification, "settingComboBoxJustification");
      settingComboBoxJustification.Name = "settingComboBoxJustification";
      settingComboBoxJustification.Setting = null;
      settingComboBoxJustification.ShowUpownButtons = false;
      // 
      // label1
      // 
      resources.ApplyResources(label1, "label1");
      helpContextProvider1.SetContextId(label1, HelpContextId.None);
      label1.Name = "label1";
      // 
      // horizontalDividerAudio
      // 
      apTableLayoutPanelAudio.SetColumnSpan(horizontalDividerAudio, 2);
      helpContextProvider1.SetContextId(horizontalDividerAudio, HelpContextId.None);
      resources.ApplyResources(horizontalDividerAudio, "horizontalDividerAudio");
      horizontalDividerAudio.Label = null;
      horizontalDividerAudio.Name = "horizontalDividerAudio";
      horizontalDividerAudio.TabStop = false;
      // 
      // labelChannels
      // 
      resources.ApplyResources(labelChannels, "labelChannels");
      helpContextProvider1.SetContextId(labelChannels, HelpContextId.None);
      labelChannels.Name = "labelChannels";
      // 
      // labelJustification
      // 
      resources.ApplyResources(labelJustification, "labelJustification");
      helpContextProvider1.SetContextId(labelJustification, HelpContextId.None);
      labelJustification.Name = "labelJustification";
      // 
      // labelFormat
      // 
      resources.ApplyResources(labelFormat, "labelFormat");
      helpContextProvider1.SetContextId(labelFormat, HelpContextId.None);
      labelFormat.Name = "labelFormat";
      // 
      // settingComboBoxFormat
      // 
      helpContextProvider1.SetContextId(settingComboBoxFormat, HelpContextId.None);
      settingComboBoxFormat.FormattingEnabled = true;
      settingComboBoxFormat.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxFormat, "settingComboBoxFormat");
      settingComboBoxFormat.Name = "settingComboBoxFormat";
      settingComboBoxFormat.Setting = null;
      settingComboBoxFormat.ShowUpownButtons = false;
      // 
      // settingComboBoxFckPulseWidth
      // 
      helpContextProvider1.SetContextId(settingComboBoxFckPulseWidth, HelpContextId.None);
      settingComboBoxFckPulseWidth.FormattingEnabled = true;
      settingComboBoxFckPulseWidth.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxFckPulseWidth, "settingComboBoxFckPulseWidth");
      settingComboBoxFckPulseWidth.Name = "settingComboBoxFckPulseWidth";
      settingComboBoxFckPulseWidth.Setting = null;
      settingComboBoxFckPulseWidth.ShowUpownButtons = false;
      // 
      // apTableLayoutPanelMasterClock
      // 
      resources.ApplyResources(apTableLayoutPanelMasterClock, "apTableLayoutPanelMasterClock");
      helpContextProvider1.SetContextId(apTableLayoutPanelMasterClock, HelpContextId.None);
      apTableLayoutPanelMasterClock.Controls.Add(settingTextBoxMultiplier, 1, 10);
      apTableLayoutPanelMasterClock.Controls.Add(labelSerialInputMultiplier, 0, 10);
      apTableLayoutPanelMasterClock.Controls.Add(panelFrameClk, 1, 8);
      apTableLayoutPanelMasterClock.Controls.Add(flowLayoutPanelMclk, 1, 6);
      apTableLayoutPanelMasterClock.Controls.Add(labelMckOn, 0, 6);
      apTableLayoutPanelMasterClock.Controls.Add(labelClocks, 0, 0);
      apTableLayoutPanelMasterClock.Controls.Add(labelSerialInputSampleRate, 0, 8);
      apTableLayoutPanelMasterClock.Controls.Add(settingComboBoxClockDirection, 1, 7);
      apTableLayoutPanelMasterClock.Controls.Add(horizontalDividerClocks, 0, 1);
      apTableLayoutPanelMasterClock.Controls.Add(labelNoMckSettings, 0, 2);
      apTableLayoutPanelMasterClock.Controls.Add(labelClockDirection, 0, 7);
      apTableLayoutPanelMasterClock.Controls.Add(labelDirection, 0, 3);
      apTableLayoutPanelMasterClock.Controls.Add(settingComboBoxDirection, 1, 3);
      apTableLayoutPanelMasterClock.Controls.Add(labelMckRate, 0, 4);
      apTableLayoutPanelMasterClock.Controls.Add(settingComboBoxMckRate, 1, 4);
      apTableLayoutPanelMasterClock.Controls.Add(readingTextBoxMasterClockRate, 1, 5);
      apTableLayoutPanelMasterClock.Controls.Add(readingTextBoxFrameClkRate, 1, 9);
      apTableLayoutPanelMasterClock.Controls.Add(readingTextBoxMultiplier, 1, 11);
      apTableLayoutPanelMasterClock.Name = "apTableLayoutPanelMasterClock";
      // 
      // settingTextBoxMultiplier
      // 
      helpContextProvider1.SetContextId(settingTextBoxMultiplier, HelpContextId.None);
      settingTextBoxMultiplier.HideTextWhenDisabled = false;
      resources.ApplyResources(settingTextBoxMultiplier, "settingTextBoxMultiplier");
      settingTextBoxMultiplier.Name = "settingTextBoxMultiplier";
      settingTextBoxMultiplier.Setting = null;
      settingTextBoxMultiplier.UseDefaultWindowEditingRules = false;
      settingTextBoxMultiplier.VisibleChanged += new System.EventHandler(MasterClockControls_VisibleChanged);
      // 
      // labelSerialInputMultiplier
      // 
      resources.ApplyResources(labelSerialInputMultiplier, "labelSerialInputMultiplier");
      helpContextProvider1.SetContextId(labelSerialInputMultiplier, HelpContextId.None);
      labelSerialInputMultiplier.Name = "labelSerialInputMultiplier";
      apTableLayoutPanelMasterClock.SetRowSpan(labelSerialInputMultiplier, 2);
      labelSerialInputMultiplier.VisibleChanged += new System.EventHandler(MasterClockControls_VisibleChanged);
      // 
      // panelFrameClk
      // 
      resources.ApplyResources(panelFrameClk, "panelFrameClk");
      helpContextProvider1.SetContextId(panelFrameClk, HelpContextId.None);
      panelFrameClk.Controls.Add(settingComboBoxSampleRate);
      panelFrameClk.Name = "panelFrameClk";
      // 
      // settingComboBoxSampleRate
      // 
      helpContextProvider1.SetContextId(settingComboBoxSampleRate, HelpContextId.None);
      settingComboBoxSampleRate.FormattingEnabled = true;
      settingComboBoxSampleRate.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxSampleRate, "settingComboBoxSampleRate");
      settingComboBoxSampleRate.Name = "settingComboBoxSampleRate";
      settingComboBoxSampleRate.Setting = null;
      settingComboBoxSampleRate.ShowUpownButtons = true;
      settingComboBoxSampleRate.VisibleChanged += new System.EventHandler(MasterClockControls_VisibleChanged);
      // 
      // flowLayoutPanelMclk
      // 
      resources.ApplyResources(flowLayoutPanelMclk, "flowLayoutPanelMclk");
      helpContextProvider1.SetContextId(flowLayoutPanelMclk, HelpContextId.None);
      flowLayoutPanelMclk.Controls.Add(checkBoxMckOn);
      flowLayoutPanelMclk.Controls.Add(settingCheckBoxInvertMck);
      flowLayoutPanelMclk.Name = "flowLayoutPanelMclk";
      // 
      // checkBoxMckOn
      // 
      resources.ApplyResources(checkBoxMckOn, "checkBoxMckOn");
      helpContextProvider1.SetContextId(checkBoxMckOn, HelpContextId.None);
      checkBoxMckOn.Name = "checkBoxMckOn";
      checkBoxMckOn.UseVisualStyleBackColor = true;
      checkBoxMckOn.CheckedChanged += new System.EventHandler(checkBoxMckOn_CheckedChanged);
      // 
      // settingCheckBoxInvertMck
      // 
      resources.ApplyResources(settingCheckBoxInvertMck, "settingCheckBoxInvertMck");
      helpContextProvider1.SetContextId(settingCheckBoxInvertMck, HelpContextId.None);
      settingCheckBoxInvertMck.Name = "settingCheckBoxInvertMck";
      settingCheckBoxInvertMck.Setting = null;
      settingCheckBoxInvertMck.UseVisualStyleBackColor = true;
      settingCheckBoxInvertMck.VisibleChanged += new System.EventHandler(MasterClockControls_VisibleChanged);
      // 
      // labelMckOn
      // 
      resources.ApplyResources(labelMckOn, "labelMckOn");
      helpContextProvider1.SetContextId(labelMckOn, HelpContextId.None);
      labelMckOn.Name = "labelMckOn";
      // 
      // labelClocks
      // 
      resources.ApplyResources(labelClocks, "labelClocks");
      helpContextProvider1.SetContextId(labelClocks, HelpContextId.None);
      labelClocks.Name = "labelClocks";
      // 
      // labelSerialInputSampleRate
      // 
      resources.ApplyResources(labelSerialInputSampleRate, "labelSerialInputSampleRate");
      helpContextProvider1.SetContextId(labelSerialInputSampleRate, HelpContextId.None);
      labelSerialInputSampleRate.Name = "labelSerialInputSampleRate";
      apTableLayoutPanelMasterClock.SetRowSpan(labelSerialInputSampleRate, 2);
      labelSerialInputSampleRate.VisibleChanged += new System.EventHandler(MasterClockControls_VisibleChanged);
      // 
      // settingComboBoxClockDirection
      // 
      helpContextProvider1.SetContextId(settingComboBoxClockDirection, HelpContextId.None);
      settingComboBoxClockDirection.FormattingEnabled = true;
      settingComboBoxClockDirection.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxClockDirection, "settingComboBoxClockDirection");
      settingComboBoxClockDirection.Name = "settingComboBoxClockDirection";
      settingComboBoxClockDirection.Setting = null;
      settingComboBoxClockDirection.ShowUpownButtons = false;
      // 
      // horizontalDividerClocks
      // 
      apTableLayoutPanelMasterClock.SetColumnSpan(horizontalDividerClocks, 2);
      helpContextProvider1.SetContextId(horizontalDividerClocks, HelpContextId.None);
      resources.ApplyResources(horizontalDividerClocks, "horizontalDividerClocks");
      horizontalDividerClocks.Label = null;
      horizontalDividerClocks.Name = "horizontalDividerClocks";
      horizontalDividerClocks.TabStop = false;
      // 
      // labelNoMckSettings
      // 
      resources.ApplyResources(labelNoMckSettings, "labelNoMckSettings");
      apTableLayoutPanelMasterClock.SetColumnSpan(labelNoMckSettings, 2);
      helpContextProvider1.SetContextId(labelNoMckSettings, HelpContextId.None);
      labelNoMckSettings.ForeColor = System.Drawing.SystemColors.GrayText;
      labelNoMckSettings.Name = "labelNoMckSettings";
      // 
      // labelClockDirection
      // 
      resources.ApplyResources(labelClockDirection, "labelClockDirection");
      helpContextProvider1.SetContextId(labelClockDirection, HelpContextId.None);
      labelClockDirection.Name = "labelClockDirection";
      labelClockDirection.UseMnemonic = false;
      // 
      // labelDirection
      // 
      resources.ApplyResources(labelDirection, "labelDirection");
      helpContextProvider1.SetContextId(labelDirection, HelpContextId.None);
      labelDirection.Name = "labelDirection";
      // 
      // settingComboBoxDirection
      // 
      helpContextProvider1.SetContextId(settingComboBoxDirection, HelpContextId.None);
      settingComboBoxDirection.FormattingEnabled = true;
      settingComboBoxDirection.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxDirection, "settingComboBoxDirection");
      settingComboBoxDirection.Name = "settingComboBoxDirection";
      settingComboBoxDirection.Setting = null;
      settingComboBoxDirection.ShowUpownButtons = false;
      // 
      // labelMckRate
      // 
      resources.ApplyResources(labelMckRate, "labelMckRate");
      helpContextProvider1.SetContextId(labelMckRate, HelpContextId.None);
      labelMckRate.Name = "labelMckRate";
      apTableLayoutPanelMasterClock.SetRowSpan(labelMckRate, 2);
      labelMckRate.VisibleChanged += new System.EventHandler(MasterClockControls_VisibleChanged);
      // 
      // settingComboBoxMckRate
      // 
      helpContextProvider1.SetContextId(settingComboBoxMckRate, HelpContextId.None);
      settingComboBoxMckRate.FormattingEnabled = true;
      settingComboBoxMckRate.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxMckRate, "settingComboBoxMckRate");
      settingComboBoxMckRate.Name = "settingComboBoxMckRate";
      settingComboBoxMckRate.Setting = null;
      settingComboBoxMckRate.ShowUpownButtons = false;
      // 
      // readingTextBoxMasterClockRate
      // 
      readingTextBoxMasterClockRate.BackColor = System.Drawing.Color.Black;
      helpContextProvider1.SetContextId(readingTextBoxMasterClockRate, HelpContextId.None);
      readingTextBoxMasterClockRate.ForeColor = System.Drawing.Color.Lime;
      resources.ApplyResources(readingTextBoxMasterClockRate, "readingTextBoxMasterClockRate");
      readingTextBoxMasterClockRate.Name = "readingTextBoxMasterClockRate";
      readingTextBoxMasterClockRate.ReadOnly = true;
      readingTextBoxMasterClockRate.ShowDisabled = false;
      // 
      // readingTextBoxFrameClkRate
      // 
      readingTextBoxFrameClkRate.BackColor = System.Drawing.Color.Black;
      helpContextProvider1.SetContextId(readingTextBoxFrameClkRate, HelpContextId.None);
      readingTextBoxFrameClkRate.ForeColor = System.Drawing.Color.Lime;
      resources.ApplyResources(readingTextBoxFrameClkRate, "readingTextBoxFrameClkRate");
      readingTextBoxFrameClkRate.Name = "readingTextBoxFrameClkRate";
      readingTextBoxFrameClkRate.ReadOnly = true;
      readingTextBoxFrameClkRate.ShowDisabled = false;
      // 
      // readingTextBoxMultiplier
      // 
      readingTextBoxMultiplier.BackColor = System.Drawing.Color.Black;
      helpContextProvider1.SetContextId(readingTextBoxMultiplier, HelpContextId.None);
      readingTextBoxMultiplier.ForeColor = System.Drawing.Color.Lime;
      resources.ApplyResources(readingTextBoxMultiplier, "readingTextBoxMultiplier");
      readingTextBoxMultiplier.Name = "readingTextBoxMultiplier";
      readingTextBoxMultiplier.ReadOnly = true;
      readingTextBoxMultiplier.ShowDisabled = false;
      // 
      // AdvancedSignalPathSetupSerialInput
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      helpContextProvider1.SetContextId(this, HelpContextId.AdvancedSignalPathSetupSerialInput);
      this.Controls.Add(apTableLayoutPanel1);
      this.Name = "AdvancedSignalPathSetupSerialInput";
      ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
      apTableLayoutPanel1.ResumeLayout(false);
      apTableLayoutPanel1.PerformLayout();
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      panelDiagram.ResumeLayout(false);
      panelDiagram.PerformLayout();
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      apTableLayoutPanelBitClock.ResumeLayout(false);
      apTableLayoutPanelBitClock.PerformLayout();
      apTableLayoutPanelAudio.ResumeLayout(false);
      apTableLayoutPanelAudio.PerformLayout();
      panelFixedRate.ResumeLayout(false);
      flowLayoutPanelFrameClk.ResumeLayout(false);
      flowLayoutPanelFrameClk.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)settingNumericUpDownDigitalInputBitDepth).EndInit();
      flowLayoutPanelChannels.ResumeLayout(false);
      flowLayoutPanelChannels.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)settingNumericUpDownSerialInputWordWidth).EndInit();
      apTableLayoutPanelDataLines.ResumeLayout(false);
      apTableLayoutPanelDataLines.PerformLayout();
      panelSingleDataLineCheckboxes.ResumeLayout(false);
      apTableLayoutPanelMasterClock.ResumeLayout(false);
      apTableLayoutPanelMasterClock.PerformLayout();
      panelFrameClk.ResumeLayout(false);
      flowLayoutPanelMclk.ResumeLayout(false);
      flowLayoutPanelMclk.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
