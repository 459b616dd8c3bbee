using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.PpcLib;
using DalleVex.Om.PpcLib.Pipes;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The instrument's Bluetooth 5 (LE audio) module (Statebase.Bluetooth5): its scan and pairing
    /// settings (saved with the project), and what it reports while it runs: the devices found,
    /// the device paired, whether it pairs, connects or broadcasts, and the profile the link runs.
    /// The actions go through the instrument's Bluetooth radio
    /// (<see cref="InstrumentConnection.BluetoothRadio"/>) and throw with the module's reason.
    /// </summary>
    public class Bluetooth5Kind : ContainerKind
    {
        private const string NoModuleMessage = "The instrument has no Bluetooth 5 module.";
        private Action<APException> _reportError;

        public Bluetooth5Kind()
            : base("Bluetooth5")
        {
            DeviceClass = Add(new StringKind("DeviceClass", "240404"));
            InquiryTimeout = Add(new IntKind("InquiryTimeout", 10, 1, 60));
            GetUnknownDevicesNames = Add(new BoolKind("GetUnknownDevicesNames"));
            AddressFilterValue = Add(new StringKind("AddressFilterValue"));
            PairMacAddress = Add(new StringKind("PairMacAddress"));
            PairingStrategy = Add(new EnumKind<BlePairingStrategy>("PairingStrategy", BlePairingStrategy.LE));
            TelvirixName = AddTransient(new StringKind("TelvirixName"));
            TelvirixAddress = AddTransient(new StringKind("TelvirixAddress"));
            TelvirixBroadcastName = AddTransient(new StringKind("TelvirixBroadcastName"));
            DeviceList = AddTransient(new BluetoothLeDeviceCollectionKind());
            IsBroadcasting = AddTransient(new BoolKind("IsBroadcasting"));
            IsPairing = AddTransient(new BoolKind("IsPairing"));
            IsConnecting = AddTransient(new BoolKind("IsConnecting"));
            PairedAddress = AddTransient(new StringKind("PairedAddress"));
            ConnectedProfileKind = AddTransient(new EnumKind<BleProfile>("ConnectedProfile", BleProfile.None));
        }

        /// <summary>The class of device the module shows (six hex digits).</summary>
        public StringKind DeviceClass { get; }

        /// <summary>How long a scan runs, in seconds.</summary>
        public IntKind InquiryTimeout { get; }

        /// <summary>Whether a scan asks the devices it found without a name for theirs.</summary>
        public BoolKind GetUnknownDevicesNames { get; }

        /// <summary>The part of the address a device found must have to be listed (empty: all).</summary>
        public StringKind AddressFilterValue { get; }

        /// <summary>The address the user pairs with.</summary>
        public StringKind PairMacAddress { get; }

        public EnumKind<BlePairingStrategy> PairingStrategy { get; }

        /// <summary>The module's own name, address and broadcast name, as the instrument reports them.</summary>
        public StringKind TelvirixName { get; }
        public StringKind TelvirixAddress { get; }
        public StringKind TelvirixBroadcastName { get; }

        /// <summary>The devices the last scan found.</summary>
        public BluetoothLeDeviceCollectionKind DeviceList { get; }

        public BoolKind IsBroadcasting { get; }
        public BoolKind IsPairing { get; }

        /// <summary>Whether the link to the paired device is being set up.</summary>
        public BoolKind IsConnecting { get; }

        /// <summary>The address of the device paired; empty when none is.</summary>
        public StringKind PairedAddress { get; }

        private EnumKind<BleProfile> ConnectedProfileKind { get; }

        /// <summary>The profile the link runs; it follows the profile a signal path asks for (<see cref="RequestProfile"/>).</summary>
        public IEnumKind_ReadOnly<BleProfile> ConnectedProfile => ConnectedProfileKind;

        /// <summary>
        /// Hands the module the handler of the errors it meets on its own (a link that fails while
        /// it sets up), and reads the module's name and address (the settings that call it are
        /// made once the instrument is connected).
        /// </summary>
        public void ConnectErrorServices(Action<APException> reportError)
        {
            _reportError = reportError;
            HwInfo hardware = OmManager.Instance?.HardwareInfo;
            bool present = hardware != null && hardware.IsBluetooth5Present;
            TelvirixName.Value = present ? hardware.Model.ToString() : string.Empty;
            TelvirixAddress.Value = present ? hardware.AzulAddress2 : string.Empty;
            TelvirixBroadcastName.Value = present ? hardware.Model + " Broadcast" : string.Empty;
        }

        private static InstrumentPipe Radio()
        {
            InstrumentConnection instrument = InstrumentConnection.Current;
            return (instrument != null && instrument.HardwareInfo.IsBluetooth5Present ? instrument.BluetoothRadio : null)
                ?? throw new InvalidOperationException(NoModuleMessage);
        }

        private static string Plain(string address)
        {
            return new string((address ?? string.Empty).Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        }

        /// <summary>Scans for devices; those whose address has the filter value are listed (a device without a name as "Unknown").</summary>
        public Task<bool> InquiryAsync(int timeout)
        {
            return Task.Run(() =>
            {
                string filter = Plain(AddressFilterValue.Value);
                var found = Radio().BluetoothInquiry()
                    .Where(d => filter.Length == 0 || Plain(d.Key).Contains(filter))
                    .Select(d => new BluetoothLeDeviceKind(Plain(d.Key), d.Value.Length > 0 ? d.Value : BluetoothLeDeviceCollectionKind.UnknownName))
                    .ToList();
                string paired = Plain(PairedAddress.Value);
                foreach (BluetoothLeDeviceKind device in found)
                {
                    device.Paired.Value = device.Address.Value == paired;
                    device.PairedLe.Value = device.Paired.Value;
                }
                DeviceList.ClearItems();
                DeviceList.AddRange(found);
                return true;
            });
        }

        /// <summary>Asks the device of the address for its name; the device list takes it.</summary>
        public Task DeviceName(string address)
        {
            return Task.Run(() =>
            {
                string plain = Plain(address);
                KeyValuePair<string, string> device = Radio().BluetoothInquiry().FirstOrDefault(d => Plain(d.Key) == plain);
                if (device.Key == null)
                    throw new InvalidOperationException("No Bluetooth device " + address + " answered.");
                foreach (BluetoothLeDeviceKind item in DeviceList.Items.Where(i => i.Address.Value == plain))
                    item.Name.Value = device.Value.Length > 0 ? device.Value : BluetoothLeDeviceCollectionKind.UnknownName;
            });
        }

        /// <summary>Starts or stops broadcasting (LE audio broadcast source).</summary>
        public Task Broadcast(bool on)
        {
            return Task.Run(() =>
            {
                Radio();
                IsBroadcasting.Value = on;
                ConnectedProfileKind.Value = on ? BleProfile.Broadcast : PairedAddress.Value.Length > 0 ? ConnectedProfileKind.Value : BleProfile.None;
            });
        }

        /// <summary>Pairs over LE with a device in range (address type 0 public, 1 random).</summary>
        public Task<bool> PairLeAsync(string address, int addressType)
        {
            return Task.Run(() =>
            {
                Radio().BluetoothConnect(address);
                string plain = Plain(address);
                PairedAddress.Value = plain;
                foreach (BluetoothLeDeviceKind item in DeviceList.Items)
                {
                    item.Paired.Value = item.Address.Value == plain;
                    item.PairedLe.Value = item.Paired.Value;
                    item.BondedAddress.Value = item.Paired.Value ? plain : string.Empty;
                }
                return true;
            });
        }

        /// <summary>Pairs the classic (BR/EDR) side of a device paired over LE; only the device paired over LE can.</summary>
        public Task<bool> PairRsiAsync(string address)
        {
            return Task.Run(() =>
            {
                Radio();
                return Plain(address) == Plain(PairedAddress.Value);
            });
        }

        /// <summary>Forgets the device paired: the link drops.</summary>
        public Task UnpairAsync()
        {
            return Task.Run(() =>
            {
                Radio().BluetoothDisconnect();
                PairedAddress.Value = string.Empty;
                foreach (BluetoothLeDeviceKind item in DeviceList.Items)
                {
                    item.Paired.Value = false;
                    item.PairedLe.Value = false;
                    item.BondedAddress.Value = string.Empty;
                }
                ConnectedProfileKind.Value = IsBroadcasting.Value ? BleProfile.Broadcast : BleProfile.None;
            });
        }

        private Dictionary<StreamInfoType, string> _streamInfo = new Dictionary<StreamInfoType, string>();

        /// <summary>What the module reports of the stream its link runs (empty for what it does not report, or without a stream).</summary>
        public string GetStreamInfo(StreamInfoType infoType)
        {
            string value;
            return _streamInfo.TryGetValue(infoType, out value) ? value : string.Empty;
        }

        /// <summary>
        /// A signal path asks for a profile, with the audio settings of its stream: the link to
        /// the paired device runs it (Broadcast needs no device), and the stream is set up as the
        /// settings say. Without a module or a device the profile stays as it is, and the error
        /// handler hears why.
        /// </summary>
        public void RequestProfile(BleProfile profile, BluetoothLeAudioSettingsKind settings = null)
        {
            if (profile == ConnectedProfileKind.Value)
                return;
            IsConnecting.Value = true;
            try
            {
                Radio();
                bool needsDevice = profile != BleProfile.None && profile != BleProfile.Disconnected && profile != BleProfile.Broadcast && profile != BleProfile.BroadcastSource;
                if (needsDevice && PairedAddress.Value.Length == 0)
                    throw new InvalidOperationException("No Bluetooth device is paired.");
                _streamInfo = DescribeStream(profile, settings);
                ConnectedProfileKind.Value = profile;
            }
            catch (InvalidOperationException e)
            {
                _reportError?.Invoke(APError.BluetoothSetProfileFailed.MakeException(e));
            }
            finally
            {
                IsConnecting.Value = false;
            }
        }

        /// <summary>The stream an LE audio link runs: LC3 at the settings' rate and frame duration (a broadcast also its id, presentation delay in µs and encryption).</summary>
        private static Dictionary<StreamInfoType, string> DescribeStream(BleProfile profile, BluetoothLeAudioSettingsKind settings)
        {
            var info = new Dictionary<StreamInfoType, string>();
            if (settings == null)
                return info;
            info[StreamInfoType.StreamType] = ResourceService.GetString(profile);
            info[StreamInfoType.Codec] = "LC3";
            info[StreamInfoType.SamplingRate] = ((int)settings.SampleRate.Value * 1000).ToString(System.Globalization.CultureInfo.InvariantCulture);
            info[StreamInfoType.FrameDuration] = settings.FrameDuration.Value == BleFrameDuration.Frame7_5 ? "7.5" : "10";
            if (settings is BluetoothLeBroadcastSettingsKind broadcast)
            {
                info[StreamInfoType.BroadId] = broadcast.Id.Value.ToString("X6");
                info[StreamInfoType.Pdel] = broadcast.PresentationDelay.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                info[StreamInfoType.Encrypted] = broadcast.Encrypted.Value.ToString();
            }
            return info;
        }
    }
}
