using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The Bluetooth steps, and the wait after a Bluetooth connect.</summary>
    public partial class SequencerKind
    {
        /// <summary>The device the last connect step connected, for a connect step that connects the last device again.</summary>
        private string _lastConnectedAddress;

        /// <summary>
        /// After a Bluetooth device connected, waits the sequence's output sample rate change delay
        /// (seconds) when the signal path uses Bluetooth and audio runs on the link (the module
        /// then changes its rate), reporting the wait's progress; the wait is cut short when the
        /// audio stops running on the link.
        /// </summary>
        public static void DoBluetoothConnectDelay(SignalPathSetupContext setup, double delay, Func<BluetoothAudioRouting> audioRouting, MeasurementProgressEventHandler progress)
        {
            if (setup == null || !setup.IsBluetoothActive.Value || delay <= 0 || audioRouting() == BluetoothAudioRouting.None)
                return;
            Wait(delay, () => audioRouting() != BluetoothAudioRouting.None, progress);
        }

        /// <summary>
        /// The work of a Bluetooth step, through the Bluetooth kinds (which answer as the instrument's module does): connect
        /// the device under test, disconnect it, clear the device list, the transmit power, wideband speech, an AVRCP command
        /// or absolute volume, A2DP streaming, a hands-free or headset command, an AT command (then the step's delay). What
        /// the module refuses ends the run with its message.
        /// </summary>
        private void DoBluetoothStepWork(BluetoothStepKind step, CoronaKind root, MeasurementProgressEventHandler progress)
        {
            BluetoothKind bluetooth = root.Bluetooth;
            switch (step)
            {
                case ConnectBluetoothDeviceStepKind connect:
                    ConnectDevice(connect.ConnectSettings, root, progress);
                    break;
                case DisconnectBluetoothDeviceStepKind _:
                    BluetoothCall(bluetooth.Disconnect, progress);
                    break;
                case ClearBluetoothDeviceListStepKind clear:
                    bluetooth.ClearPairList(clear.ListType.Value);
                    break;
                case SetBluetoothTransmitPowerStepKind power:
                    ChangeBatch.Commit(new ScalarChange(bluetooth.TxPowerLevel, power.Power.Value));
                    break;
                case EnableWidebandSpeechStepKind wideband:
                    ChangeBatch.Commit(new ScalarChange(bluetooth.WidebandEnabled, wideband.WbsEnabled.Value));
                    break;
                case A2dpSinkStepKind sink:
                    bluetooth.SendAvrcpCommand(sink.Command.Value);
                    Wait(sink.Delay.Value, () => !_cancelRequested(), progress);
                    break;
                case A2dpSourceStepKind source:
                    bluetooth.SetA2dpStreaming(source.StartStreaming.Value);
                    break;
                case AvrcpSetAbsoluteVolumeStepKind volume:
                    bluetooth.AvrcpSettings.SetAbsoluteVolume(volume.AbsoluteVolume.Value);
                    break;
                case HfpAgStepKind hfpAg:
                    BluetoothCall((status, complete) => bluetooth.HfpAgCommand(hfpAg.Command.Value, status, complete), progress);
                    break;
                case HfpHfCommandStepKind hfpHf:
                    BluetoothCall((status, complete) => bluetooth.HfpHfCommand(hfpHf.Command.Value, status, complete), progress);
                    break;
                case HspAgStepKind hspAg:
                    BluetoothCall((status, complete) => bluetooth.HspAgCommand(hspAg.Command.Value, status, complete), progress);
                    break;
                case HspHsStepKind hspHs:
                    BluetoothCall((status, complete) => bluetooth.HspHsCommand(hspHs.Command.Value, status, complete), progress);
                    break;
                case ATStepKind at:
                    bool? waitForResponse = at.Wait.Value == BluetoothAtCommandWait.Auto ? (bool?)null : at.Wait.Value == BluetoothAtCommandWait.WaitForResponse;
                    BluetoothCall((status, complete) => bluetooth.SendATCommand(at.AtCommand.Value, waitForResponse, status, complete), progress);
                    Wait(at.Delay.Value, () => !_cancelRequested(), progress);
                    break;
            }
        }

        /// <summary>
        /// Connects the device the settings find (the operator's choice where the settings leave it to the operator; no choice
        /// cancels the run), pairing first where it is not paired or the settings force it, then waits the connect delay.
        /// </summary>
        private void ConnectDevice(BluetoothAutoConnectSettingsKind settings, CoronaKind root, MeasurementProgressEventHandler progress)
        {
            BluetoothKind bluetooth = root.Bluetooth;
            string address, pin = settings.PinRequired.Value ? settings.Pin.Value : null;
            bool forcePairing = settings.ForcePairing.Value;
            BluetoothConnectProfile profile = settings.Profile.Value;
            switch (settings.ConnectType.Value)
            {
                case BluetoothDeviceAutoConnectType.FromPrompt:
                    var asked = new StringEventArgs();
                    OnRequestBluetoothDeviceAddress?.Invoke(this, asked);
                    address = asked.StringValue;
                    break;
                case BluetoothDeviceAutoConnectType.FromDeviceAddress:
                    address = settings.SpecificAddress.Value;
                    break;
                case BluetoothDeviceAutoConnectType.FromLastConnectedDeviceAddress:
                    address = _lastConnectedAddress;
                    break;
                case BluetoothDeviceAutoConnectType.FromVariable:
                    address = root.UserVariables.Items.FirstOrDefault(v => v.Name.Value == settings.DeviceAddressVariable.Value)?.Value.Value;
                    break;
                default:
                    if (settings.SelectFirstDevice.Value)
                    {
                        var found = new List<BTAddr>();
                        bluetooth.StartInquiry((byte)settings.ScanDuration.Value, settings.InquiryFilterSettings, count => { }, (device, index) => found.Add(device), (device, index, name) => { }, () => { });
                        address = found.Select(d => d.ToString()).FirstOrDefault(d => d.IndexOf(settings.Address.Value ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0)
                            ?? throw new APException("No Bluetooth device was found.", APError.BluetoothConnectFailure);
                        break;
                    }
                    var choice = new SelectBluetoothDeviceEventArgs(string.IsNullOrEmpty(_lastConnectedAddress) ? null : new BTAddr(_lastConnectedAddress));
                    OnSelectBluetoothDevice?.Invoke(choice);
                    ISelectedBluetoothDeviceInfo chosen = choice.SelectedDeviceInfo;
                    address = chosen?.Addr;
                    if (chosen != null)
                    {
                        pin = chosen.PinRequired ? chosen.Pin : null;
                        forcePairing = chosen.ForcePairing;
                        profile = chosen.Profile ?? profile;
                    }
                    break;
            }
            if (string.IsNullOrEmpty(address))
                throw new CancelException();
            var addr = new BTAddr(address);
            if (forcePairing || !bluetooth.DeviceList.Value.Any(d => d.Addr == addr && d.Paired))
                BluetoothCall((status, complete) => bluetooth.PairWithDevice(address, pin, status, complete), progress);
            BluetoothCall((status, complete) => bluetooth.ConnectToDevice(address, profile, null, null, null, status, complete), progress);
            _lastConnectedAddress = address;
            DoBluetoothConnectDelay(root.ActiveSetup, SequenceProperties.OutputSampleRateChangeDelay.Value, () => bluetooth.AudioRouting.Value, progress);
        }

        /// <summary>Makes a call of the Bluetooth kinds that reports its progress and then completes with a failure's message (empty when it worked); a failure ends the step.</summary>
        private static void BluetoothCall(Action<Action<double, string>, Action<string>> call, MeasurementProgressEventHandler progress)
        {
            string failure = null;
            call((percent, message) => progress?.Invoke(percent, message), message => failure = message);
            if (!string.IsNullOrEmpty(failure))
                throw new APException(failure, APError.BluetoothConnectFailure);
        }
    }
}
