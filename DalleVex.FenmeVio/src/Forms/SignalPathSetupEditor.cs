/*
 * Connects a signal path setup measurement to the WinForms dialogs that edit it: connector
 * settings, ASIO, HDMI CEC, info frames, Bluetooth, analog ranges, advanced settings, reference
 * windows, file pickers and EQ tables. Most modeless dialogs are kept in one field each. A Show
 * method creates the dialog when its field is null and otherwise brings the open one forward, and
 * the dialog's FormClosed handler unhooks itself and clears the field. Handlers hooked in the
 * constructor close dialogs when connectors change or the project locks, and Dispose removes them.
 * EQ choices all go through SelectEq, which looks up the EqSelector registered for the
 * IoEqSettings.
 */
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.EDID;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using FenmeVio.UiModel;
using DialogUtilities = FenmeVio.UiModel.Common.DialogUtilities;
using System;
using System.IO;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Forms
{
    class SignalPathSetupEditor : ISignalPathSetupEditor, IEqEditor, IDisposable
    {
        /// <summary>
        /// Owner window for message boxes, modal dialogs and the modeless dialogs not parented to
        /// the main form.
        /// </summary>
        readonly IWin32Window _handle;

        #region dialogs

        /// <summary>
        /// One ASIO dialog serves both the input and the output side; IsInput is switched on the
        /// existing instance rather than opening a second one.
        /// </summary>
        private AsioProfileSettingsDialog _asioSettingsDialog;
        private InputConnectorSettingsDialog _inputSettingsDlg;
        private OutputConnectorSettingsDialog _outputSettingsDlg;
        private SetStatusBitsAndInfoFramesDialog _statusBitsAndInfoFramesDlg;
        private SetAudioInfoFrameDialog _infoFramesDlg;
        private BluetoothActionsDialog _bluetoothActionsDlg;

        private readonly BluetoothSettings _bluetoothSettings;

        /// <summary>
        /// Handed to AdvancedSettingsDialog each time it is created; Dispose sets it to null.
        /// </summary>
        public IAdvancedSettingsParameters AdvancedSettingsParams { get; private set; }
        private AnalogInputRangesDialog _analogInputRangesDialog;

        /// <summary>
        /// The measurement every dialog edits and whose events this class listens to.
        /// </summary>
        readonly SignalPathSetupMeasurement _setup;

        public SignalPathSetupMeasurement Setup => _setup;

        /// <summary>
        /// True only while SelectEq is inside the create-new or load-from-file branch; it blocks
        /// nested SelectEq calls.
        /// </summary>
        private bool _editingEq;

        private AdvancedSettingsDialog _advancedSettingsDialog;

        private HdmiArcSendCecDialog _hdmiArcTxSendCecDialog;
        private HdmiArcSendCecDialog _hdmiArcRxSendCecDialog;
        /// <summary>
        /// These three CEC transmitters are read from the context record once, at construction; the
        /// HDMI input transmitter is instead read when the Rx dialog is built.
        /// </summary>
        private readonly IHdmiCecTransmitter _hdmiOutputKindInstance;
        private readonly IHdmiCecTransmitter _hdmi2ArcTxKindInstance;
        private readonly IHdmiCecTransmitter _hdmi2ArcRxKindInstance;
        public BluetoothSettings BluetoothProjectSettings => _bluetoothSettings;
        #endregion dialogs

        /// <summary>
        /// Pushing a value on these subjects tells the reference windows that observe them to
        /// close.
        /// </summary>
        private Subject<bool> _signalCloseDbRefWindow = new Subject<bool>();
        
        private Subject<bool> _signalCloseDbSplWindow = new Subject<bool>();
        /// <summary>
        /// Maps each EQ settings object to the selector that applies choices to it. SelectEq
        /// ignores settings that have no entry, so every EQ chooser's settings must be registered
        /// here before a choice is made.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<IoEqSettings, EqSelector> _settingsToSelectorLookup = new System.Collections.Generic.Dictionary<IoEqSettings, EqSelector>();

        /// <summary>
        /// Captures the setup, registers the output EQ and the clock jitter EQ with their
        /// selectors, and subscribes to four events that Dispose unsubscribes in turn.
        /// </summary>
        public SignalPathSetupEditor(IWin32Window handle, SignalPathSetupMeasurement setup, AdvancedSettingsParameters advancedSettingsParams)
        {
            _handle = handle;
            _setup = setup;
            _hdmiOutputKindInstance = setup.ContextRecord.HdmiOutput;
            _hdmi2ArcTxKindInstance = setup.ContextRecord.Hdmi2ArcOutput;
            _hdmi2ArcRxKindInstance = setup.ContextRecord.Hdmi2ArcInput;
            
            // Lets the user decide how to react when applying an input configuration fails.
            _setup.OnInputConfigException += HandleInputConnectionError;

            AdvancedSettingsParams = advancedSettingsParams;

            _settingsToSelectorLookup[setup.OutputEqSettings] = new EqSelector(setup.OutputEqSettings);
            _settingsToSelectorLookup[setup.ClockSyncSettings.JitterSettings.EqSettings] = new EqSelector(setup.ClockSyncSettings.JitterSettings.EqSettings);

            _bluetoothSettings = InstanceMgr.MainForm.Project.bluetoothSettings;

            // When the project becomes locked, open dialogs are closed.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLockedOnValueChanged;

            setup.InputConnector.TypeChanged += OnInputConnectorChanged;
            setup.OutputConnectorChanged += OnOutputConnectorChanged;
        }

        private void OnOutputConnectorChanged(object sender, EventArgs e)
        {
            // The ASIO dialog is left open while the output is still ASIO; the false argument
            // matches the IsInput value the output side sets.
            if (_setup.OutputConnector.Type != OutputConnectorType.Asio)
            {
                _asioSettingsDialog?.MaybeClose(false);
            }
        }

        private void OnInputConnectorChanged(object sender, EventArgs e)
        {
            // In bench mode any input connector change closes every dialog, the Bluetooth actions
            // dialog included.
            if (_setup.IsBenchMode)
            {
                CloseDialogs();
            }
            // The true argument matches the IsInput value the input side sets on the ASIO dialog.
            if (_setup.InputConnector.Type != InputConnectorType.Asio)
            {
                _asioSettingsDialog?.MaybeClose(true);
            }
        }

        private void HandleInputConnectionError(object sender, ExceptionRetryEventArgs e)
        {
            // Only the analog out-of-range error gets this treatment; any other error code leaves
            // the event arguments untouched.
            if (e.Exception.ErrorCode == APError.AnalogOutOfRange)
            {
                // Starting at 1 skips the first input. If the failing setting is the connector
                // type of any later input, the error is marked not handled and no question is
                // asked.
                for (int i = 1; i < _setup.Inputs.Length; i++)
                {
                    if (sender == _setup.Inputs[i].Connector.TypeSetting)
                    {
                        e.Handled = false;
                        return;
                    }
                }

                // OK retries the configuration with an extra forced change on input settings 1;
                // Cancel marks the error handled.
                if (MessageBox.Show(_handle, Properties.Resources.InvalidIoConfigurationMessage, Properties.Resources.InvalidIoConfigurationTitle,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    e.Retry = true;
                    e.Changes.Add(new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.InputSettings[1].ForceChange, true));
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// False during a remote call or when the add-in services turn dialogs off.
        /// </summary>
        public bool AllowShowDialogs => !RemoteTracking.Instance.IsInARemoteCall && AppServices.InternalAPI.AddinServices.ShowDialogs;

        /// <summary>
        /// Picks the dialog by the active connector's UI model: Bluetooth opens a modal settings
        /// window, ASIO the shared ASIO dialog in input mode, and every other connector the input
        /// connector settings dialog.
        /// </summary>
        public void ShowInputSettingsDialog(InputSettingsUiModel inputModel)
        {

            if (inputModel.ActiveConnectorModel is BluetoothSettingsUiModel)
            {
                // Modal, so the using block disposes the window as soon as the user closes it.
                using (var bluetoothSettings = new BluetoothSettingsDialogWpf(InstanceMgr.MainForm.Project.bluetoothSettings,
                    InstanceMgr.MainForm.Project.BluetoothMonitor))
                {
                    bluetoothSettings.ShowDialog(InstanceMgr.MainForm);
                }
            }
            else if (inputModel.ActiveConnectorModel is AsioProfileInputSettingsUiModel)
            {
                if (_asioSettingsDialog == null)
                {
                    _asioSettingsDialog = new AsioProfileSettingsDialog(_setup.AsioSettings)
                    {
                        IsInput = true
                    };
                    _asioSettingsDialog.FormClosed += AsioSettingsDialogClosed;
                    _asioSettingsDialog.Show(InstanceMgr.MainForm);
                }
                else
                {
                    // Restoring from minimized before Show and Activate brings an already open
                    // dialog back to the front instead of creating a second one.
                    _asioSettingsDialog.WindowState = FormWindowState.Normal;
                    _asioSettingsDialog.IsInput = true;
                    _asioSettingsDialog.Show();
                    _asioSettingsDialog.Activate();
                }
            }
            else
            {
                if (_inputSettingsDlg == null)
                {
                    _inputSettingsDlg = new InputConnectorSettingsDialog(_setup, inputModel);
                    _inputSettingsDlg.FormClosed += inputSettingsDlg_FormClosed;
                    _inputSettingsDlg.Show(InstanceMgr.MainForm);
                }
                else
                {
                    _inputSettingsDlg.WindowState = FormWindowState.Normal;
                    _inputSettingsDlg.Show();
                    _inputSettingsDlg.Activate();
                }
            }
        }
        /// <summary>
        /// Mirror of ShowInputSettingsDialog for the output side; the output connector dialog also
        /// receives this editor.
        /// </summary>
        public void ShowOutputSettingsDialog(OutputSettingsUiModel outputModel)
        {


            if (outputModel.ActiveConnectorModel is AsioProfileOutputSettingsUiModel)
            {
                if (_asioSettingsDialog == null)
                {
                    _asioSettingsDialog = new AsioProfileSettingsDialog(_setup.AsioSettings)
                    {
                        IsInput = false
                    };
                    _asioSettingsDialog.FormClosed += AsioSettingsDialogClosed;
                    _asioSettingsDialog.Show(InstanceMgr.MainForm);
                }
                else
                {
                    _asioSettingsDialog.WindowState = FormWindowState.Normal;
                    // Switches the open ASIO dialog to output mode, even if it was last opened for
                    // input.
                    _asioSettingsDialog.IsInput = false;
                    _asioSettingsDialog.Show();
                    _asioSettingsDialog.Activate();
                }
            }
            else if (outputModel.ActiveConnectorModel is BluetoothSettingsUiModel)
            {
                using (var bluetoothSettings = new BluetoothSettingsDialogWpf(InstanceMgr.MainForm.Project.bluetoothSettings,
                    InstanceMgr.MainForm.Project.BluetoothMonitor))
                {
                    bluetoothSettings.ShowDialog(InstanceMgr.MainForm);
                }
            }
            else
            {
                if (_outputSettingsDlg == null)
                {
                    _outputSettingsDlg = new OutputConnectorSettingsDialog(_setup, this, outputModel);
                    _outputSettingsDlg.FormClosed += outputSettingsDlg_FormClosed;
                    _outputSettingsDlg.Show(InstanceMgr.MainForm);
                }
                else
                {
                    _outputSettingsDlg.WindowState = FormWindowState.Normal;
                    _outputSettingsDlg.Show();
                    _outputSettingsDlg.Activate();
                }
            }
        }

        /// <summary>
        /// Unhooks and clears the field so the next Show call builds a fresh dialog; the same
        /// pattern is used by every FormClosed handler below.
        /// </summary>
        private void AsioSettingsDialogClosed(object sender, FormClosedEventArgs e)
        {
            _asioSettingsDialog.FormClosed -= AsioSettingsDialogClosed;
            _asioSettingsDialog = null;
        }

        private void inputSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            _inputSettingsDlg.FormClosed -= inputSettingsDlg_FormClosed;
            _inputSettingsDlg = null;
        }

        private void outputSettingsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            _outputSettingsDlg.FormClosed -= outputSettingsDlg_FormClosed;
            _outputSettingsDlg = null;
        }

        public void ShowStatusBitsAndInfoFramesDialog()
        {
            if (_statusBitsAndInfoFramesDlg == null)
            {
                _statusBitsAndInfoFramesDlg = new SetStatusBitsAndInfoFramesDialog(_setup);
                _statusBitsAndInfoFramesDlg.FormClosed += statusBitsAndInfoFramesDialog_FormClosed;
                _statusBitsAndInfoFramesDlg.Show(_handle);
            }
            else
            {
                _statusBitsAndInfoFramesDlg.WindowState = FormWindowState.Normal;
                _statusBitsAndInfoFramesDlg.Show();
                _statusBitsAndInfoFramesDlg.Activate();
            }
        }

        private void statusBitsAndInfoFramesDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _statusBitsAndInfoFramesDlg.FormClosed -= statusBitsAndInfoFramesDialog_FormClosed;
            _statusBitsAndInfoFramesDlg = null;
        }

        /// <summary>
        /// The transmitter is chosen only when the dialog is created. If the dialog is already
        /// open, it is brought forward as it is, whatever connector type is passed.
        /// </summary>
        public void ShowTxCecDialog(OutputConnectorType connectorType)
        {
            if (_hdmiArcTxSendCecDialog == null)
            {
                IHdmiCecTransmitter hdmiArcKind;
                if (connectorType == OutputConnectorType.HdmiArc)
                    hdmiArcKind = _hdmi2ArcTxKindInstance;
                else
                    hdmiArcKind = _hdmiOutputKindInstance;

                // For the transmit side this end is the CEC source and the peer is the audio
                // system; the false argument distinguishes it from the receive dialog.
                _hdmiArcTxSendCecDialog = new HdmiArcSendCecDialog(hdmiArcKind, ResourceService.GetString(connectorType), CecDeviceType.Source,
                    CecDeviceType.Audiosystem, false, _setup);
                _hdmiArcTxSendCecDialog.FormClosed += TxCecDialog_FormClosed;
                _hdmiArcTxSendCecDialog.Show(_handle);
            }
            else
            {
                _hdmiArcTxSendCecDialog.WindowState = FormWindowState.Normal;
                _hdmiArcTxSendCecDialog.Show();
                _hdmiArcTxSendCecDialog.Activate();
            }
        }

        /// <summary>
        /// Receive counterpart of ShowTxCecDialog: HDMI ARC uses the ARC input transmitter, and any
        /// other type uses the HDMI input one.
        /// </summary>
        public void ShowRxCecDialog(InputConnectorType connectorType)
        {
            if (_hdmiArcRxSendCecDialog == null)
            {
                IHdmiCecTransmitter hdmiArcKind;
                if (connectorType == InputConnectorType.HdmiArc)
                    hdmiArcKind = _hdmi2ArcRxKindInstance;
                else
                    hdmiArcKind = _setup.ContextRecord.HdmiInput;

                // Roles are swapped compared with transmit: this end is the audio system and the
                // peer is the source, and the flag is true.
                _hdmiArcRxSendCecDialog = new HdmiArcSendCecDialog(hdmiArcKind, ResourceService.GetString(connectorType),
                    CecDeviceType.Audiosystem, CecDeviceType.Source, true, _setup);
                _hdmiArcRxSendCecDialog.FormClosed += RxCecDialog_FormClosed;
                _hdmiArcRxSendCecDialog.Show(_handle);
            }
            else
            {
                _hdmiArcRxSendCecDialog.WindowState = FormWindowState.Normal;
                _hdmiArcRxSendCecDialog.Show();
                _hdmiArcRxSendCecDialog.Activate();
            }
        }

        private void TxCecDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _hdmiArcTxSendCecDialog.FormClosed -= TxCecDialog_FormClosed;
            _hdmiArcTxSendCecDialog = null;
        }

        private void RxCecDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _hdmiArcRxSendCecDialog.FormClosed -= RxCecDialog_FormClosed;
            _hdmiArcRxSendCecDialog = null;
        }

        public void ShowInfoFramesDialog()
        {
            if (_infoFramesDlg == null)
            {
                _infoFramesDlg = new SetAudioInfoFrameDialog(_setup);
                _infoFramesDlg.FormClosed += infoFramesDialog_FormClosed;
                _infoFramesDlg.Show(_handle);
            }
            else
            {
                _infoFramesDlg.WindowState = FormWindowState.Normal;
                _infoFramesDlg.Show();
                _infoFramesDlg.Activate();
            }
        }

        private void infoFramesDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _infoFramesDlg.FormClosed -= infoFramesDialog_FormClosed;
            _infoFramesDlg = null;
        }

        /// <summary>
        /// Modal scan window, created fresh on each call and disposed when closed.
        /// </summary>
        public void ShowBluetoothScanForDevicesDialog()
        {
            using (var foundDevice = new BluetoothScanDevicesDialogWpf(
                       InstanceMgr.MainForm.Project.bluetoothSettings,
                       InstanceMgr.MainForm.Project.BluetoothMonitor, false))
            {
                foundDevice.ShowDialog(InstanceMgr.MainForm);
            }
        }

        /// <summary>
        /// Unlike the other modeless dialogs, an open instance is only shown again; its window
        /// state is not restored and it is not activated.
        /// </summary>
        public void ShowBluetoothActionsDialog()
        {
            if (_bluetoothActionsDlg == null)
            {
                _bluetoothActionsDlg = new BluetoothActionsDialog(InstanceMgr.MainForm.Project.bluetoothSettings);
                _bluetoothActionsDlg.FormClosed += BluetoothActionsDlgFormClosed;
                _bluetoothActionsDlg.Show(InstanceMgr.MainForm);
            }
            else
            {
                _bluetoothActionsDlg.Show();

            }

        }

        private void BluetoothActionsDlgFormClosed(object sender, FormClosedEventArgs e)
        {
            _bluetoothActionsDlg.FormClosed -= BluetoothActionsDlgFormClosed;
            _bluetoothActionsDlg = null;
        }

        /// <summary>
        /// The dialog's own FormClosed handler clears the field after Close.
        /// </summary>
        public void CloseBluetoothActionsDialog()
        {
            _bluetoothActionsDlg?.Close();
        }


        public void EditCodecSettingsCommand()
        {
            using (var codecDialog = new BluetoothA2dpSettingsDialog(_bluetoothSettings.InternalCodecSettings))
            {
                codecDialog.ShowDialog(_handle);
            }
        }

        /// <summary>
        /// Codec settings can be edited only while the project is unlocked.
        /// </summary>
        public bool CanEditCodecSettingsCommand()
        {
            return !IsProjectLocked;
        }

        /// <summary>
        /// A disabled profile can never be connected. Otherwise connecting is allowed unless this
        /// exact device is already connected on this profile: for example, the connected device
        /// with A2DP already up returns false, but the same device with A2DP down returns true.
        /// </summary>
        public bool CanConnectDevice(BluetoothConnectProfile profile, string address)
        {
            if (!_bluetoothSettings.IsProfileEnabled(profile))
            {
                return false;
            }
            return (!IsConnected(address) || !_bluetoothSettings.IsProfileConnected(profile));
        }

        /// <summary>
        /// Ordinal comparison, so addresses that differ only in letter case count as different
        /// devices.
        /// </summary>
        public bool IsConnected(string address)
        {
            return (string.CompareOrdinal(_bluetoothSettings.ConnectedDevice.Address, address) == 0);
        }

        /// <summary>
        /// Connects the given profile, or all profiles, to a device. Bluetooth errors are reported
        /// instead of thrown.
        /// </summary>
        public void ConnectDevice(BluetoothConnectProfile profile, string address)
        {
            try
            {
                // Asks for confirmation only when a different device is already connected;
                // answering No leaves the current connection alone.
                if (!_bluetoothSettings.ConnectedDevice.IsEmpty && !IsConnected(address) &&
                    MessageBox.Show(Properties.Resources.ConfirmDisconnectDevice, Properties.Resources.ConfirmDisconnectDeviceTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                switch (profile)
                {
                    case BluetoothConnectProfile.All:
                        _bluetoothSettings.ConnectAll(address);
                        break;
                    case BluetoothConnectProfile.A2Dp:
                        _bluetoothSettings.ConnectA2dp(address);
                        break;
                    case BluetoothConnectProfile.Avrcp:
                        _bluetoothSettings.ConnectAvrcp(address);
                        break;
                    case BluetoothConnectProfile.Hfp:
                        _bluetoothSettings.ConnectHfp(address);
                        break;
                    case BluetoothConnectProfile.Hsp:
                        _bluetoothSettings.ConnectHsp(address);
                        break;
                    default:
                        // This exception is not an APException, so it escapes the catch below.
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (APException e)
            {
                UserModel.Services.ErrorService.ReportError(e, false);
            }
        }

        /// <summary>
        /// Passes the close signal on, so the caller can close the selection window later.
        /// </summary>
        public void ShowWindowsAudioFormatSelection(WindowsAudioFormatSelectionUiModel model, IObservable<bool> closeSignal)
        {
            global::FenmeVio.UiModel.Common.DialogUtilities.DialogService.ShowWindowsAudioFormatSelection(model, closeSignal);
        }

        /// <summary>
        /// Modal WAV file chooser that edits the setup's file analysis settings.
        /// </summary>
        public void ChooseInputFiles()
        {
            using (ChooseWavFilesDialog wavDialog = new ChooseWavFilesDialog(_setup.AnalyzeFileSettings))
            {
                wavDialog.ShowDialog(_handle);
            }
        }

        /// <summary>
        /// Runs the battery current calibration only after the user confirms with OK, and reports
        /// failures.
        /// </summary>
        public void CalibrateOffset()
        {
            if (MessageBox.Show(_handle, Properties.Resources.CalibrateCurrentOffset, Properties.Resources.Calibrate, MessageBoxButtons.OKCancel) ==
                DialogResult.OK)
            {
                try
                {
                    OmManager.Instance.Statebase.RunBatteryCurrentCal();
                }
                catch (APException ex)
                {
                    UserModel.Services.ErrorService.ReportError(ex, false);
                }
            }
        }


        /// <summary>
        /// Opens a single instance; a call while the dialog is already open does nothing.
        /// </summary>
        public void EditInputRanges()
        {
            if (_analogInputRangesDialog == null)
            {
                _analogInputRangesDialog = new AnalogInputRangesDialog(_setup);
                _analogInputRangesDialog.FormClosed += AnalogInputRangesDialogOnFormClosed;
                _analogInputRangesDialog.Show(_handle);
            }
        }

        private void AnalogInputRangesDialogOnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            _analogInputRangesDialog.FormClosed -= AnalogInputRangesDialogOnFormClosed;
            _analogInputRangesDialog = null;
        }

        /// <summary>
        /// Closes every dialog and reference window that this class tracks. The Bluetooth actions
        /// dialog can be kept open by passing false, which the project lock handler does.
        /// </summary>
        public void CloseDialogs(bool closeBluetoothActionsDialog = true)
        {
            _outputSettingsDlg?.Close();

            _inputSettingsDlg?.Close();

            _statusBitsAndInfoFramesDlg?.Close();

            _infoFramesDlg?.Close();

            _hdmiArcTxSendCecDialog?.Close();
            _hdmiArcRxSendCecDialog?.Close();

            _asioSettingsDialog?.Close();

            _analogInputRangesDialog?.Close();

            // Reference windows are not kept in fields; they close through their signal subjects.
            CloseDbRefsWindow();

            CloseSplRefsWindow();

            // The advanced settings dialog is disposed here as well as closed, while the others
            // are only closed and then cleared by their FormClosed handlers.
            DisposeAdvancedSettingsDialog();

            if (closeBluetoothActionsDialog)
            {
                CloseBluetoothActionsDialog();
            }
        }


        public bool CanEditDbReferences => !IsProjectLocked;

        public bool CanEditDbSplReferences => !IsProjectLocked;

        public bool CanEditDbSplMicReferences => !IsProjectLocked;


        /// <summary>
        /// Opens the references window for one input in SPL mode, tied to the SPL close signal so
        /// CloseDialogs can shut it. Nothing happens while the project is locked; isAcousticInput
        /// is not used.
        /// </summary>
        public void EditDbSplMicReferences(int inputIndex, bool isAcousticInput)
        {
            if (CanEditDbSplMicReferences)
            {
                global::FenmeVio.UiModel.Common.DialogUtilities.DialogService.ShowSetRefsWindow(inputIndex, true, _signalCloseDbSplWindow.AsObservable());
            }

        }

        public void CloseDbRefsWindow()
        {
            // The null-conditional keeps these calls harmless after Dispose has set a subject to
            // null.
            _signalCloseDbRefWindow?.OnNext(true);
        }

        public void CloseSplRefsWindow()
        {
            _signalCloseDbSplWindow?.OnNext(true);
        }
        
        public bool CanShowRegulationDialog => !IsProjectLocked;


        /// <summary>
        /// Returns the edited bytes on OK; on any other result the caller gets back the same array
        /// it passed in.
        /// </summary>
        public byte[] ShowEdidEditor(byte[] source)
        {
            using (var form = new EdidEditorWindow(source, false))
            {
                if (form.ShowDialog(_handle) == DialogResult.OK)
                {
                    return form.EdidBytes;
                }
            }

            return source;
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the user cancels; a null fileName
        /// starts the dialog with an empty name.
        /// </summary>
        public string SaveFile(string title, string defaultExt, string fileName = null)
        {
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Title = title;
                saveDialog.DefaultExt = defaultExt;
                saveDialog.FileName = fileName ?? string.Empty;
                Utility.InitializeFileDialogFilter(saveDialog, ResourceService.GetString(FileFilter.TextFilter));
                if (saveDialog.ShowDialog(_handle) == DialogResult.OK)
                {
                    return saveDialog.FileName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the chosen file, or an empty string on cancel, which SelectEq checks before
        /// loading anything.
        /// </summary>
        public string BrowseForEqFile()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = Properties.Resources.ChooseEqDefinitionTitle;
                ofd.DefaultExt = ".CSV"; //XLSX may colide as DefaultExt works with platform, not with csv standrad
                Utility.InitializeFileDialogFilter(ofd, ResourceService.GetString(FileFilter.TextFilter));
                if (ofd.ShowDialog(_handle) == DialogResult.OK)
                {
                    return ofd.FileName;
                }
            }

            return string.Empty;
        }


        /// <summary>
        /// Single instance; an open dialog is just shown again.
        /// </summary>
        public void ShowAdvancedSettingsDialog()
        {
            if (_advancedSettingsDialog == null)
            {
                _advancedSettingsDialog = new AdvancedSettingsDialog(AdvancedSettingsParams);
                _advancedSettingsDialog.FormClosed += advancedSettingsDialog_FormClosed;
                _advancedSettingsDialog.Show(_handle);
            }
            else
            {
                _advancedSettingsDialog.Show();
            }
        }

        /// <summary>
        /// Shows the regulation dialog for the reference regulation settings, using the generator
        /// frequency.
        /// </summary>
        public void ShowRegulationDialog()
        {
            DalleVex.FenmeVio.Dialogs.DialogService.Instance.ShowRegulationDialog(_setup.References.RegulationSettings, _setup.Generator.Frequency, true);
        }

        private void advancedSettingsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisposeAdvancedSettingsDialog();
        }

        /// <summary>
        /// FormClosed is unhooked first, so the Close call below cannot re-enter this method
        /// through the handler. Close runs only when a window handle exists; Dispose and clearing
        /// the field then run in every case. Calling this when the field is already null does
        /// nothing.
        /// </summary>
        private void DisposeAdvancedSettingsDialog()
        {
            if (_advancedSettingsDialog != null)
            {
                _advancedSettingsDialog.FormClosed -= advancedSettingsDialog_FormClosed;
                if (_advancedSettingsDialog.IsHandleCreated)
                {
                    _advancedSettingsDialog.Close();
                }

                _advancedSettingsDialog.Dispose();
                _advancedSettingsDialog = null;
            }
        }

        /// <summary>
        /// Closes dialogs while the subjects still exist, since CloseDialogs signals through them,
        /// and then removes every handler the constructor attached.
        /// </summary>
        public void Dispose()
        {
            CloseDialogs();
            _signalCloseDbSplWindow?.Dispose();
            _signalCloseDbSplWindow = null;

            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLockedOnValueChanged;
            _setup.OnInputConfigException -= HandleInputConnectionError;

            AdvancedSettingsParams = null;

            _setup.InputConnector.TypeChanged -= OnInputConnectorChanged;
            _setup.OutputConnectorChanged -= OnOutputConnectorChanged;
        }

        private bool IsProjectLocked => OmManager.Instance.Statebase.ProjectLocked.Value;

        /// <summary>
        /// Closes dialogs when the project becomes locked, but leaves the Bluetooth actions dialog
        /// open; unlocking does nothing.
        /// </summary>
        private void ProjectLockedOnValueChanged(object sender, EventArgs e)
        {
            if (IsProjectLocked)
            {
                CloseDialogs(false);
            }
        }

        bool ISignalPathSetupEditor.HasAdvancedSettings(InputConnectorType connectorType)
        {
            return HasAdvancedSettings(connectorType);
        }

        /// <summary>
        /// Input connectors in the list have no advanced settings. ASIO has them only when ASIO
        /// hardware is present, and any type not named, including new ones, has them.
        /// </summary>
        public static bool HasAdvancedSettings(InputConnectorType connectorType)
        {
            switch (connectorType)
            {
                case InputConnectorType.Generator:
                case InputConnectorType.Oscillator:
                case InputConnectorType.Analyzer:
                case InputConnectorType.AnalyzerWithDisconnectedGenerator:
                case InputConnectorType.MemoryPlayer:
                case InputConnectorType.None:
                case InputConnectorType.UsbAnalog:
                case InputConnectorType.UsbPdm:
                case InputConnectorType.BluetoothIn:
                case InputConnectorType.HdmiAudio:
                case InputConnectorType.StatusAudioroute:
                case InputConnectorType.HdmiPdmAudiotestr:
                case InputConnectorType.HdmiLpcmAudiotestr:
                case InputConnectorType.HdmiHbrAudiotestr:
                case InputConnectorType.Result:
                case InputConnectorType.CpuMonitor:
                case InputConnectorType.HdmiPdmAudiotestr2:
                case InputConnectorType.HdmiLpcmAudiotestr2:
                case InputConnectorType.HdmiHbrAudiotestr2:
                    return false;
                case InputConnectorType.Asio:
                    return OmManager.Instance.HardwareInfo.IsAsioPresent;
                default:
                    return true;
            }
        }

        bool ISignalPathSetupEditor.HasAdvancedSettings(OutputConnectorType connectorType)
        {
            return HasAdvancedSettings(connectorType);
        }

        /// <summary>
        /// ASIO depends on hardware being present, the three listed types never have advanced
        /// settings, and every other output type has them.
        /// </summary>
        public static bool HasAdvancedSettings(OutputConnectorType outputConnectorType)
        {
            switch (outputConnectorType)
            {
                case OutputConnectorType.Asio:
                    return OmManager.Instance.HardwareInfo.IsAsioPresent;
                case OutputConnectorType.MonoTestOut:
                case OutputConnectorType.HdmiAudio:
                case OutputConnectorType.HdmiArc2:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the table editor on the settings' edit parameters. Output EQs get the full help
        /// topic and input EQs the small one.
        /// </summary>
        void IEqEditor.EditEq(IoEqSettings settings) => 
            EditEQTableDialog.EditEqTable(settings.GetEditEqParams(), _handle, settings.IsOutput ? HelpContextId.AnalyzerEqTable : HelpContextId.AnalyzerEqTableSmall);

        /// <summary>
        /// The EQ of one input: track-first, and for each active channel its EQ chooser and the
        /// button that edits its table. A choice goes through SelectEq, as the output EQ's does, so
        /// the "create new" and "load from file" entries work here too.
        /// </summary>
        void IEqEditor.ShowInputEq(int inputIndex)
        {
            // Builds the form in code. Row 0 holds the track-first check box across all three
            // columns, and channel ch goes in row ch + 1: channel 0 in row 1, labelled with number
            // 1.
            var eqs = _setup.Inputs[inputIndex].InputEqSettings;
            using (var form = new Form())
            {
                form.Text = Properties.Resources.InputEqTitle;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 3, Dock = DockStyle.Fill, Padding = new Padding(8) };
                var trackFirst = new DalleVex.Components.SettingCheckBox { Setting = eqs.TrackFirstSetting, Text = Properties.Resources.TrackFirstChannel, AutoSize = true };
                table.Controls.Add(trackFirst, 0, 0);
                table.SetColumnSpan(trackFirst, 3);
                // Unsubscribe actions are collected here and run after the modal form closes, so
                // the controls stop reacting to setting changes.
                var detach = new System.Collections.Generic.List<Action>();
                for (int ch = 0; ch < eqs.Count; ch++)
                {
                    var channel = eqs.GetChannel(ch);
                    // Copies the loop variable; a for loop shares one variable across iterations,
                    // so closures that captured ch would all see its final value.
                    int index = ch;
                    // Input channels are registered on first use so SelectEq can find their
                    // selector; entries stay in the lookup after the form closes.
                    if (!_settingsToSelectorLookup.ContainsKey(channel))
                    {
                        _settingsToSelectorLookup[channel] = new EqSelector(channel);
                    }

                    var label = new Label { Text = ResourceService.GetString(ResourceString.ChannelIndex_Number, ch + 1), AutoSize = true, Anchor = AnchorStyles.Left };
                    var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
                    var edit = new Button { Text = Properties.Resources.ButtonEdit_Text, AutoSize = true };
                    // Rebuilds the list from the channel's current EQ names and reselects its
                    // current EQ. The edit button is enabled only when the combo is enabled and
                    // the channel allows editing.
                    EventHandler refresh = (sender, e) =>
                    {
                        combo.Items.Clear();
                        combo.Items.AddRange(channel.EqNames);
                        combo.SelectedItem = channel.Eq;
                        // With track-first on, every channel runs the first channel's EQ.
                        combo.Enabled = index == 0 || !eqs.TrackFirst;
                        edit.Enabled = combo.Enabled && channel.EditEnabled.Value;
                    };
                    refresh(null, EventArgs.Empty);
                    // Only choices the user commits reach SelectEq; the refresh handler setting
                    // SelectedItem does not trigger it.
                    combo.SelectionChangeCommitted += (sender, e) => ((IEqEditor)this).SelectEq(channel, (string)combo.SelectedItem);
                    edit.Click += (sender, e) => ((IEqEditor)this).EditEq(channel);
                    channel.EqNamesChanged += refresh;
                    channel.SignalDefinitionChanged += refresh;
                    // Every channel adds its own handler to the shared track-first setting, so a
                    // single toggle refreshes all rows.
                    eqs.TrackFirstSetting.ValueChanged += refresh;
                    detach.Add(() =>
                    {
                        channel.EqNamesChanged -= refresh;
                        channel.SignalDefinitionChanged -= refresh;
                        eqs.TrackFirstSetting.ValueChanged -= refresh;
                    });
                    table.Controls.Add(label, 0, ch + 1);
                    table.Controls.Add(combo, 1, ch + 1);
                    table.Controls.Add(edit, 2, ch + 1);
                }

                form.Controls.Add(table);
                form.ShowDialog(_handle);
                // Unbinds the check box from the setting before the form and its controls are
                // disposed.
                trackFirst.Setting = null;
                detach.ForEach(d => d());
            }
        }

        void IEqEditor.SelectEq(IoEqSettings settings, string eq)
        {
            // Settings with no registered selector are ignored silently.
            if (!_settingsToSelectorLookup.TryGetValue(settings, out var selector))
            {
                return;
            }
            // Re-entrancy guard. The file browse and edit dialogs can raise selection changes
            // that call back into SelectEq while the first call is still running. A nested call
            // returns before the try, so only the running call's finally block resets the flag,
            // on every exit path, including exceptions.
            if (_editingEq) return;
            try
            {
                // The chooser's special entries are matched against resource strings, ignoring
                // case under the invariant culture; any other text is taken as an EQ name.
                if (string.Compare(eq, ResourceService.ToResourceString(ResourceString.CreateNewSignal), StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    _editingEq = true;
                    // Builds a new signal definition through the selector, with the full EQ table
                    // help topic.
                    selector.CreateNewSignalDefinition(true, _handle, HelpContextId.AnalyzerEqTable);
                }
                else if (string.Compare(eq, ResourceService.ToResourceString(ResourceString.LoadFromCsvFile), StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    _editingEq = true;
                    // Load path: pick a file, let the user edit and save it as a temporary file,
                    // then load that file into the selector. Cancelling at any step changes
                    // nothing.
                    var fileName = BrowseForEqFile();
                    var savedFileName = string.Empty;
                    if (!string.IsNullOrEmpty(fileName))
                    {
                        try
                        {
                            savedFileName = EditNewEq(_setup.ContextRecord.OutputEqGraph,
                                _setup.ContextRecord.UnitReferences, fileName, _handle);
                            if (!string.IsNullOrEmpty(savedFileName))
                            {
                                selector.LoadSignalFile(
                                    savedFileName,
                                    false, false);
                            }
                        }
                        catch (BlobHandleExistsException ex)
                        {
                            // If the user agrees to replace the existing blob, loading is retried
                            // with the last argument set to true, where the first attempt passed
                            // false.
                            if (Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, savedFileName))
                            {
                                selector.LoadSignalFile(savedFileName, false, true);
                            }
                        }
                    }
                }
                else
                {
                    selector.SelectedSignal = eq;
                }
            }
            catch (APException ex)
            {
                UserModel.Services.ErrorService.ReportError(ex, false);
            }
            finally
            {
                _editingEq = false;
            }
        }


        /// <summary>
        /// Parses the file into dBr values and opens the table editor on them. When the editor
        /// saves, its callback asks for a name, defaulting to the source's base name plus ".csv"
        /// (for example "curve.xlsx" becomes "curve.csv"). It then writes the data to a temporary
        /// file and records its path. An empty name throws CancelException.
        /// </summary>
        internal static string EditNewEq(EqGraphKind eqGraph, ICustomKind_ReadOnly<ReferencedValues> unitRefs, string fileName, IWin32Window parentWindow)
        {
            var newData = IoEqSettings.ParseEqFile(fileName, Unit.dBr, unitRefs.Value, false);
            var tempFileName = fileName;

            using (var editForm = new EditEQTableDialog(newData, Unit.dBr, Unit.dB, Unit.dB, unitRefs, EQType.OutputEQ, true,
                       (d, x, y, xlog, ylog, prompt) =>
                       {
                           var saveName = prompt(Path.GetFileNameWithoutExtension(fileName) + ".csv");
                           if (string.IsNullOrEmpty(saveName))
                           {
                               throw new CancelException(CancelException.Reason.UserCancel);
                           }

                           tempFileName = IoEqSettings.SaveEqToTempFile(d, y, unitRefs.Value, saveName);
                       }, eqGraph,
                       null, HelpContextId.AnalyzerEqTable, Properties.Resources.ColumnHeader_FrequencyFormat, true, true))
            {
                // Cancel returns an empty string. Any other result returns the temporary file
                // path, or the original fileName when the save callback never ran.
                if (editForm.ShowDialog(parentWindow) == DialogResult.Cancel)
                {
                    return string.Empty;
                }
            }

            return tempFileName;
        }


    }
}
