using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The Bluetooth LE input of a signal path: whether an input uses it, and whether its link may be connected from the input's side.</summary>
    public class BluetoothLeInputKind : ContainerKind
    {
        public BluetoothLeInputKind()
            : base("BluetoothLeInput")
        {
            IsActiveConnectorKind = AddTransient(new BoolKind("IsActiveConnector"));
            IsConnectEnabledKind = AddTransient(new BoolKind("IsConnectEnabled"));
        }

        internal BoolKind IsActiveConnectorKind { get; }
        internal BoolKind IsConnectEnabledKind { get; }

        public IBoolKind_ReadOnly IsActiveConnector => IsActiveConnectorKind;

        /// <summary>Whether the link is connected from the input (when the output is Bluetooth LE as well, the output's settings connect it).</summary>
        public IBoolKind_ReadOnly IsConnectEnabled => IsConnectEnabledKind;
    }

    /// <summary>The Bluetooth LE output of a signal path: the volume the device is set to on connecting, and whether the input is Bluetooth LE as well.</summary>
    public class BluetoothLeOutputKind : ContainerKind
    {
        public BluetoothLeOutputKind()
            : base("BluetoothLeOutput")
        {
            DefaultVolume = Add(new IntKind("DefaultVolume", 127, 0, 127));
            SetDefaultVolume = Add(new BoolKind("SetDefaultVolume"));
            IsInputBluetoothKind = AddTransient(new BoolKind("IsInputBluetooth"));
        }

        /// <summary>The device's volume (0 to 127), set when <see cref="SetDefaultVolume"/>.</summary>
        public IntKind DefaultVolume { get; }

        public BoolKind SetDefaultVolume { get; }

        internal BoolKind IsInputBluetoothKind { get; }

        public IBoolKind_ReadOnly IsInputBluetooth => IsInputBluetoothKind;
    }

    /// <summary>
    /// The LE audio settings of a stream (unicast music or voice, broadcast): sample rate and
    /// frame duration (and the latency profile), and the QoS set they make, named as LE audio
    /// names them (kHz_frame_latency: frame 1 for 7.5 ms, 2 for 10 ms; latency 1 low, 2 high reliability).
    /// </summary>
    public abstract class BluetoothLeAudioSettingsKind : ContainerKind
    {
        private readonly StringKind _qosSet;

        protected BluetoothLeAudioSettingsKind(string name, BleSampleRate sampleRate)
            : base(name)
        {
            SampleRate = Add(new EnumKind<BleSampleRate>("SampleRate", sampleRate));
            FrameDuration = Add(new EnumKind<BleFrameDuration>("FrameDuration", BleFrameDuration.Frame10_0));
            _qosSet = AddTransient(new StringKind("QosSet", ComposeQosSet(sampleRate, BleFrameDuration.Frame10_0, true)));
            SampleRate.ValueChanged += (s, e) => UpdateQosSet();
            FrameDuration.ValueChanged += (s, e) => UpdateQosSet();
        }

        public EnumKind<BleSampleRate> SampleRate { get; }

        public EnumKind<BleFrameDuration> FrameDuration { get; }

        public IStringKind_ReadOnly QosSet => _qosSet;

        protected abstract bool LowLatency { get; }

        protected void UpdateQosSet()
        {
            _qosSet.Value = ComposeQosSet(SampleRate.Value, FrameDuration.Value, LowLatency);
        }

        private static string ComposeQosSet(BleSampleRate rate, BleFrameDuration frame, bool lowLatency)
        {
            return (int)rate + "_" + (frame == BleFrameDuration.Frame7_5 ? 1 : 2) + "_" + (lowLatency ? 1 : 2);
        }
    }

    [KindTag("BluetoothLeUnicastMusic")]
    public class BluetoothLeUnicastMusicSettingsKind : BluetoothLeAudioSettingsKind
    {
        public BluetoothLeUnicastMusicSettingsKind()
            : base("BluetoothLeUnicastMusic", BleSampleRate.F48000)
        {
            LatencyProfile = Add(new EnumKind<BleUCastMusicLatency>("LatencyProfile", BleUCastMusicLatency.HighReliability));
            LatencyProfile.ValueChanged += (s, e) => UpdateQosSet();
            UpdateQosSet();
        }

        public EnumKind<BleUCastMusicLatency> LatencyProfile { get; }

        protected override bool LowLatency => LatencyProfile != null && LatencyProfile.Value == BleUCastMusicLatency.LowLatency;
    }

    /// <summary>Voice runs at low latency, at 16 or 32 kHz.</summary>
    [KindTag("BluetoothLeUnicastVoice")]
    public class BluetoothLeUnicastVoiceSettingsKind : BluetoothLeAudioSettingsKind
    {
        public BluetoothLeUnicastVoiceSettingsKind()
            : base("BluetoothLeUnicastVoice", BleSampleRate.F32000)
        {
        }

        protected override bool LowLatency => true;
    }

    /// <summary>
    /// The LE audio broadcast (Auracast) the module sends: public or private, encrypted with a
    /// broadcast code, its id, the stream's audio settings, its presentation delay (µs) and channels.
    /// </summary>
    [KindTag("BluetoothLeBroadcast")]
    public class BluetoothLeBroadcastSettingsKind : BluetoothLeAudioSettingsKind
    {
        /// <summary>A broadcast code has at most 16 characters.</summary>
        public const int MaxBroadcastCodeLength = 16;

        public BluetoothLeBroadcastSettingsKind()
            : base("BluetoothLeBroadcast", BleSampleRate.F48000)
        {
            PublicBroadcast = Add(new BoolKind("PublicBroadcast", true));
            Encrypted = Add(new BoolKind("Encrypted"));
            Id = Add(new IntKind("Id", 0x223344, 0, 0xFFFFFF));
            BroadcastCode = Add(new StringKind("BroadcastCode"));
            AudioQuality = Add(new EnumKind<BleAudioQuality>("AudioQuality", BleAudioQuality.Standard));
            LatencyProfile = Add(new EnumKind<BleAuracastLatency>("LatencyProfile", BleAuracastLatency.HighReliability));
            PresentationDelay = Add(new IntKind("ProcessDelay", 40000, 0, 16777215));
            AudioChannels = Add(new EnumKind<BleAudioChannels>("Channels", BleAudioChannels.Stereo));
            LatencyProfile.ValueChanged += (s, e) => UpdateQosSet();
            UpdateQosSet();
        }

        public BoolKind PublicBroadcast { get; }
        public BoolKind Encrypted { get; }
        public IntKind Id { get; }
        public StringKind BroadcastCode { get; }
        public EnumKind<BleAudioQuality> AudioQuality { get; }
        public EnumKind<BleAuracastLatency> LatencyProfile { get; }
        public IntKind PresentationDelay { get; }
        public EnumKind<BleAudioChannels> AudioChannels { get; }

        protected override bool LowLatency => LatencyProfile != null && LatencyProfile.Value == BleAuracastLatency.LowLatency;
    }

    /// <summary>The profile a signal path asks the Bluetooth 5 module for; the module's link follows it.</summary>
    public class BleProfileRequestKind : EnumKind<BleProfile>
    {
        public BleProfileRequestKind()
            : base("ActiveBleProfile", BleProfile.None)
        {
        }

        protected override void OnValueChanged(System.EventArgs e)
        {
            base.OnValueChanged(e);
            SignalPathSetupContext setup = this.FindAncestorOf<SignalPathSetupContext>();
            BluetoothLeAudioSettingsKind settings = null;
            if (setup != null)
            {
                switch (Value)
                {
                    case BleProfile.Music:
                    case BleProfile.UnicastMusicSource:
                        settings = setup.UnicastMusicSettings;
                        break;
                    case BleProfile.Voice:
                    case BleProfile.UnicastVoiceSource:
                        settings = setup.UnicastVoiceSettings;
                        break;
                    case BleProfile.Broadcast:
                    case BleProfile.BroadcastSource:
                        settings = setup.BroadcastSettings;
                        break;
                }
            }
            this.FindAncestorOf<CoronaKind>()?.Bluetooth5.RequestProfile(Value, settings);
        }
    }
}
