using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.PpcLib;
using DalleVex.Om.PpcLib.Pipes;
using DalleVex.Om.RealTimeComm;
using DalleVex.Om.RealTimeComm.Internal;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Driving the Bluetooth module through the instrument's Bluetooth radio
    /// (<see cref="InstrumentConnection.BluetoothRadio"/>): inquiry, names, pairing, connecting and
    /// disconnecting, AVRCP, AT and hands-free commands. Each call reports progress and ends with
    /// its completion callback: an empty message on success, else the module's reason.
    /// </summary>
    public partial class BluetoothKind
    {
        private const string NoModuleMessage = "The instrument has no Bluetooth module.";
        private const string DisabledMessage = "The Bluetooth module is disabled.";

        private static Func<string, bool, bool> _sspConfirm;
        private static Func<string, bool> _sspShowPasskey;
        private static Func<string, string> _requestPassKey;
        private static Action _dismissSspPrompts;
        private static readonly Random LinkKeys = new Random();

        private bool _inquiryCancelled;

        /// <summary>The prompt that asks the user to confirm a pairing (message, whether it may be cancelled); true to pair.</summary>
        public static void SetSspConfirm(Func<string, bool, bool> confirm) => _sspConfirm = confirm;

        /// <summary>The prompt that shows the passkey the device must enter; true to go on.</summary>
        public static void SetSspShowPasskey(Func<string, bool> showPasskey) => _sspShowPasskey = showPasskey;

        /// <summary>The prompt that asks for the passkey the device shows; null when cancelled.</summary>
        public static void SetRequestPassKey(Func<string, string> requestPassKey) => _requestPassKey = requestPassKey;

        /// <summary>Closes a pairing prompt that is open (the device gave up).</summary>
        public static void SetDismissSspPrompts(Action dismiss) => _dismissSspPrompts = dismiss;

        private InstrumentPipe Radio(Action<string> complete)
        {
            InstrumentConnection instrument = InstrumentConnection.Current;
            InstrumentPipe radio = instrument?.HardwareInfo.AzulVersion > 0 ? instrument.BluetoothRadio : null;
            if (ForceDisabled.Value || radio == null)
                complete?.Invoke(ForceDisabled.Value ? DisabledMessage : NoModuleMessage);
            return ForceDisabled.Value ? null : radio;
        }

        /// <summary>
        /// Scans for devices: reports how many it found, each one (and its name when names are
        /// asked for), then completes. The device list keeps the paired devices and takes the
        /// devices found that pass the filter, up to its maximum number. Without a radio it finds none.
        /// </summary>
        public void StartInquiry(byte timeout, BluetoothInquiryFilterSettingsKind filter, Action<int> reportNumDevices,
            Action<BTAddr, int> foundPartialDevice, Action<BTAddr, int, string> foundDeviceName, Action complete)
        {
            _inquiryCancelled = false;
            InstrumentPipe radio = Radio(null);
            var found = new List<BTDeviceInfo>();
            if (radio != null)
            {
                foreach (KeyValuePair<string, string> device in radio.BluetoothInquiry())
                {
                    var info = new BTDeviceInfo { Addr = new BTAddr(device.Key), FriendlyName = device.Value, Status = BluetoothDeviceStatus.Found };
                    if (filter.FindAllDevices.Value || MatchesClass(info, filter.DeviceClass.Value))
                        found.Add(info);
                }
                found = found.Take(filter.MaxDevices.Value).ToList();
            }
            reportNumDevices(found.Count);
            var list = DeviceList.Value.Where(d => d.Paired || d.Connected).Select(Copy).ToList();
            for (int i = 0; i < found.Count && !_inquiryCancelled; i++)
            {
                BTDeviceInfo info = found[i];
                foundPartialDevice(info.Addr, i + 1);
                BTDeviceInfo known = list.FirstOrDefault(d => d.Addr == info.Addr);
                if (known == null)
                    list.Add(known = info);
                known.Status = known.Connected ? BluetoothDeviceStatus.Connected : BluetoothDeviceStatus.Found;
                if (GetFriendlyNames.Value)
                {
                    known.FriendlyName = info.FriendlyName;
                    foundDeviceName(info.Addr, i + 1, info.FriendlyName);
                }
            }
            DeviceList.Value = list.ToArray();
            complete();
        }

        private static bool MatchesClass(BTDeviceInfo info, int deviceClass)
        {
            int value;
            return int.TryParse(info.DeviceClass, System.Globalization.NumberStyles.HexNumber, null, out value) && value == deviceClass;
        }

        /// <summary>Stops an inquiry that runs (the devices reported so far stay).</summary>
        public void CancelInquiry(bool cancelNameCalls, bool waitForCancel)
        {
            _inquiryCancelled = true;
        }

        /// <summary>Asks a device for its name; the device list takes it.</summary>
        public void GetFriendlyName(BTAddr address, Action<BTAddr, int, string> foundDeviceName, Action<string> failed)
        {
            InstrumentPipe radio = Radio(failed);
            if (radio == null)
                return;
            KeyValuePair<string, string> device = radio.BluetoothInquiry().FirstOrDefault(d => new BTAddr(d.Key) == address);
            if (device.Key == null)
            {
                failed("No Bluetooth device " + address + " answered.");
                return;
            }
            UpdateDevice(address, d => d.FriendlyName = device.Value, true);
            foundDeviceName(address, 1, device.Value);
        }

        /// <summary>Pairs with a device in range (asking the user to confirm where the pairing mode wants it) and keeps it among the known devices.</summary>
        public void PairWithDevice(string address, string pin, Action<double, string> status, Action<string> complete)
        {
            InstrumentPipe radio = Radio(complete);
            if (radio == null)
                return;
            var addr = new BTAddr(address);
            KeyValuePair<string, string> device = radio.BluetoothInquiry().FirstOrDefault(d => new BTAddr(d.Key) == addr);
            if (device.Key == null)
            {
                complete("No Bluetooth device " + address + " is in range.");
                return;
            }
            status(0, "Pairing with " + address);
            if (!ConfirmPairing(device.Value.Length > 0 ? device.Value : address))
            {
                complete("The pairing with " + address + " was refused.");
                return;
            }
            string linkKey;
            lock (LinkKeys)
                linkKey = string.Concat(Enumerable.Range(0, 16).Select(i => LinkKeys.Next(256).ToString("X2")));
            BTDeviceInfo paired = UpdateDevice(addr, d =>
            {
                d.Paired = true;
                d.LinkKey = linkKey;
                if (d.FriendlyName.Length == 0)
                    d.FriendlyName = device.Value;
            }, true);
            BluetoothSavedDeviceList.Save(paired);
            status(100, "Paired with " + address);
            complete(string.Empty);
        }

        private bool ConfirmPairing(string device)
        {
            string message = "Pair with " + device + "?";
            switch (SspMode.Value)
            {
                case BluetoothSspPairingMode.NumericComparisonDisplayOnly:
                    return _sspShowPasskey == null || _sspShowPasskey(message);
                case BluetoothSspPairingMode.NumericComparisonDisplayWithButtons:
                    return _sspConfirm == null || _sspConfirm(message, true);
                case BluetoothSspPairingMode.NumericComparisonKeyboard:
                    return _requestPassKey == null || _requestPassKey(message) != null;
                default:
                    return true;
            }
        }

        /// <summary>Forgets a pairing; a device connected is disconnected.</summary>
        public void UnpairDevice(string address)
        {
            var addr = new BTAddr(address);
            if (ConnectedDevice.Value != null && ConnectedDevice.Value.Addr == addr)
                CloseLink();
            UpdateDevice(addr, d => { d.Paired = false; d.LinkKey = string.Empty; }, false);
            BluetoothSavedDeviceList.RemoveDevice(addr);
        }

        /// <summary>Removes devices from the device list: all, the paired or the unpaired ones; Known forgets the paired devices.</summary>
        public void ClearPairList(BluetoothDeviceListType listType)
        {
            BTDeviceInfo[] list = DeviceList.Value;
            switch (listType)
            {
                case BluetoothDeviceListType.All:
                    list = list.Where(d => d.Connected).ToArray();
                    BluetoothSavedDeviceList.Clear();
                    break;
                case BluetoothDeviceListType.PairedDevices:
                case BluetoothDeviceListType.PairedDevicesOnly:
                    list = list.Where(d => !d.Paired || d.Connected).ToArray();
                    BluetoothSavedDeviceList.Clear();
                    break;
                case BluetoothDeviceListType.UnpairedDevices:
                case BluetoothDeviceListType.NonPairedDevicesOnly:
                    list = list.Where(d => d.Paired || d.Connected).ToArray();
                    break;
                default:
                    BluetoothSavedDeviceList.Clear();
                    list = list.Select(d => { BTDeviceInfo c = Copy(d); c.Paired = false; c.LinkKey = string.Empty; return c; }).ToArray();
                    break;
            }
            DeviceList.Value = list;
        }

        /// <summary>
        /// Connects to a device in range with one profile, or with each enabled profile
        /// (ConnectAllEnabled, All, Auto); a codec and sample rate given become the A2DP codec
        /// settings first.
        /// </summary>
        public void ConnectToDevice(string address, BluetoothConnectProfile profile, BluetoothA2dpCodec? codec, BluetoothA2dpSampleRate? sampleRate,
            BluetoothSbcChannelMode? channelMode, Action<double, string> status, Action<string> complete)
        {
            InstrumentPipe radio = Radio(complete);
            if (radio == null)
                return;
            List<BluetoothProtocol> protocols = ProtocolsFor(profile);
            if (protocols.Count == 0)
            {
                complete("The profile " + ResourceService.GetString(profile) + " is not enabled.");
                return;
            }
            status(0, "Connecting to " + address);
            try
            {
                radio.BluetoothConnect(address);
            }
            catch (InvalidOperationException e)
            {
                complete(e.Message);
                return;
            }
            using (ChangeBatch.Open())
            {
                if (codec.HasValue)
                    CodecSettings.LegacyApiCodecValue = codec.Value;
                if (sampleRate.HasValue)
                    CodecSettings.LegacyApiSampleRateValue = sampleRate.Value;
                if (channelMode.HasValue)
                    CodecSettings.Sbc.ChannelMode.Value = channelMode.Value.ToChannelMode(false);
                var addr = new BTAddr(address);
                BTDeviceInfo device = UpdateDevice(addr, d => { d.Connected = true; d.Status = BluetoothDeviceStatus.Connected; }, true);
                ConnectedDevice.Value = device;
                var links = new List<ConnectedLink> { new ConnectedLink(BluetoothProtocol.None, BluetoothChannelType.Signaling) };
                links.AddRange(protocols.Select(p => new ConnectedLink(p, p == BluetoothProtocol.A2dp ? BluetoothChannelType.Media : p == BluetoothProtocol.Avrcp ? BluetoothChannelType.Control : BluetoothChannelType.Signaling)));
                ConnectedState.Value = links.ToArray();
                IsA2dpConnected.Value = protocols.Contains(BluetoothProtocol.A2dp);
                IsAvrcpConnected.Value = protocols.Contains(BluetoothProtocol.Avrcp);
                IsHfpConnected.Value = protocols.Contains(BluetoothProtocol.Hfp);
                IsHspConnected.Value = protocols.Contains(BluetoothProtocol.Hsp);
                AudioRouting.Value = IsA2dpConnected.Value ? BluetoothAudioRouting.A2dp : BluetoothAudioRouting.None;
            }
            status(100, "Connected to " + address);
            complete(string.Empty);
        }

        /// <summary>The profiles a connect opens.</summary>
        private List<BluetoothProtocol> ProtocolsFor(BluetoothConnectProfile profile)
        {
            var candidates = new List<KeyValuePair<BluetoothConnectProfile, BluetoothProtocol>>
            {
                new KeyValuePair<BluetoothConnectProfile, BluetoothProtocol>(BluetoothConnectProfile.A2DP, BluetoothProtocol.A2dp),
                new KeyValuePair<BluetoothConnectProfile, BluetoothProtocol>(BluetoothConnectProfile.AVRCP, BluetoothProtocol.Avrcp),
                new KeyValuePair<BluetoothConnectProfile, BluetoothProtocol>(BluetoothConnectProfile.HFP, BluetoothProtocol.Hfp),
                new KeyValuePair<BluetoothConnectProfile, BluetoothProtocol>(BluetoothConnectProfile.HSP, BluetoothProtocol.Hsp),
            };
            switch (profile)
            {
                case BluetoothConnectProfile.All:
                case BluetoothConnectProfile.Auto:
                case BluetoothConnectProfile.ConnectAllEnabled:
                    break;
                case BluetoothConnectProfile.Sink:
                    candidates.RemoveAll(c => c.Key != BluetoothConnectProfile.A2DP);
                    break;
                case BluetoothConnectProfile.HfpHf:
                    candidates.RemoveAll(c => c.Key != BluetoothConnectProfile.HFP);
                    break;
                default:
                    candidates.RemoveAll(c => c.Key != profile);
                    break;
            }
            return candidates.Where(c => IsProfileEnabled(c.Key)).Select(c => c.Value).ToList();
        }

        /// <summary>Stops a connect that runs: the link is dropped.</summary>
        public void CancelConnect()
        {
            InstrumentConnection.Current?.BluetoothRadio?.BluetoothDisconnect();
            CloseLink();
        }

        public void Disconnect(Action<double, string> status, Action<string> complete)
        {
            InstrumentPipe radio = Radio(complete);
            if (radio == null)
                return;
            status(0, "Disconnecting");
            radio.BluetoothDisconnect();
            CloseLink();
            status(100, "Disconnected");
            complete(string.Empty);
        }

        /// <summary>The link is gone: nothing is connected, streaming or in a call any more.</summary>
        private void CloseLink()
        {
            using (ChangeBatch.Open())
            {
                BTDeviceInfo device = ConnectedDevice.Value;
                if (device != null)
                    UpdateDevice(device.Addr, d => { d.Connected = false; d.Status = BluetoothDeviceStatus.Found; }, false);
                ConnectedDevice.Value = null;
                ConnectedState.Value = new ConnectedLink[0];
                foreach (var flag in new[] { IsA2dpConnected, IsAvrcpConnected, IsHfpConnected, IsHspConnected, IsA2dpStreamingStarted, IsScoOpen, IsCall, IsCallRinging })
                    flag.Value = false;
                AudioRouting.Value = BluetoothAudioRouting.None;
            }
        }

        /// <summary>Sends an AVRCP pass-through command to the device (an A2DP or AVRCP link must be open) and logs it.</summary>
        public void SendAvrcpCommand(BluetoothAvrcpCommand command)
        {
            if (Radio(null) == null || !(IsAvrcpConnected.Value || IsA2dpConnected.Value))
                throw APError.BluetoothCommandFailedDeviceNotConnected.MakeException();
            AvrcpSettings.LogCommand(new BluetoothAvrcpCommandInfo(DateTime.Now, command.ToString(), string.Empty, false, BluetoothAvrcpCommandInfoDisplayType.OperationIdType));
        }

        /// <summary>Sends an AT command on the hands-free link and logs it.</summary>
        public void SendATCommand(string command, bool? waitForResponse, Action<double, string> status, Action<string> complete)
        {
            if (Radio(complete) == null)
                return;
            if (!(IsHfpConnected.Value || IsHspConnected.Value))
            {
                complete("No hands-free or headset link is open.");
                return;
            }
            status(0, command);
            LogAtCommand(command, false);
            complete(string.Empty);
        }

        /// <summary>Starts or stops the A2DP stream (an A2DP link must be open).</summary>
        public void SetA2dpStreaming(bool on)
        {
            if (on && !IsA2dpConnected.Value)
                throw APError.BluetoothCommandFailedDeviceNotConnected.MakeException();
            IsA2dpStreamingStarted.Value = on;
        }

        public void HfpAgCommand(BluetoothHfpAgCommand command, Action<double, string> status, Action<string> complete)
        {
            CallCommand(IsHfpConnected, command.ToString(), status, complete);
        }

        public void HspAgCommand(BluetoothHspAgCommand command, Action<double, string> status, Action<string> complete)
        {
            CallCommand(IsHspConnected, command.ToString(), status, complete);
        }

        public void HfpHfCommand(BluetoothHfpHfCommand command, Action<double, string> status, Action<string> complete)
        {
            CallCommand(IsHfpConnected, command.ToString(), status, complete);
        }

        public void HspHsCommand(BluetoothHspHsCommand command, Action<double, string> status, Action<string> complete)
        {
            CallCommand(IsHspConnected, command.ToString(), status, complete);
        }

        /// <summary>
        /// A command of a hands-free or headset role (named as the enums name them) on its link:
        /// dial and answer bring a call up, ring lets it ring, hang up and reject end it, the
        /// headset's button answers a ringing call and ends one that is up, and the voice link
        /// opens and closes (audio then runs on it, or back on the A2DP stream).
        /// </summary>
        private void CallCommand(BoolKind link, string command, Action<double, string> status, Action<string> complete)
        {
            if (Radio(complete) == null)
                return;
            if (!link.Value)
            {
                complete("The " + link.Name.Substring(2, 3).ToUpperInvariant() + " link is not open.");
                return;
            }
            status(0, command);
            using (ChangeBatch.Open())
            {
                switch (command)
                {
                    case "Dial":
                        IsCall.Value = true;
                        break;
                    case "Ring":
                        IsCall.Value = true;
                        IsCallRinging.Value = true;
                        break;
                    case "Answer":
                        IsCallRinging.Value = false;
                        SetSco(true);
                        break;
                    case "Button":
                        if (IsCallRinging.Value)
                        {
                            IsCallRinging.Value = false;
                            SetSco(true);
                        }
                        else
                            EndCall();
                        break;
                    case "Hangup":
                    case "Reject":
                    case "RejectCall":
                        EndCall();
                        break;
                    case "OpenSco":
                    case "OpenAudio":
                        SetSco(true);
                        break;
                    default:
                        SetSco(false);
                        break;
                }
            }
            complete(string.Empty);
        }

        private void EndCall()
        {
            IsCall.Value = false;
            IsCallRinging.Value = false;
            SetSco(false);
        }

        private void SetSco(bool open)
        {
            IsScoOpen.Value = open;
            AudioRouting.Value = open ? BluetoothAudioRouting.Sco : IsA2dpConnected.Value ? BluetoothAudioRouting.A2dp : BluetoothAudioRouting.None;
        }

        /// <summary>Changes the device of the address in the device list (adding it when <paramref name="add"/>); the changed copy.</summary>
        private BTDeviceInfo UpdateDevice(BTAddr address, Action<BTDeviceInfo> change, bool add)
        {
            var list = DeviceList.Value.Select(Copy).ToList();
            BTDeviceInfo device = list.FirstOrDefault(d => d.Addr == address);
            if (device == null)
            {
                BTDeviceInfo saved = BluetoothSavedDeviceList.DeviceList.FirstOrDefault(d => d.Addr == address);
                device = saved != null ? Copy(saved) : new BTDeviceInfo { Addr = address, Status = BluetoothDeviceStatus.Found };
                if (!add)
                    return device;
                list.Add(device);
            }
            change(device);
            DeviceList.Value = list.ToArray();
            return device;
        }
    }
}
