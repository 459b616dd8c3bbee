using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.RealTimeComm;
using DalleVex.Om.RealTimeComm.Internal;
using DalleVex.Om.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The instrument's classic Bluetooth module (Statebase.Bluetooth): how it shows itself and
    /// which profiles it offers (saved with the project), and what it reports while it runs: the
    /// devices it knows, the device it is connected to, its open links and the state of each
    /// profile, the AT commands it exchanged. The methods in BluetoothKind.Device.cs drive the
    /// module (inquiry, pairing, connecting, profile commands).
    /// </summary>
    public partial class BluetoothKind : ContainerKind
    {
        public BluetoothKind()
            : base("Bluetooth")
        {
            InquiryTimeout = Add(new IntKind("InquiryTimeout", 10, 1, 48));
            DiscoverAndConnectModeKind = Add(new EnumKind<BluetoothDiscoverAndConnectMode>("DiscoverAndConnectMode", BluetoothDiscoverAndConnectMode.Auto));
            ProfilesKind = Add(new EnumKind<BluetoothProfileSet>("Profiles", BluetoothProfileSet.Sink_HFP));
            AutoClassOfDevice = Add(new BoolKind("AutoClassOfDevice", true));
            ClassOfDevice = Add(new StringKind("ClassOfDevice", "240404"));
            A2dpEnabledKind = Add(new BoolKind("A2dpEnabled", true));
            HfpHspEnabledKind = Add(new BoolKind("HfpHspEnabled", true));
            AutoAnswerCalls = Add(new BoolKind("AutoAnswerCalls", true));
            SspMode = Add(new EnumKind<BluetoothSspPairingMode>("SspMode", BluetoothSspPairingMode.JustWorks));
            GetFriendlyNames = Add(new BoolKind("GetFriendlyNames", true));
            WidebandEnabled = Add(new BoolKind("WidebandEnabled"));
            KeepConnectionAlive = Add(new BoolKind("KeepConnectionAlive"));
            InquiryFilterSettings = Add(new BluetoothInquiryFilterSettingsKind());
            TxPowerLevel = Add(new EnumKind<BluetoothTransmitPower>("TxPowerLevel", BluetoothTransmitPower.Plus4));
            DebugMessagesEnabled = Add(new BoolKind("DebugMessagesEnabled"));
            ResetAfterDisconnect = Add(new BoolKind("ResetAfterDisconnect"));
            eScoLatency = Add(new IntKind("eScoLatency", 10, 4, 16));
            eScoRetx = Add(new EnumKind<BluetoothRetransmissionEffort>("eScoRetx", BluetoothRetransmissionEffort.PowerSavingOptimized));
            eScoPackets = Add(new IntKind("eScoPackets", 0x3C8, 0, 0x3FF));
            mSbcLatency = Add(new IntKind("mSbcLatency", 13, 4, 16));
            mSbcRetx = Add(new EnumKind<BluetoothRetransmissionEffort>("mSbcRetx", BluetoothRetransmissionEffort.LinkQualityOptimized));
            mSbcPackets = Add(new IntKind("mSbcPackets", 0x388, 0, 0x3FF));
            CodecSettings = Add(new BluetoothCodecSettingsCollectionKind());
            AvrcpSettings = Add(new BluetoothAvrcpSettingsKind());
            AvSyncReportingType = Add(new EnumKind<BluetoothAvSyncReporting>("AvSyncReportingType", BluetoothAvSyncReporting.Auto));
            AvSyncDelay = Add(new DoubleKind("AvSyncDelay", Unit.Seconds, 0, null, 0, 1));
            UseAvSyncInSignalPath = Add(new BoolKind("UseAvSyncInSignalPath"));
            I2sClockMaster = Add(new BoolKind("I2sClockMaster"));
            SraEnabled = Add(new BoolKind("SraEnabled", true));
            AnswerAtCommands = Add(new BoolKind("AnswerAtCommands"));
            FriendlyNameKind = Add(new StringKind("FriendlyName"));

            DeviceList = AddTransient(new CustomKind<BTDeviceInfo[]>("DeviceList", new BTDeviceInfo[0]));
            ConnectedDevice = AddTransient(new CustomKind<BTDeviceInfo>("ConnectedDevice"));
            ConnectedState = AddTransient(new CustomKind<ConnectedLink[]>("ConnectedState", new ConnectedLink[0]));
            IsA2dpConnected = AddTransient(new BoolKind("IsA2dpConnected"));
            IsAvrcpConnected = AddTransient(new BoolKind("IsAvrcpConnected"));
            IsHfpConnected = AddTransient(new BoolKind("IsHfpConnected"));
            IsHspConnected = AddTransient(new BoolKind("IsHspConnected"));
            IsA2dpStreamingStarted = AddTransient(new BoolKind("IsA2dpStreamingStarted"));
            IsScoOpen = AddTransient(new BoolKind("IsScoOpen"));
            IsCall = AddTransient(new BoolKind("IsCall"));
            IsCallRinging = AddTransient(new BoolKind("IsCallRinging"));
            CanOpenSco = AddTransient(new BoolKind("CanOpenSco"));
            CanCloseSco = AddTransient(new BoolKind("CanCloseSco"));
            CanMakeCall = AddTransient(new BoolKind("CanMakeCall"));
            AudioRouting = AddTransient(new EnumKind<BluetoothAudioRouting>("AudioRouting", BluetoothAudioRouting.None));
            IsFirmwareUpdateRequired = AddTransient(new BoolKind("IsFirmwareUpdateRequired"));
            ForceDisabled = AddTransient(new BoolKind("ForceDisabled"));

            foreach (BoolKind link in new[] { IsA2dpConnected, IsAvrcpConnected, IsHfpConnected, IsHspConnected, IsScoOpen, IsCall })
                link.ValueChanged += (s, e) => UpdateCallAbilities();
            AvrcpSettings.Enabled.ValueChanged += (s, e) => AvrcpEnabledChanged?.Invoke(this, EventArgs.Empty);
            FriendlyNameKind.ValueChanged += (s, e) => FriendlyNameChanged?.Invoke(this, EventArgs.Empty);
            ConnectedDevice.ValueChanged += (s, e) => MonitorItemsChanged?.Invoke(this, EventArgs.Empty);
            ConnectedState.ValueChanged += (s, e) => MonitorItemsChanged?.Invoke(this, EventArgs.Empty);
            ForceDisabled.ValueChanged += (s, e) => { if (ForceDisabled.Value) CloseLink(); };
            foreach (Om.StatebaseServices.ConcreteKinds.ScalarKind kind in new Om.StatebaseServices.ConcreteKinds.ScalarKind[] { IsFirmwareUpdateRequired, ProfilesKind, A2dpEnabledKind, HfpHspEnabledKind, IsA2dpConnected, IsHfpConnected, IsHspConnected })
                kind.ValueChanged += (s, e) => UpdateProfileValidity();
        }

        #region Settings (saved with the project)

        /// <summary>How long an inquiry runs, in seconds.</summary>
        public IntKind InquiryTimeout { get; }

        private EnumKind<BluetoothDiscoverAndConnectMode> DiscoverAndConnectModeKind { get; }

        /// <summary>Whether other devices find the module and may connect to it; changed through <see cref="SetDiscoverAndConnectMode"/>.</summary>
        public IEnumKind_ReadOnly<BluetoothDiscoverAndConnectMode> DiscoverAndConnectMode => DiscoverAndConnectModeKind;

        private EnumKind<BluetoothProfileSet> ProfilesKind { get; }

        /// <summary>The profiles the module offers (its role: A2DP source or sink, and the hands-free profile); changed through <see cref="SetProfiles"/>.</summary>
        public IEnumKind_ReadOnly<BluetoothProfileSet> Profiles => ProfilesKind;

        /// <summary>Whether the module's class of device follows its profiles (else <see cref="ClassOfDevice"/>).</summary>
        public BoolKind AutoClassOfDevice { get; }

        /// <summary>The class of device the module shows when it is not automatic (six hex digits).</summary>
        public StringKind ClassOfDevice { get; }

        private BoolKind A2dpEnabledKind { get; }

        /// <summary>Whether the module accepts A2DP connections; changed through <see cref="SetA2dpEnabled"/>.</summary>
        public IBoolKind_ReadOnly A2dpEnabled => A2dpEnabledKind;

        private BoolKind HfpHspEnabledKind { get; }

        /// <summary>Whether the module accepts HFP/HSP connections; changed through <see cref="SetHfpHspEnabled"/>.</summary>
        public IBoolKind_ReadOnly HfpHspEnabled => HfpHspEnabledKind;

        public BoolKind AutoAnswerCalls { get; }

        public EnumKind<BluetoothSspPairingMode> SspMode { get; }

        /// <summary>Whether an inquiry asks each device found for its name.</summary>
        public BoolKind GetFriendlyNames { get; }

        public BoolKind WidebandEnabled { get; }

        /// <summary>Whether the module keeps the link open while nothing plays.</summary>
        public BoolKind KeepConnectionAlive { get; }

        public BluetoothInquiryFilterSettingsKind InquiryFilterSettings { get; }

        public EnumKind<BluetoothTransmitPower> TxPowerLevel { get; }

        public BoolKind DebugMessagesEnabled { get; }

        /// <summary>Whether the module is reset after each disconnect.</summary>
        public BoolKind ResetAfterDisconnect { get; }

        /// <summary>The eSCO link's packets (CVSD voice): latency in ms, retransmission effort and packet types (a mask).</summary>
        public IntKind eScoLatency { get; }
        public EnumKind<BluetoothRetransmissionEffort> eScoRetx { get; }
        public IntKind eScoPackets { get; }

        /// <summary>The same for the mSBC (wideband speech) link.</summary>
        public IntKind mSbcLatency { get; }
        public EnumKind<BluetoothRetransmissionEffort> mSbcRetx { get; }
        public IntKind mSbcPackets { get; }

        public BluetoothCodecSettingsCollectionKind CodecSettings { get; }

        public BluetoothAvrcpSettingsKind AvrcpSettings { get; }

        /// <summary>How the A2DP sink reports its audio delay to the source: automatic, or <see cref="AvSyncDelay"/>.</summary>
        public EnumKind<BluetoothAvSyncReporting> AvSyncReportingType { get; }

        /// <summary>The delay the sink reports with custom reporting, in seconds.</summary>
        public DoubleKind AvSyncDelay { get; }

        /// <summary>Whether the delay the sink device reports counts as the signal path's delay (A2DP source).</summary>
        public BoolKind UseAvSyncInSignalPath { get; }

        /// <summary>Whether the module is the clock master of its I2S audio link.</summary>
        public BoolKind I2sClockMaster { get; }

        /// <summary>Whether the module recovers the clock by active frequency hopping (else adaptively).</summary>
        public BoolKind SraEnabled { get; }

        /// <summary>Whether the module answers AT commands beyond those the profile needs.</summary>
        public BoolKind AnswerAtCommands { get; }

        private StringKind FriendlyNameKind { get; }

        #endregion

        #region Running state

        /// <summary>The devices the module knows of (found by inquiry, paired, connected).</summary>
        public CustomKind<BTDeviceInfo[]> DeviceList { get; }

        /// <summary>The device the module is connected to; null when none is.</summary>
        public CustomKind<BTDeviceInfo> ConnectedDevice { get; }

        /// <summary>The links the module has open to the connected device.</summary>
        public CustomKind<ConnectedLink[]> ConnectedState { get; }

        public BoolKind IsA2dpConnected { get; }
        public BoolKind IsAvrcpConnected { get; }
        public BoolKind IsHfpConnected { get; }
        public BoolKind IsHspConnected { get; }
        public BoolKind IsA2dpStreamingStarted { get; }

        /// <summary>Whether the voice (SCO) link is open.</summary>
        public BoolKind IsScoOpen { get; }

        /// <summary>Whether a call is up (or ringing).</summary>
        public BoolKind IsCall { get; }
        public BoolKind IsCallRinging { get; }

        /// <summary>What may be done on the hands-free link now; they follow the links, the voice link and the call.</summary>
        public BoolKind CanOpenSco { get; }
        public BoolKind CanCloseSco { get; }
        public BoolKind CanMakeCall { get; }

        /// <summary>Where the module's audio runs: the A2DP stream, the voice link, or neither.</summary>
        public EnumKind<BluetoothAudioRouting> AudioRouting { get; }

        /// <summary>Whether the module's firmware must be updated before it can be used.</summary>
        public BoolKind IsFirmwareUpdateRequired { get; }

        /// <summary>Set while the project closes: the module drops its link and takes no commands.</summary>
        public BoolKind ForceDisabled { get; }

        #endregion

        public event EventHandler AvrcpEnabledChanged;

        public event EventHandler FriendlyNameChanged;

        /// <summary>Raised when what the Bluetooth monitor shows (the connected device, its links) changed.</summary>
        public event EventHandler MonitorItemsChanged;

        /// <summary>The name the module shows to other devices.</summary>
        public string FriendlyName
        {
            get { return FriendlyNameKind.Value; }
            set { FriendlyNameKind.Value = value ?? string.Empty; }
        }

        /// <summary>The module's own address; empty without a Bluetooth module.</summary>
        public string DeviceAddress
        {
            get { return DalleVex.FenmeVio.State.Facade.OmManager.Instance?.HardwareInfo.AzulAddress1 ?? string.Empty; }
        }

        /// <summary>Whether the module has its own address (one not programmed reads as empty).</summary>
        public bool IsBluetoothAddressProgrammedCorrectly
        {
            get
            {
                string address = DeviceAddress;
                return !string.IsNullOrEmpty(address) && !new BTAddr(address).IsEmpty;
            }
        }

        /// <summary>The module the instrument has, as the settings dialogs tell them apart.</summary>
        public BluetoothModuleVersion ModuleVersion
        {
            get
            {
                int version = DalleVex.FenmeVio.State.Facade.OmManager.Instance?.HardwareInfo.AzulVersion ?? 0;
                return version == 0 ? BluetoothModuleVersion.None : version == 1 ? BluetoothModuleVersion.LegacyWithAvrcp : BluetoothModuleVersion.AzulJunior;
            }
        }

        public bool SupportsWidebandSpeech
        {
            get { return DalleVex.FenmeVio.State.Facade.OmManager.Instance?.HardwareInfo.SupportsBluetoothWidebandSpeech ?? false; }
        }

        /// <summary>Whether the AT command log is kept: a hands-free or headset profile is offered.</summary>
        public bool AtCommandsEnabled
        {
            get { return HfpHspEnabledKind.Value && ProfilesKind.Value.HasHandsFree(); }
        }

        public void SetDiscoverAndConnectMode(BluetoothDiscoverAndConnectMode mode)
        {
            DiscoverAndConnectModeKind.Value = mode;
        }

        /// <summary>Changes the profiles; the module drops its link, as a device connected under the old role no longer fits.</summary>
        public void SetProfiles(BluetoothProfileSet profiles)
        {
            if (profiles == ProfilesKind.Value)
                return;
            ProfilesKind.Value = profiles;
            CloseLink();
        }

        public void SetA2dpEnabled(bool enabled)
        {
            A2dpEnabledKind.Value = enabled;
            if (!enabled && IsA2dpConnected.Value)
                CloseLink();
        }

        public void SetHfpHspEnabled(bool enabled)
        {
            HfpHspEnabledKind.Value = enabled;
            if (!enabled && (IsHfpConnected.Value || IsHspConnected.Value))
                CloseLink();
        }

        /// <summary>Whether the module offers a profile: A2DP, AVRCP and the hands-free profile of the profile set each by its own switch.</summary>
        public bool IsProfileEnabled(BluetoothConnectProfile profile)
        {
            BluetoothProfileSet set = ProfilesKind.Value;
            switch (profile)
            {
                case BluetoothConnectProfile.A2DP:
                case BluetoothConnectProfile.Sink:
                    return A2dpEnabledKind.Value;
                case BluetoothConnectProfile.AVRCP:
                    return AvrcpSettings.Enabled.Value;
                case BluetoothConnectProfile.HFP:
                case BluetoothConnectProfile.HfpHf:
                    return HfpHspEnabledKind.Value && set.HasHfp();
                case BluetoothConnectProfile.HSP:
                    return HfpHspEnabledKind.Value && set.HasHandsFree() && !set.HasHfp();
                default:
                    return A2dpEnabledKind.Value || HfpHspEnabledKind.Value || AvrcpSettings.Enabled.Value;
            }
        }

        /// <summary>The voice link can open on a hands-free link while it is closed, be closed while open; a call needs a hands-free link and no call.</summary>
        private void UpdateCallAbilities()
        {
            bool handsFree = IsHfpConnected.Value || IsHspConnected.Value;
            CanOpenSco.Value = handsFree && !IsScoOpen.Value;
            CanCloseSco.Value = handsFree && IsScoOpen.Value;
            CanMakeCall.Value = handsFree && !IsCall.Value;
        }

        #region AT command log

        private readonly List<BluetoothAtCommandInfo> _atCommands = new List<BluetoothAtCommandInfo>();

        /// <summary>The AT commands the module sent and received, in the order they happened.</summary>
        public IEnumerable<BluetoothAtCommandInfo> AtCommands
        {
            get
            {
                lock (_atCommands)
                    return _atCommands.ToArray();
            }
        }

        public void ClearAtCommands()
        {
            lock (_atCommands)
                _atCommands.Clear();
        }

        private void LogAtCommand(string command, bool isReceived)
        {
            if (!AtCommandsEnabled)
                return;
            lock (_atCommands)
                _atCommands.InsertItemInOrder(new BluetoothAtCommandInfo(DateTime.Now, command, isReceived));
        }

        #endregion

        /// <summary>Stores the user's notes on a device, in the device list and in the list of known devices.</summary>
        public void UpdateDeviceNotes(BTDeviceInfo device, string notes)
        {
            if (device == null)
                return;
            notes = notes ?? string.Empty;
            BTDeviceInfo[] list = DeviceList.Value.Select(d => d.Addr == device.Addr ? WithNotes(d, notes) : d).ToArray();
            DeviceList.Value = list;
            BluetoothSavedDeviceList.UpdateDeviceNotes(device.Addr, notes);
            BTDeviceInfo connected = ConnectedDevice.Value;
            if (connected != null && connected.Addr == device.Addr)
                ConnectedDevice.Value = WithNotes(connected, notes);
        }

        private static BTDeviceInfo WithNotes(BTDeviceInfo device, string notes)
        {
            BTDeviceInfo copy = Copy(device);
            copy.Notes = notes;
            return copy;
        }

        internal static BTDeviceInfo Copy(BTDeviceInfo device)
        {
            return new BTDeviceInfo
            {
                Addr = device.Addr,
                FriendlyName = device.FriendlyName,
                DeviceClass = device.DeviceClass,
                LinkKey = device.LinkKey,
                Notes = device.Notes,
                Paired = device.Paired,
                Connected = device.Connected,
                Status = device.Status,
                AvrcpEventMask = device.AvrcpEventMask,
            };
        }
    }

    /// <summary>What the profile sets of the Bluetooth module mean.</summary>
    public static class BluetoothProfileSetExtensions
    {
        /// <summary>Whether the module is the A2DP sink (it takes audio from the device, and sends it AVRCP commands).</summary>
        public static bool IsAvrcpController(this BluetoothProfileSet set)
        {
            switch (set)
            {
                case BluetoothProfileSet.A2dpSinkHfpHandsFreeAvrcp:
                case BluetoothProfileSet.A2dpSinkHspHeadsetAvrcp:
                case BluetoothProfileSet.A2DP_Sink:
                case BluetoothProfileSet.A2dpSink_HfpHandsFree:
                case BluetoothProfileSet.A2dpSink_HspHeadset:
                case BluetoothProfileSet.A2dpSinkAvrcp:
                case BluetoothProfileSet.A2dpSinkHfpHandsFree:
                case BluetoothProfileSet.A2dpSinkHsHeadset:
                case BluetoothProfileSet.Sink_HFP:
                case BluetoothProfileSet.Sink_HSP:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Whether a connect with the profile fits the module's profile set (A2DP and AVRCP fit every set, HFP and HSP the sets that have them).</summary>
        public static bool IsValid(this BluetoothConnectProfile profile, BluetoothProfileSet set)
        {
            if (set == BluetoothProfileSet.None || set == BluetoothProfileSet.Unknown || set == BluetoothProfileSet.NoneProfileSet)
                return false;
            switch (profile)
            {
                case BluetoothConnectProfile.HFP:
                case BluetoothConnectProfile.HfpHf:
                    return set.HasHfp();
                case BluetoothConnectProfile.HSP:
                    return set.HasHandsFree() && !set.HasHfp();
                default:
                    return true;
            }
        }

        /// <summary>Whether the set has a hands-free or headset profile (either role).</summary>
        public static bool HasHandsFree(this BluetoothProfileSet set)
        {
            return set.HasHfp() || set.HasHsp();
        }

        public static bool HasHfp(this BluetoothProfileSet set)
        {
            switch (set)
            {
                case BluetoothProfileSet.A2dpSourceHfpGatewayAvrcp:
                case BluetoothProfileSet.A2dpSinkHfpHandsFreeAvrcp:
                case BluetoothProfileSet.A2dpSink_HfpHandsFree:
                case BluetoothProfileSet.A2dpSinkHfpHandsFree:
                case BluetoothProfileSet.A2dpSource_HfpAudioGateway:
                case BluetoothProfileSet.A2dpSourceAgHfpAg:
                case BluetoothProfileSet.HandsFree:
                case BluetoothProfileSet.Sink_HFP:
                case BluetoothProfileSet.Source_HFP:
                    return true;
                default:
                    return false;
            }
        }

        private static bool HasHsp(this BluetoothProfileSet set)
        {
            switch (set)
            {
                case BluetoothProfileSet.A2dpSourceHspGatewayAvrcp:
                case BluetoothProfileSet.A2dpSinkHspHeadsetAvrcp:
                case BluetoothProfileSet.A2dpSink_HspHeadset:
                case BluetoothProfileSet.A2dpSinkHsHeadset:
                case BluetoothProfileSet.A2dpSource_HspdAudioGateway:
                case BluetoothProfileSet.A2dpSourceHsAg:
                case BluetoothProfileSet.Sink_HSP:
                case BluetoothProfileSet.Source_HSP:
                    return true;
                default:
                    return false;
            }
        }
    }
}
