/*
 * The dialog edits one CEC send-message sequence step. The constructor loads the step's name, send
 * source, target, message type, message ID and message bytes into controls. GetChanges compares
 * each control with the step and builds one ScalarChange per differing field. The OK handler
 * commits that list as a batch, and OnFormClosing uses the same list on cancel to decide whether
 * to ask before discarding. The send-from list is filtered by CoronaKind.ValidateCecSendFrom
 * against the setup context's connectors and the hardware info, and it is filtered again and
 * pruned on each selection change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.Properties;
using DalleVex.Om.SbServices;
using DalleVex.FenmeVio.State.Facade;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using CoronaKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.CoronaKind;
using SendCecMessageStepKind = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SendCecMessageStepKind;
using SignalPathSetupContext = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    /// <summary>
    /// The form edits the step object it is given and commits changes through OmManager. It returns
    /// no values to the caller.
    /// </summary>
    internal class SendCecPingStepDialog : Form
    {
        /// <summary>
        /// This is the step under edit. Its current values are the baseline for every comparison in
        /// GetChanges, and each ScalarChange targets one of its properties.
        /// </summary>
        private readonly SendCecMessageStepKind _step;
        /// <summary>
        /// The setup context supplies the output connector and the active video inputs that decide
        /// which send-from options are valid. It is read again on every selection change rather
        /// than cached.
        /// </summary>
        private readonly SignalPathSetupContext _setupContext;
        /// <summary>
        /// This string is the backing store for _messageBytesSetting. GetChanges parses this
        /// string, so the bytes text box affects the result only through the setting's setter.
        /// </summary>
        private string _messageBytesStr;
        private DisconnectedHexStringSetting _messageBytesSetting;
        /// <summary>
        /// This holds the step's saved send-from value, which stays in the list even when invalid.
        /// The selection handler sets it to null once the user picks something else. A null never
        /// equals an enum value, so the saved option can be pruned after that.
        /// </summary>
        private CecMessageSendFrom? initialSendFrom;
        private System.ComponentModel.IContainer components;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Label labelItemName;
        public System.Windows.Forms.TextBox textBoxStepName;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelPingType;
        private System.Windows.Forms.Label labelPingAddress;
        private System.Windows.Forms.ComboBox comboBoxTargetAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMessage;
        private System.Windows.Forms.ComboBox comboBoxMessageType;
        private System.Windows.Forms.Label labelMessageId;
        private DalleVex.Components.SettingTextBox settingTextBoxMessageId;
        private System.Windows.Forms.Label labelMessageBytes;
        private DalleVex.Components.SettingTextBox settingTextBoxMessageBytes;
        private System.Windows.Forms.ComboBox comboBoxSendFrom;
        /// <summary>
        /// The error provider shows the send-from validation message beside comboBoxSendFrom. An
        /// empty string clears the icon.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;

        public SendCecPingStepDialog(SendCecMessageStepKind step,
            SignalPathSetupContext setupContext)
        {
            // InitializeComponent must run first because every following line uses controls it
            // creates. It also attaches the SelectedIndexChanged handlers that later react to the
            // selections made here.
            InitializeComponent();
            // The error icon is placed on the send-from combo box before the constructor may set
            // an error on it.
            this.errorProvider1.Icon = Common.Controls.StaticResources.Warning;
            this.errorProvider1.SetIconAlignment(this.comboBoxSendFrom, ErrorIconAlignment.MiddleRight);
            this._step = step;
            this._setupContext = setupContext;
            textBoxStepName.Text = step.Name.Value;
            // The saved value is captured before any selection change can clear initialSendFrom.
            this.initialSendFrom = step.SendFrom.Value;

            // The connector and input states are read once for the initial fill.
            // comboBoxSendFrom_SelectedIndexChanged reads the same three values again when it
            // revalidates.
            OutputConnectorType outputConnectorType = setupContext.OutputConnector.Value;
            bool unbalancedVideoInputOn = setupContext.IsInputActive(InputConnectorType.VideoUnbalanced);
            bool optDigitalVideoInputOn = setupContext.IsInputActive(InputConnectorType.VideoOptDigital);

            CecMessageSendFrom currentSendFrom = step.SendFrom.Value;
            Dictionary<CecMessageSendFrom, int> indexes = new Dictionary<CecMessageSendFrom, int>();
            foreach (CecMessageSendFrom value in Enum.GetValues(typeof(CecMessageSendFrom)))
            {
                // With validExceptions false, a value is offered only when validation returns it
                // unchanged. Any substituted return value means it does not fit the current
                // connectors and hardware, so the value is left out.
                bool include = currentSendFrom == value
                    || value == CoronaKind.ValidateCecSendFrom(value, validExceptions: false, outputConnectorType, unbalancedVideoInputOn, optDigitalVideoInputOn, OmManager.Instance.HardwareInfo);
                // Items.Add returns the new item's position, so indexes maps each enum value to
                // its row in the list, or -1 when the value is left out. The current value is
                // always added, even when it fails validation, so the saved setting can still be
                // shown.
                int comboBoxIndex = include
                    ? comboBoxSendFrom.Items.Add(ResourceService.GetString(value))
                    : -1;
                // The current value is always added, so indexes[currentSendFrom] is never -1 and
                // the selection below always lands on a real row.
                indexes[value] = comboBoxIndex;
            }

            // Select the current index. If necessary, validate selection to display associated error.
            this.comboBoxSendFrom.SelectedIndex = indexes[currentSendFrom];
            try
            {
                // This call runs with validExceptions true so that an invalid current value
                // throws, and the message is shown beside the combo box. The earlier loop used
                // false and compared the returned value with the input instead.
                CoronaKind.ValidateCecSendFrom(currentSendFrom, validExceptions: true, outputConnectorType, unbalancedVideoInputOn, optDigitalVideoInputOn, OmManager.Instance.HardwareInfo);
            }
            catch (APException exception)
            {
                // The message comes from the validation exception and stays on the combo box until
                // a later selection passes validation.
                this.errorProvider1.SetError(this.comboBoxSendFrom, exception.Message);
                // OK stays disabled while the saved send-from is invalid. Only
                // comboBoxSendFrom_SelectedIndexChanged turns it back on.
                buttonOK.Enabled = false;
            }

            // The current target's display text is passed in. GetChanges later treats the row
            // index as the CecDeviceType value, so the rows must line up with the enum.
            Utility.LoadComboBox<CecDeviceType>(comboBoxTargetAddress, null, ResourceService.GetString(step.Target.Value));
            // The message type is loaded the same way. Its SelectedIndexChanged handler then shows
            // or hides the message ID and bytes fields.
            Utility.LoadComboBox<CecMessageSendType>(comboBoxMessageType, null, ResourceService.GetString(step.MessageType.Value));
            // "X2" gives at least two uppercase hex digits, for example 10 becomes "0A".
            // GetChanges reads it back with NumberStyles.HexNumber, which accepts that form.
            settingTextBoxMessageId.Text = step.MessageId.Value.ToString("X2");
            byte[] messageBytes = step.MessageBytes.Value;

            // The current bytes are turned into hex text for editing; an empty array gives empty
            // text.
            this._messageBytesStr = CoreUtils.ByteArrayToHexString(messageBytes, 0, messageBytes.Length, false);
            // The setting reads and writes _messageBytesStr, and the always-true delegate keeps it
            // enabled. GetChanges parses that string rather than the text box.
            this._messageBytesSetting = new DisconnectedHexStringSetting(
                () => _messageBytesStr,
                (s) => _messageBytesStr = s,
                () => true,
                APError.CecMessageBytesOutOfRange);
            // Binding the setting to the text box is what routes typed text into _messageBytesStr.
            settingTextBoxMessageBytes.Setting = this._messageBytesSetting;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // base.OnLoad runs first, then the saved window preferences are applied under the
            // form's Name, which InitializeComponent sets.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The window preferences are saved under this.Name, the same key OnLoad restores from.
            WindowUtilities.SaveWindowPreferences(this, this.Name);
            // Preferences are saved before the base call raises FormClosed to other listeners.
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Gets the enum value corresponding to the value in <see cref="comboBoxSendFrom"/>.
        /// </summary>
        private CecMessageSendFrom GetSelectedSendFrom()
        {
            // In a DropDownList combo box, Text is the selected row's text, or empty when nothing
            // is selected. Each enum value's resource string is tried in turn against it.
            foreach (CecMessageSendFrom value in Enum.GetValues(typeof(CecMessageSendFrom)))
            {
                // The row is matched by its localized display text, so two enum values that share
                // a resource string cannot be told apart.
                if (String.Compare(comboBoxSendFrom.Text, ResourceService.GetString(value),
                    StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    return value;
                }
            }
            // If no row text matches, the step's saved value is returned, so GetChanges sees no
            // change for this field.
            return _step.SendFrom.Value;
        }

        /// <summary>
        /// The method returns one change per field that differs from the step, and an empty list
        /// when nothing was edited. With doHexValidation true, a bad message ID throws APException
        /// before anything is returned. The bytes parse can throw APException in either mode.
        /// </summary>
        private List<StatebaseChange> GetChanges(bool doHexValidation)
        {
            List<StatebaseChange> changes = new List<StatebaseChange>();
            // The comparison is culture-aware but case-sensitive, so renaming "ping" to "Ping"
            // counts as a change.
            if (String.Compare(this.textBoxStepName.Text, _step.Name.Value, StringComparison.CurrentCulture) != 0)
            {
                changes.Add(new ScalarChange(this._step.Name, textBoxStepName.Text));
            }

            CecMessageSendFrom sendFromNow = GetSelectedSendFrom();
            // A send-from that failed validation can still be returned here. The OK button's
            // enabled state is what keeps it from being committed.
            if (this._step.SendFrom.Value != sendFromNow)
            {
                changes.Add(new ScalarChange(this._step.SendFrom, sendFromNow));
            }

            // This comparison relies on the combo box rows being in enum order, so that
            // SelectedIndex casts straight to CecDeviceType. Changing the order or filtering the
            // rows passed to LoadComboBox would break the mapping.
            if (this.comboBoxTargetAddress.SelectedIndex != (int)this._step.Target.Value)
            {
                changes.Add(new ScalarChange(this._step.Target, (CecDeviceType)this.comboBoxTargetAddress.SelectedIndex));
            }

            if (this.comboBoxMessageType.SelectedIndex != (int)this._step.MessageType.Value)
            {
                changes.Add(new ScalarChange(this._step.MessageType, (CecMessageSendType)this.comboBoxMessageType.SelectedIndex));
            }

            int cMessageId;
            // When parsing fails or the value is above 255, cMessageId is left as the out value (0
            // on parse failure, or the large number). With doHexValidation false the code does not
            // throw, so a cancel check can still report a change.
            if (!int.TryParse(settingTextBoxMessageId.Text, NumberStyles.HexNumber, null, out cMessageId) || cMessageId > 255)
            {
                // For example, "1F" parses to 31 and passes. "100" parses to 256 and fails the
                // range test. "G1" fails to parse, and cMessageId becomes 0. Throwing here happens
                // before any commit, so a partial list is never committed.
                if (doHexValidation)
                {
                    throw APError.CecMessageIdOutOfRange.MakeException();
                }
            }
            // Hidden fields are compared as well. With message type not UserSpecific, the ID and
            // bytes are still checked and saved. For example, cancelling with ID text "zz" over a
            // saved 0x10 yields 0 and reports a change.
            if (cMessageId != _step.MessageId.Value)
            {
                changes.Add(new ScalarChange(this._step.MessageId, cMessageId));
            }

            // Unlike the message ID, this parse is not gated by doHexValidation. If it throws
            // during a cancel, OnFormClosing reports the error and keeps the dialog open.
            byte[] cMessageBytes = DisconnectedHexStringSetting.GetBytes(this._messageBytesStr, APError.CecMessageBytesOutOfRange);
            // The arrays are compared by content, so re-entering the same hex text, for example
            // "0A 1B" for {0x0A, 0x1B}, yields no change.
            if (!CoreUtils.ByteArraysEqual(cMessageBytes, _step.MessageBytes.Value))
            {
                changes.Add(new ScalarChange(_step.MessageBytes, cMessageBytes));
            }

            return changes;
        }

        #region event handlers

        /// <summary>
        /// buttonOK has DialogResult OK, so the form closes after this handler unless DialogResult
        /// is reset below. The whole list goes through one CommitMultipleChanges call, and an
        /// APException from either GetChanges or the commit keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<StatebaseChange> changes = this.GetChanges(true);
                // With no edits the commit is skipped and OK simply closes the dialog.
                if (changes.Count > 0)
                {
                    OmManager.Instance.CommitMultipleChanges(changes);
                }
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
                // Setting DialogResult to None stops the OK button's DialogResult from closing the
                // form, so the user can correct the input.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Cancel is reached through buttonCancel or by closing a modal form with its close box,
        /// which sets DialogResult to Cancel. After a successful OK the result is OK and no prompt
        /// appears. After a failed OK the result is None, which also skips the prompt.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The cancel prompt appears only for user-driven closes. Closes caused by Windows
            // shutdown or the owner closing skip it and discard the edits.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                // Only a cancel with pending edits asks for confirmation. An unchanged dialog
                // closes silently.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        // Hex validation is turned off here so that a bad message ID does not by
                        // itself block a cancel.
                        List<StatebaseChange> changes = this.GetChanges(false);
                        if (changes.Count > 0)
                        {
                            if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                // Answering No to discarding the changes keeps the dialog open.
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException exception)
                    {
                        // This catch is reached mainly by the message bytes parse, since hex ID
                        // validation is off on this path.
                        ErrorService.ReportError(exception);
                        // The dialog stays open so the bad text can be corrected or cleared before
                        // closing.
                        e.Cancel = true;
                    }
                }
            }
            // The base call runs after e.Cancel is decided, so FormClosing subscribers see the
            // final value.
            base.OnFormClosing(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The form's own context id is set to SequenceStepEditors in InitializeComponent.
            // Every child control is set to None.
            this.helpContextProvider1.ShowHelp(this, null);
        }

        private void settingComboBoxMessageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast relies on the rows following CecMessageSendType order, the same as in
            // GetChanges.
            CecMessageSendType msgType = (CecMessageSendType)comboBoxMessageType.SelectedIndex;
            // Visibility only changes what is shown. GetChanges still reads and commits the ID and
            // bytes fields while they are hidden.
            bool userSpecific = (msgType == CecMessageSendType.UserSpecific);
            labelMessageId.Visible = userSpecific;
            settingTextBoxMessageId.Visible = userSpecific;
            labelMessageBytes.Visible = userSpecific;
            settingTextBoxMessageBytes.Visible = userSpecific;
        }

        private void comboBoxSendFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The setup state is read fresh here, so validation reflects connector changes made
            // while the dialog is open.
            bool unbalancedVideoInputOn = _setupContext.IsInputActive(InputConnectorType.VideoUnbalanced);
            bool optDigitalVideoInputOn = _setupContext.IsInputActive(InputConnectorType.VideoOptDigital);
            OutputConnectorType outputConnectorType = this._setupContext.OutputConnector.Value;
            CecMessageSendFrom sendFromNow = GetSelectedSendFrom();

            // Check current index for error
            try
            {
                CoronaKind.ValidateCecSendFrom(sendFromNow, validExceptions: true, outputConnectorType, unbalancedVideoInputOn, optDigitalVideoInputOn, OmManager.Instance.HardwareInfo);
                // A passing selection clears the error and re-enables OK, which undoes what the
                // constructor's catch block did.
                errorProvider1.SetError(comboBoxSendFrom, String.Empty);
                buttonOK.Enabled = true;
            }
            catch (APException exception)
            {
                errorProvider1.SetError(comboBoxSendFrom, exception.Message);
                buttonOK.Enabled = false;
            }

            // Once the selection differs from the step's value, the initial option is no longer kept.
            if (sendFromNow != _step.SendFrom.Value)
            {
                // Once cleared, initialSendFrom is not restored, even if the user returns to the
                // saved value. From then on that option is protected only while it is selected.
                this.initialSendFrom = null;
            }

            // Remove invalid strings from the drop-down list.
            foreach (CecMessageSendFrom value in Enum.GetValues(typeof(CecMessageSendFrom)))
            {
                // The loop only removes options and never adds any back. An option dropped here
                // stays gone for the rest of the dialog, even if it later becomes valid.
                if (value == sendFromNow)
                {
                    continue; // no removal, is current selection
                }
                if (value == initialSendFrom)
                {
                    // The saved option stays in the list until the user moves away from it, even
                    // when it fails validation now.
                    continue; // no removal, initial option (may fail validation now)
                }
                string option = ResourceService.GetString(value);
                // Options are matched by display text, the same key GetSelectedSendFrom uses.
                // Values that were never added or were already removed are skipped.
                if (!comboBoxSendFrom.Items.Contains(option))
                {
                    continue; // don't need to remove it, not in drop down
                }
                // With validExceptions false the call returns a value instead of throwing, and a
                // value counts as valid only when it comes back unchanged.
                if (value == CoronaKind.ValidateCecSendFrom(value, validExceptions: false, outputConnectorType, unbalancedVideoInputOn, optDigitalVideoInputOn, OmManager.Instance.HardwareInfo))
                {
                    continue; // don't need to remove it, is valid
                }
                // At this point the option is neither the current selection nor the protected
                // saved value, and it fails validation.
                comboBoxSendFrom.Items.Remove(option);
            }
        }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// The bytes setting is owned by this form and is not in components, so it is released
        /// explicitly here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The text box is detached from the setting before the setting is disposed, so the
                // control never holds a disposed setting.
                this.settingTextBoxMessageBytes.Setting = null;
                if (this._messageBytesSetting != null)
                {
                    this._messageBytesSetting.Dispose();
                    this._messageBytesSetting = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs last so the controls are disposed after the setting has been
            // detached from them.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The layout rows are: row 0 for the step name, row 1 for send-from, row 2 for target, row
        /// 3 for the message type with ID and bytes, row 4 for the divider and row 5 for the
        /// buttons. The OK and Help click handlers and both SelectedIndexChanged handlers are
        /// attached here. KeyPreview is on, and the OK and Cancel buttons carry their DialogResult
        /// values.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendCecPingStepDialog));
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelItemName = new System.Windows.Forms.Label();
            this.textBoxStepName = new System.Windows.Forms.TextBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxSendFrom = new System.Windows.Forms.ComboBox();
            this.labelPingType = new System.Windows.Forms.Label();
            this.labelPingAddress = new System.Windows.Forms.Label();
            this.comboBoxTargetAddress = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanelMessage = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxMessageType = new System.Windows.Forms.ComboBox();
            this.labelMessageId = new System.Windows.Forms.Label();
            this.settingTextBoxMessageId = new DalleVex.Components.SettingTextBox();
            this.labelMessageBytes = new System.Windows.Forms.Label();
            this.settingTextBoxMessageBytes = new DalleVex.Components.SettingTextBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelItemName
            // 
            resources.ApplyResources(this.labelItemName, "labelItemName");
            this.helpContextProvider1.SetContextId(this.labelItemName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelItemName.Name = "labelItemName";
            // 
            // textBoxStepName
            // 
            this.helpContextProvider1.SetContextId(this.textBoxStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxStepName, "textBoxStepName");
            this.textBoxStepName.Name = "textBoxStepName";
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxSendFrom, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStepName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelPingType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPingAddress, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTargetAddress, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelMessage, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // comboBoxSendFrom
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxSendFrom, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxSendFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSendFrom.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSendFrom, "comboBoxSendFrom");
            this.comboBoxSendFrom.Name = "comboBoxSendFrom";
            this.comboBoxSendFrom.SelectedIndexChanged += new System.EventHandler(this.comboBoxSendFrom_SelectedIndexChanged);
            // 
            // labelPingType
            // 
            resources.ApplyResources(this.labelPingType, "labelPingType");
            this.helpContextProvider1.SetContextId(this.labelPingType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelPingType.Name = "labelPingType";
            // 
            // labelPingAddress
            // 
            resources.ApplyResources(this.labelPingAddress, "labelPingAddress");
            this.helpContextProvider1.SetContextId(this.labelPingAddress, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelPingAddress.Name = "labelPingAddress";
            // 
            // comboBoxTargetAddress
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxTargetAddress, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxTargetAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetAddress.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxTargetAddress, "comboBoxTargetAddress");
            this.comboBoxTargetAddress.Name = "comboBoxTargetAddress";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label1.Name = "label1";
            // 
            // flowLayoutPanelMessage
            // 
            resources.ApplyResources(this.flowLayoutPanelMessage, "flowLayoutPanelMessage");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelMessage, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanelMessage.Controls.Add(this.comboBoxMessageType);
            this.flowLayoutPanelMessage.Controls.Add(this.labelMessageId);
            this.flowLayoutPanelMessage.Controls.Add(this.settingTextBoxMessageId);
            this.flowLayoutPanelMessage.Controls.Add(this.labelMessageBytes);
            this.flowLayoutPanelMessage.Controls.Add(this.settingTextBoxMessageBytes);
            this.flowLayoutPanelMessage.Name = "flowLayoutPanelMessage";
            // 
            // comboBoxMessageType
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxMessageType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMessageType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMessageType, "comboBoxMessageType");
            this.comboBoxMessageType.Name = "comboBoxMessageType";
            this.comboBoxMessageType.SelectedIndexChanged += new System.EventHandler(this.settingComboBoxMessageType_SelectedIndexChanged);
            // 
            // labelMessageId
            // 
            resources.ApplyResources(this.labelMessageId, "labelMessageId");
            this.helpContextProvider1.SetContextId(this.labelMessageId, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMessageId.Name = "labelMessageId";
            // 
            // settingTextBoxMessageId
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxMessageId, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxMessageId.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxMessageId, "settingTextBoxMessageId");
            this.settingTextBoxMessageId.Name = "settingTextBoxMessageId";
            this.settingTextBoxMessageId.Setting = null;
            this.settingTextBoxMessageId.UseDefaultWindowEditingRules = false;
            // 
            // labelMessageBytes
            // 
            resources.ApplyResources(this.labelMessageBytes, "labelMessageBytes");
            this.helpContextProvider1.SetContextId(this.labelMessageBytes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMessageBytes.Name = "labelMessageBytes";
            // 
            // settingTextBoxMessageBytes
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxMessageBytes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxMessageBytes.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxMessageBytes, "settingTextBoxMessageBytes");
            this.settingTextBoxMessageBytes.Name = "settingTextBoxMessageBytes";
            this.settingTextBoxMessageBytes.Setting = null;
            this.settingTextBoxMessageBytes.UseDefaultWindowEditingRules = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // SendCecPingStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceStepEditors);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendCecPingStepDialog";
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanelMessage.ResumeLayout(false);
            this.flowLayoutPanelMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
