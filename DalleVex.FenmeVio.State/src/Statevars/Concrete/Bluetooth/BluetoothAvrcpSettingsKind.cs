using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.Om.Common;
using DalleVex.Om.RealTimeComm;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.Om.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The AVRCP settings of the Bluetooth link (remote control of playback): whether the profile
    /// is offered and in which version, the absolute volume (0 mute to 127 full), and as target
    /// the playback status it reports and whether it applies the commands it gets to the
    /// generator. As controller it shows what the device reports (running state).
    /// </summary>
    public class BluetoothAvrcpSettingsKind : ContainerKind
    {
        public const int MaxAbsoluteVolume = 127;

        public BluetoothAvrcpSettingsKind(string name = "AvrcpSettings")
            : base(name)
        {
            EnabledKind = Add(new BoolKind("Enabled"));
            VersionKind = Add(new EnumKind<BluetoothAvrcpVersion>("Version", BluetoothAvrcpVersion.Version1_4));
            AbsoluteVolumeKind = Add(new IntKind("AbsoluteVolume", MaxAbsoluteVolume, 0, MaxAbsoluteVolume));
            PlaybackStatus = Add(new EnumKind<BluetoothAvrcpPlaybackStatus>("PlaybackStatus", BluetoothAvrcpPlaybackStatus.AvrcpPlayStatusAuto));
            ApplyGeneratorSettings = Add(new BoolKind("ApplyGeneratorSettings", true));
            Filter = Add(new EnumKind<BluetoothAvrcpCommandInfoFilter>("Filter", BluetoothAvrcpCommandInfoFilter.None));
            PlayStatusIndicator = AddTransient(new EnumKind<BluetoothAvrcpPlaybackStatus>("PlayStatusIndicator", BluetoothAvrcpPlaybackStatus.AvrcpPlayStatusStopped));
            PlaybackPosition = AddTransient(new DoubleKind("PlaybackPosition", Unit.Seconds, 0));
            RewindPressed = AddTransient(new BoolKind("RewindPressed"));
            FastForwardPressed = AddTransient(new BoolKind("FastForwardPressed"));
            AbsoluteVolumeKind.SetActiveRule(ActiveRuleType.Normal, () => EventsSupported, VersionKind, EnabledKind);
        }

        private BoolKind EnabledKind { get; }

        private EnumKind<BluetoothAvrcpVersion> VersionKind { get; }

        private IntKind AbsoluteVolumeKind { get; }

        /// <summary>Whether the profile is offered; changed through <see cref="SetEnabled"/>.</summary>
        public IBoolKind_ReadOnly Enabled => EnabledKind;

        public IEnumKind_ReadOnly<BluetoothAvrcpVersion> Version => VersionKind;

        /// <summary>The absolute volume (AVRCP 1.4); changed through <see cref="SetAbsoluteVolume"/>.</summary>
        public IIntKind_ReadOnly AbsoluteVolume => AbsoluteVolumeKind;

        public EnumKind<BluetoothAvrcpPlaybackStatus> PlaybackStatus { get; }

        /// <summary>Whether, as target, the commands the device sends (play, stop, volume) act on the generator.</summary>
        public BoolKind ApplyGeneratorSettings { get; }

        /// <summary>Which commands the command log shows.</summary>
        public EnumKind<BluetoothAvrcpCommandInfoFilter> Filter { get; }

        /// <summary>The playback status the device reported last.</summary>
        public EnumKind<BluetoothAvrcpPlaybackStatus> PlayStatusIndicator { get; }

        /// <summary>The playback position the device reported last, in seconds.</summary>
        public DoubleKind PlaybackPosition { get; }

        public BoolKind RewindPressed { get; }

        public BoolKind FastForwardPressed { get; }

        /// <summary>Whether the link has notifications and the absolute volume (AVRCP 1.4 and enabled).</summary>
        public bool EventsSupported
        {
            get { return EnabledKind.Value && VersionKind.Value == BluetoothAvrcpVersion.Version1_4; }
        }

        public void SetEnabled(bool enabled)
        {
            EnabledKind.Value = enabled;
        }

        public void SetVersion(BluetoothAvrcpVersion version)
        {
            VersionKind.Value = version;
        }

        private readonly System.Collections.Generic.List<BluetoothAvrcpCommandInfo> _commandLog = new System.Collections.Generic.List<BluetoothAvrcpCommandInfo>();

        /// <summary>The AVRCP commands sent and received on the link, in the order they happened (running state).</summary>
        public System.Collections.Generic.IEnumerable<BluetoothAvrcpCommandInfo> CommandLog
        {
            get
            {
                lock (_commandLog)
                    return _commandLog.ToArray();
            }
        }

        public void LogCommand(BluetoothAvrcpCommandInfo command)
        {
            lock (_commandLog)
                _commandLog.InsertItemInOrder(command);
        }

        public void ClearCommandsLog()
        {
            lock (_commandLog)
                _commandLog.Clear();
        }

        /// <summary>Sets the absolute volume; a value outside 0 to 127 is refused.</summary>
        public void SetAbsoluteVolume(int volume)
        {
            AbsoluteVolumeKind.Value = volume;
        }
    }
}
