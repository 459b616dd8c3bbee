/*
 * A modal WinForms dialog picks a paired Bluetooth device for a sequence step, or defers the
 * choice, and also sets the connection profile, forced pairing and PIN. The constructor fills the
 * device list from the statebase device list, preselects the given address, and fills the profile
 * list from the application's Bluetooth profile set. Every selection and check change leads to
 * EnableControls, which does nothing while a Blocker keyed on the form Name is active. After the
 * dialog closes, callers read SelectedDeviceInfo, which copies the current control states into a
 * new SelectedBtDeviceInfo. Picking the final list entry opens a scan dialog and reloads the list
 * with the scanned device in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal class SelectBluetoothDeviceDialog : Form
    {
        /// <summary>
        /// A plain property bag. A new instance is built on each read of SelectedDeviceInfo, so
        /// later changes to the controls do not alter an instance that was already returned.
        /// </summary>
        private class SelectedBtDeviceInfo : ISelectedBluetoothDeviceInfo
        {
            public string Addr { get; set; }

            public BluetoothConnectProfile? Profile { get; set; }

            public bool ForcePairing { get; set; }

            public bool PinRequired { get; set; }

            public string Pin { get; set; }
        }

        private IContainer components;

        private ComboBox comboBoxDevices;

        private HelpContextProvider helpContextProvider1;

        private RadioButton radioButtonConnectNow;

        private ComboBox comboBoxProfile;

        private Label labelProfile;

        private RadioButton radioButtonConnectLater;

        private ApTableLayoutPanel apTableLayoutPanel1;

        private Button buttonA2dpCodecSettings;

        private CheckBox checkBoxForcePairing;

        private FlowLayoutPanel flowLayoutPanelPin;

        private CheckBox checkBoxPinRequired;

        private SettingTextBox settingTextBoxPin;

        private Panel panel1;

        private Button buttonOK;

        private Button buttonHelp;

        private Button buttonCancel;

        private Label labelDevice;

        private HorizontalDivider horizontalDivider1;

        /// <summary>
        /// Set only in comboBoxDevices_SelectedIndexChanged, and null whenever None or
        /// SelectNewDevice is selected. It is also used to restore the previous selection after a
        /// cancelled scan.
        /// </summary>
        public BTDeviceInfo SelectedDevice { get; private set; }

        /// <summary>
        /// Connect later returns an entry with an empty address and no profile. Connect now with no
        /// device chosen returns null, so callers must handle null.
        /// </summary>
        public ISelectedBluetoothDeviceInfo SelectedDeviceInfo
        {
            get
            {
                if (radioButtonConnectLater.Checked)
                {
                    return new SelectedBtDeviceInfo
                    {
                        Addr = string.Empty
                    };
                }
                // The PIN text is copied even when PinRequired is false, so the receiver has to
                // check PinRequired before using Pin.
                if (SelectedDevice != null && radioButtonConnectNow.Checked)
                {
                    return new SelectedBtDeviceInfo
                    {
                        Addr = SelectedDevice.Addr.ToString(),
                        Profile = CurrentProfile,
                        ForcePairing = ForcePairing,
                        PinRequired = PinRequired,
                        Pin = Pin
                    };
                }
                // Reached when neither radio button is checked, or when connect now is checked
                // with None selected.
                return null;
            }
        }

        public SelectBluetoothDeviceDialog(BTAddr btAddr)
        {
            InitializeComponent();
            // The default PIN text is set before the form is shown, and Pin returns it unchanged
            // unless the user edits it.
            settingTextBoxPin.Text = "0000";
            // The aux-control settings are read once here and are not read again if they change
            // while the dialog is open.
            SequencePropertiesKind sequenceProperties = OmManager.Instance.Statebase.Sequencer.SequenceProperties;
            // Aux control buttons are registered only if at least one is enabled. Each button gets
            // its aux control only when that control is enabled.
            if (sequenceProperties.AuxControlForOkPass.Enabled.Value || sequenceProperties.AuxControlForCancelAbort.Enabled.Value)
            {
                // Text and DialogResult are copied from the designer buttons, so this block
                // depends on InitializeComponent having run first.
                List<PromptButtonInfo> promptButtons = new List<PromptButtonInfo>
                {
                    new PromptButtonInfo
                    {
                        Text = buttonOK.Text,
                        DialogResult = buttonOK.DialogResult,
                        AuxControl = (sequenceProperties.AuxControlForOkPass.Enabled.Value ? sequenceProperties.AuxControlForOkPass : null),
                        ShowOnPrompt = true
                    },
                    new PromptButtonInfo
                    {
                        Text = buttonCancel.Text,
                        DialogResult = buttonCancel.DialogResult,
                        AuxControl = (sequenceProperties.AuxControlForCancelAbort.Enabled.Value ? sequenceProperties.AuxControlForCancelAbort : null),
                        ShowOnPrompt = true
                    }
                };
                FormGpiHandler.RegisterForm(this, promptButtons, null, null);
            }
            // While the blocker is active, EnableControls does nothing. Selection changes made
            // here update SelectedDevice without touching control states.
            using (new Blocker(base.Name))
            {
                LoadComboBox();
                if (btAddr != null)
                {
                    // The match is made by Addr.Equals on each item. The break keeps the first
                    // matching entry.
                    foreach (object item in comboBoxDevices.Items)
                    {
                        if (item is BTDeviceInfo bTDeviceInfo && bTDeviceInfo.Addr.Equals(btAddr))
                        {
                            comboBoxDevices.SelectedItem = item;
                            break;
                        }
                    }
                }
                // If btAddr is null or not among the paired devices, fall back to None.
                if (comboBoxDevices.SelectedIndex == -1)
                {
                    comboBoxDevices.SelectedIndex = 0;
                }
                comboBoxDevices.SetComboBoxAutoSize();
                IBluetoothSettings automationApplicationObject = InstanceMgr.AutomationApplicationObject.BluetoothSettings;
                BluetoothProfileSet profileSet = automationApplicationObject.ProfileSet;
                // Only profiles valid for the current profile set are listed.
                Utility.LoadComboBox<BluetoothConnectProfile>(comboBoxProfile, (Enum e) => ((BluetoothConnectProfile)e).IsValid(profileSet), null);
            }
            // If the radio button was already checked, setting it raises no CheckedChanged event,
            // so EnableControls is also called directly once the blocker is released.
            radioButtonConnectNow.Checked = true;
            EnableControls();
        }

        /// <summary>
        /// Item layout the handlers depend on: index 0 is the None string, then the devices, and
        /// the last item is the SelectNewDevice string. pairedDeviceAddr also lets through a device
        /// whose Paired flag is not set, such as the one just picked in the scan dialog.
        /// </summary>
        private void LoadComboBox(BTAddr pairedDeviceAddr = null)
        {
            // Clearing and rebuilding drops the earlier entries, so after a reload the caller must
            // select an entry again.
            comboBoxDevices.Items.Clear();
            comboBoxDevices.Items.Add(Resources.None);
            foreach (BTDeviceInfo btDeviceInfo in OmManager.Instance.Statebase.Bluetooth.DeviceList.Value)
            {
                // For example, a list of A (paired), B (unpaired) and C (unpaired), with
                // pairedDeviceAddr set to C's address, gives the items None, A, C,
                // SelectNewDevice.
                if (btDeviceInfo.Paired || (pairedDeviceAddr != null && btDeviceInfo.Addr.Equals(pairedDeviceAddr)))
                {
                    comboBoxDevices.Items.Add(btDeviceInfo);
                }
            }
            comboBoxDevices.Items.Add(Resources.SelectNewDevice);
            comboBoxDevices.SetComboBoxAutoSize();
        }

        private void comboBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the last item opens the scan dialog instead of selecting a device.
            if (comboBoxDevices.SelectedIndex == comboBoxDevices.Items.Count - 1)
            {
                using (BluetoothScanDevicesDialogWpf bluetoothScanDevicesDialogWpf = new BluetoothScanDevicesDialogWpf(InstanceMgr.MainForm.Project.bluetoothSettings, null, true))
                {
                    // A scan that returns OK without a selected device is handled the same way as
                    // a cancel.
                    if (bluetoothScanDevicesDialogWpf.ShowDialog() == DialogResult.OK && bluetoothScanDevicesDialogWpf.SelectedDevice != null)
                    {
                        BTAddr pairedDeviceAddr = bluetoothScanDevicesDialogWpf.SelectedDevice.Addr;
                        LoadComboBox(pairedDeviceAddr);
                        // The scanned device is found again by address so the freshly loaded entry
                        // is selected.
                        foreach (BTDeviceInfo item in OmManager.Instance.Statebase.Bluetooth.DeviceList.Value)
                        {
                            if (item.Addr.Equals(pairedDeviceAddr))
                            {
                                // Setting SelectedItem re-enters this handler at a non-last index,
                                // so the nested call sets SelectedDevice and calls EnableControls.
                                // The outer call then repeats both steps.
                                comboBoxDevices.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // On cancel, go back to the previous device, or to None if there was none.
                        // This sets SelectedIndex again and re-enters this handler, but that index
                        // is never the last one, so the scan dialog does not reopen.
                        comboBoxDevices.SelectedIndex = ((SelectedDevice != null) ? comboBoxDevices.Items.IndexOf(SelectedDevice) : 0);
                    }
                }
            }
            // This is null for the None and SelectNewDevice strings, so only a real device is ever
            // stored.
            SelectedDevice = (comboBoxDevices.SelectedItem as BTDeviceInfo);
            EnableControls();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Preferences are restored after base.OnLoad, and are saved as User preferences on
            // every close, whether OK or Cancel.
            base.OnLoad(e);
            // Window preferences are stored and restored under the form Name.
            WindowUtilities.RestoreWindowPreferences(this, base.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, base.Name, PreferencesType.User);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void radioButtonConnectNow_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is shared: InitializeComponent wires both radio buttons and both check
            // boxes to it, so toggling any of them recomputes every control state.
            EnableControls();
        }

        private void EnableControls()
        {
            // When blocked, the controls keep their current states until a later call runs
            // unblocked.
            if (!Blocker.IsBlocked(base.Name))
            {
                // For example, with connect now checked, the device at index 2, force pairing
                // checked and PIN required unchecked, the device, force pairing, PIN row and
                // profile controls are enabled, the PIN text box is disabled, and OK is enabled.
                comboBoxDevices.Enabled = radioButtonConnectNow.Checked;
                labelDevice.Enabled = radioButtonConnectNow.Checked;
                // This is true when an item past None is selected.
                bool deviceSelected = comboBoxDevices.SelectedIndex > 0;
                checkBoxForcePairing.Enabled = (deviceSelected && radioButtonConnectNow.Checked);
                // The PIN row is enabled only when forced pairing is checked. The PIN text box
                // also needs PIN required to be checked.
                flowLayoutPanelPin.Enabled = (deviceSelected && radioButtonConnectNow.Checked && checkBoxForcePairing.Checked);
                comboBoxProfile.Enabled = (deviceSelected && radioButtonConnectNow.Checked);
                // settingTextBoxPin sits inside flowLayoutPanelPin, so it is effectively disabled
                // whenever the panel is, even if its own flag is set to true.
                settingTextBoxPin.Enabled = (deviceSelected && radioButtonConnectNow.Checked && checkBoxPinRequired.Checked);
                labelProfile.Enabled = (deviceSelected && radioButtonConnectNow.Checked);
                // OK needs a chosen device unless the choice is deferred.
                buttonOK.Enabled = (comboBoxDevices.SelectedIndex > 0 || radioButtonConnectLater.Checked);
                bool projectLocked = OmManager.Instance.Statebase.ProjectLocked.Value;
                // Visibility depends only on the profile. Enabling also needs an unlocked project
                // and an active device selection.
                buttonA2dpCodecSettings.Visible = (CurrentProfile == BluetoothConnectProfile.A2dp || CurrentProfile == BluetoothConnectProfile.Auto);
                buttonA2dpCodecSettings.Enabled = (!projectLocked && deviceSelected && radioButtonConnectNow.Checked);
            }
        }

        /// <summary>
        /// Maps the displayed profile text back to the enum by comparing resource strings. It
        /// throws ArgumentOutOfRangeException when no enum value's text matches the selected item.
        /// </summary>
        private BluetoothConnectProfile CurrentProfile
        {
            get
            {
                foreach (BluetoothConnectProfile bluetoothConnectProfile in Enum.GetValues(typeof(BluetoothConnectProfile)))
                {
                    // The lookup compares display strings, so if two enum values share the same
                    // resource text, the first one in enum order is returned.
                    if (ResourceService.GetString(bluetoothConnectProfile) == comboBoxProfile.SelectedItem.ToString())
                    {
                        return bluetoothConnectProfile;
                    }
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// These three properties read the live control state. SelectedDeviceInfo copies them at
        /// the moment it is read.
        /// </summary>
        private bool ForcePairing => checkBoxForcePairing.Checked;

        private bool PinRequired => checkBoxPinRequired.Checked;

        private string Pin => settingTextBoxPin.Text;

        private void comboBoxProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void buttonA2dpCodecSettings_Click(object sender, EventArgs e)
        {
            using (BluetoothA2dpSettingsDialog bluetoothA2dpSettingsDialog = new BluetoothA2dpSettingsDialog(InstanceMgr.MainForm.Project.bluetoothSettings.InternalCodecSettings))
            {
                // This edits the project's codec settings directly. The dialog is owned by this
                // form's owner.
                bluetoothA2dpSettingsDialog.ShowDialog(Owner);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns helpContextProvider1, which was created with it, so disposing
            // components also releases the help provider.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table grid places connect now on row 0, the device row on 1, force pairing on 2, the
        /// PIN row on 3, the profile combo and codec button on 4, connect later on 5, the divider
        /// on 6 and the button panel on 7. The wiring to the event handlers is made here, and
        /// AcceptButton and CancelButton give Enter and Escape their OK and Cancel results.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.SequenceSteps.SelectBluetoothDeviceDialog));
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDevice = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.radioButtonConnectLater = new System.Windows.Forms.RadioButton();
            this.comboBoxDevices = new System.Windows.Forms.ComboBox();
            this.radioButtonConnectNow = new System.Windows.Forms.RadioButton();
            this.labelProfile = new System.Windows.Forms.Label();
            this.comboBoxProfile = new System.Windows.Forms.ComboBox();
            this.buttonA2dpCodecSettings = new System.Windows.Forms.Button();
            this.checkBoxForcePairing = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanelPin = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxPinRequired = new System.Windows.Forms.CheckBox();
            this.settingTextBoxPin = new DalleVex.Components.SettingTextBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanelPin.SuspendLayout();
            this.SuspendLayout();
            this.helpContextProvider1.CustomHelpFile = null;
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 1, 7);
            this.apTableLayoutPanel1.Controls.Add(this.labelDevice, 2, 1);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 1, 6);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonConnectLater, 1, 5);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxDevices, 3, 1);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonConnectNow, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelProfile, 2, 4);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxProfile, 3, 4);
            this.apTableLayoutPanel1.Controls.Add(this.buttonA2dpCodecSettings, 4, 4);
            this.apTableLayoutPanel1.Controls.Add(this.checkBoxForcePairing, 2, 2);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelPin, 2, 3);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 4);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            resources.ApplyResources(this.labelDevice, "labelDevice");
            this.helpContextProvider1.SetContextId(this.labelDevice, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.labelDevice.Name = "labelDevice";
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            resources.ApplyResources(this.radioButtonConnectLater, "radioButtonConnectLater");
            this.apTableLayoutPanel1.SetColumnSpan(this.radioButtonConnectLater, 4);
            this.helpContextProvider1.SetContextId(this.radioButtonConnectLater, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.radioButtonConnectLater.Name = "radioButtonConnectLater";
            this.radioButtonConnectLater.TabStop = true;
            this.radioButtonConnectLater.UseVisualStyleBackColor = true;
            this.radioButtonConnectLater.CheckedChanged += new System.EventHandler(this.radioButtonConnectNow_CheckedChanged);
            this.apTableLayoutPanel1.SetColumnSpan(this.comboBoxDevices, 2);
            this.helpContextProvider1.SetContextId(this.comboBoxDevices, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.comboBoxDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxDevices, "comboBoxDevices");
            this.comboBoxDevices.Name = "comboBoxDevices";
            this.comboBoxDevices.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevices_SelectedIndexChanged);
            resources.ApplyResources(this.radioButtonConnectNow, "radioButtonConnectNow");
            this.apTableLayoutPanel1.SetColumnSpan(this.radioButtonConnectNow, 4);
            this.helpContextProvider1.SetContextId(this.radioButtonConnectNow, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.radioButtonConnectNow.Name = "radioButtonConnectNow";
            this.radioButtonConnectNow.TabStop = true;
            this.radioButtonConnectNow.UseVisualStyleBackColor = true;
            this.radioButtonConnectNow.CheckedChanged += new System.EventHandler(this.radioButtonConnectNow_CheckedChanged);
            resources.ApplyResources(this.labelProfile, "labelProfile");
            this.helpContextProvider1.SetContextId(this.labelProfile, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.labelProfile.Name = "labelProfile";
            this.helpContextProvider1.SetContextId(this.comboBoxProfile, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.comboBoxProfile.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxProfile, "comboBoxProfile");
            this.comboBoxProfile.Name = "comboBoxProfile";
            this.comboBoxProfile.SelectedIndexChanged += new System.EventHandler(this.comboBoxProfile_SelectedIndexChanged);
            resources.ApplyResources(this.buttonA2dpCodecSettings, "buttonA2dpCodecSettings");
            this.helpContextProvider1.SetContextId(this.buttonA2dpCodecSettings, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.buttonA2dpCodecSettings.Name = "buttonA2dpCodecSettings";
            this.buttonA2dpCodecSettings.UseVisualStyleBackColor = true;
            this.buttonA2dpCodecSettings.Click += new System.EventHandler(this.buttonA2dpCodecSettings_Click);
            resources.ApplyResources(this.checkBoxForcePairing, "checkBoxForcePairing");
            this.apTableLayoutPanel1.SetColumnSpan(this.checkBoxForcePairing, 3);
            this.helpContextProvider1.SetContextId(this.checkBoxForcePairing, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.checkBoxForcePairing.Name = "checkBoxForcePairing";
            this.checkBoxForcePairing.UseVisualStyleBackColor = true;
            this.checkBoxForcePairing.CheckedChanged += new System.EventHandler(this.radioButtonConnectNow_CheckedChanged);
            resources.ApplyResources(this.flowLayoutPanelPin, "flowLayoutPanelPin");
            this.apTableLayoutPanel1.SetColumnSpan(this.flowLayoutPanelPin, 3);
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelPin, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.flowLayoutPanelPin.Controls.Add(this.checkBoxPinRequired);
            this.flowLayoutPanelPin.Controls.Add(this.settingTextBoxPin);
            this.flowLayoutPanelPin.Name = "flowLayoutPanelPin";
            resources.ApplyResources(this.checkBoxPinRequired, "checkBoxPinRequired");
            this.helpContextProvider1.SetContextId(this.checkBoxPinRequired, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.checkBoxPinRequired.Name = "checkBoxPinRequired";
            this.checkBoxPinRequired.UseVisualStyleBackColor = true;
            this.checkBoxPinRequired.CheckedChanged += new System.EventHandler(this.radioButtonConnectNow_CheckedChanged);
            this.helpContextProvider1.SetContextId(this.settingTextBoxPin, DalleVex.FenmeVio.UserModel.HelpContextId.INVALID);
            this.settingTextBoxPin.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxPin, "settingTextBoxPin");
            ((System.Windows.Forms.Control)this.settingTextBoxPin).Name = "settingTextBoxPin";
            this.settingTextBoxPin.UseDefaultWindowEditingRules = false;
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.BluetoothSelectDevice);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectBluetoothDeviceDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanelPin.ResumeLayout(false);
            this.flowLayoutPanelPin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
