using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A Windows audio connector of the signal path (capture for the input, render for the
    /// output): the device chosen and its format, the device channels mapped to the analyzer's
    /// (automatically, or as given), the buffer length, and each device channel's volume (the
    /// first's for all while they track it). The devices present, the formats the chosen one
    /// takes and whether it is connected are running state, which the Windows audio host tells
    /// (see <see cref="RefreshDevices"/>).
    /// </summary>
    public abstract class WindowsAudioConnectorBaseKind : ContainerKind, IWindowsAudioConnectorKind
    {
        public const int MaxDeviceChannels = 16;

        private readonly bool _capture;

        protected WindowsAudioConnectorBaseKind(string name, bool capture)
            : base(name)
        {
            _capture = capture;
            SelectedDeviceKind = Add(new CustomKind<WindowsAudioDevice>("SelectedDevice"));
            SelectedFormatKind = Add(new CustomKind<WindowsAudioFormat>("SelectedFormat", new WindowsAudioFormat()));
            AutoMapKind = Add(new BoolKind("AutoMap", true));
            ChannelMappingKind = Add(new CustomKind<byte[]>("ChannelMapping", new byte[0]));
            BufferLengthKind = Add(new IntKind("BufferLength", 4800, 1));
            VolumeTrackCh1Kind = Add(new BoolKind("VolumeTrackCh1", true));
            Volumes = Add(new ArrayKind<DoubleKind>("Volumes", MaxDeviceChannels, (n, i) => new DoubleKind(n, Unit.dB, 0, null, null, 0)));
            DevicesKind = AddTransient(new CustomKind<WindowsAudioDevice[]>("Devices", new WindowsAudioDevice[0]));
            FormatsKind = AddTransient(new CustomKind<List<WindowsAudioFormat>>("AvailableAudioFormats", new List<WindowsAudioFormat>()));
            ConnectionStatusKind = AddTransient(new EnumKind<WindowsAudioConnectionStatus>("ConnectionStatus", WindowsAudioConnectionStatus.Disconnected));
            DevicesKind.ValueChanged += (s, e) => DeviceListUpdated?.Invoke();
            SelectedDeviceKind.ValueChanged += (s, e) => SelectedDeviceChanged?.Invoke();
            ConnectionStatusKind.ValueChanged += (s, e) =>
            {
                DeviceStateUpdated?.Invoke();
                if (ConnectionStatusKind.Value == WindowsAudioConnectionStatus.Disconnected)
                    SessionDisconnected?.Invoke();
            };
        }

        public event Action DeviceListUpdated;

        public event Action SelectedDeviceChanged;

        public event Action DeviceStateUpdated;

        /// <summary>Raised when the chosen device went away.</summary>
        public event Action SessionDisconnected;

        public CustomKind<WindowsAudioDevice> SelectedDeviceKind { get; }

        public CustomKind<WindowsAudioFormat> SelectedFormatKind { get; }

        public BoolKind AutoMapKind { get; }

        /// <summary>The device channel of each analyzer channel, when not mapped automatically.</summary>
        public CustomKind<byte[]> ChannelMappingKind { get; }

        public IntKind BufferLengthKind { get; }

        public BoolKind VolumeTrackCh1Kind { get; }

        /// <summary>Each device channel's volume.</summary>
        public ArrayKind<DoubleKind> Volumes { get; }

        public CustomKind<WindowsAudioDevice[]> DevicesKind { get; }

        public CustomKind<List<WindowsAudioFormat>> FormatsKind { get; }

        public EnumKind<WindowsAudioConnectionStatus> ConnectionStatusKind { get; }

        public WindowsAudioDevice[] Devices => DevicesKind.Value;

        public List<WindowsAudioFormat> AvailableAudioFormats => FormatsKind.Value;

        public WindowsAudioConnectionStatus ConnectionStatus => ConnectionStatusKind.Value;

        public bool IsConnected => ConnectionStatus == WindowsAudioConnectionStatus.Connected;

        /// <summary>Whether the chosen device could not be opened.</summary>
        public bool ErrorOnConnection => ConnectionStatus == WindowsAudioConnectionStatus.Error;

        public bool IsNoneDevSelected => SelectedDeviceKind.Value == null;

        public int BufferLength => BufferLengthKind.Value;

        public bool AutoMap
        {
            get => AutoMapKind.Value;
            set => AutoMapKind.Value = value;
        }

        public bool VolumeTrackCh1
        {
            get => VolumeTrackCh1Kind.Value;
            set => VolumeTrackCh1Kind.Value = value;
        }

        /// <summary>The speaker positions (WAVEFORMATEXTENSIBLE channel mask) of the chosen format's channels, in the usual order: front left and right, center, LFE, back, side.</summary>
        public uint ChannelMask
        {
            get
            {
                uint[] masks = { 0, 0x4, 0x3, 0x7, 0x33, 0x37, 0x3F, 0x13F, 0x63F };
                uint channels = GetSelectedFormat().NumberOfChannels;
                return channels < masks.Length ? masks[channels] : (uint)((1L << (int)Math.Min(channels, 31)) - 1);
            }
        }

        public WindowsAudioDevice GetSelectedDevice() => SelectedDeviceKind.Value;

        public WindowsAudioFormat GetSelectedFormat() => SelectedFormatKind.Value;

        /// <summary>Chooses a format the device takes; whether that changed the format. One not offered is refused.</summary>
        public bool SetSelectedFormat(WindowsAudioFormat format)
        {
            if (!AvailableAudioFormats.Contains(format))
                throw new APException("The requested format doesn't exist in the list of available audio formats.", APError.WindowsAudioFormatNotSupported);
            return ChangeBatch.Commit(new ScalarChange(SelectedFormatKind, format)) > 0;
        }

        /// <summary>Maps device channels to the analyzer's channels as given (empty to map automatically), in one transaction.</summary>
        public void SetChannelMapping(byte[] mapping)
        {
            ChangeBatch.Commit(new ScalarChange(ChannelMappingKind, mapping ?? new byte[0]), new ScalarChange(AutoMapKind, mapping == null || mapping.Length == 0));
        }

        /// <summary>The device channels mapped (empty while they map automatically) and the channels of the format.</summary>
        public (byte[] chmapping, uint chCount) GetChannelMapping()
        {
            return (AutoMap ? new byte[0] : ChannelMappingKind.Value, GetSelectedFormat().NumberOfChannels);
        }

        /// <summary>Each device channel's volume setting (the first's for every channel while they track it).</summary>
        public IDoubleKind_ReadWrite[] GetDeviceVolumeSetting()
        {
            return Enumerable.Range(0, Volumes.Length).Select(i => (IDoubleKind_ReadWrite)Volumes[VolumeTrackCh1 ? 0 : i]).ToArray();
        }

        /// <summary>Chooses no device, in one transaction.</summary>
        public void SelectNoneDev(bool bubbleExceptions)
        {
            ChangeBatch.Commit(new ScalarChange(SelectedDeviceKind, null), new ScalarChange(FormatsKind, new List<WindowsAudioFormat>()),
                new ScalarChange(ConnectionStatusKind, WindowsAudioConnectionStatus.Disconnected));
        }

        /// <summary>
        /// Chooses a device present and takes the formats it offers (keeping the chosen format if
        /// it offers it, else its first). A device that is not present is refused when
        /// <paramref name="bubbleExceptions"/>, else left.
        /// </summary>
        public void SetSelectedDevice(WindowsAudioDevice device, bool bubbleExceptions)
        {
            if (device == null || !Devices.Contains(device))
            {
                if (bubbleExceptions)
                    throw ApiExtensions.MakeException(APError.WindowsAudioDeviceDisconnected);
                return;
            }
            WindowsAudioFormat[] formats = OmManager.Instance?.WindowsAudioHost?.GetFormats(device, _capture) ?? new WindowsAudioFormat[0];
            WindowsAudioFormat format = formats.Contains(GetSelectedFormat()) ? GetSelectedFormat() : formats.FirstOrDefault() ?? new WindowsAudioFormat();
            ChangeBatch.Commit(new ScalarChange(SelectedDeviceKind, device), new ScalarChange(FormatsKind, formats.ToList()),
                new ScalarChange(SelectedFormatKind, format),
                new ScalarChange(ConnectionStatusKind, formats.Length > 0 ? WindowsAudioConnectionStatus.Connected : WindowsAudioConnectionStatus.Error));
        }

        /// <summary>
        /// Reads the devices present from the Windows audio host (none without one); the chosen
        /// device is connected again when it is present, else it counts as disconnected.
        /// </summary>
        public void RefreshDevices()
        {
            WindowsAudioDevice[] devices = OmManager.Instance?.WindowsAudioHost?.GetDevices(_capture) ?? new WindowsAudioDevice[0];
            ChangeBatch.Commit(new ScalarChange(DevicesKind, devices));
            if (SelectedDeviceKind.Value != null && devices.Contains(SelectedDeviceKind.Value))
                SetSelectedDevice(SelectedDeviceKind.Value, false);
            else
                ChangeBatch.Commit(new ScalarChange(ConnectionStatusKind, WindowsAudioConnectionStatus.Disconnected));
        }
    }

    /// <summary>The Windows audio input (a capture device).</summary>
    public class WindowsAudioInputKind : WindowsAudioConnectorBaseKind
    {
        public WindowsAudioInputKind()
            : base("WindowsAudioInput", true)
        {
        }
    }

    /// <summary>The Windows audio output (a render device): how samples scale to analog units, and dither.</summary>
    public class WindowsAudioOutputKind : WindowsAudioConnectorBaseKind
    {
        public WindowsAudioOutputKind()
            : base("WindowsAudioOutput", false)
        {
            OutputScalingMode = Add(new EnumKind<WindowsAudioScalingMode>("OutputScalingMode", WindowsAudioScalingMode.Digital));
            AnalogOutputScalingFactor = Add(new DoubleKind("AnalogOutputScalingFactor", Unit.Ratio, 1, null, 0));
            IsDitherEnabled = Add(new BoolKind("IsDitherEnabled"));
        }

        public EnumKind<WindowsAudioScalingMode> OutputScalingMode { get; }

        public DoubleKind AnalogOutputScalingFactor { get; }

        public BoolKind IsDitherEnabled { get; }
    }
}
