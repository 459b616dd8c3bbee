using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using FenmeVio.UiModel.Commands;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Base of the Windows audio input and output view models: the device, its format, and the channel map
    /// that places device channels on the instrument's channels (TelvirixChannels, in channel order; the
    /// channel mapping control edits it by drag and drop). The map is the settings' ChannelMapping: one device
    /// channel index (zero-based) per instrument channel, 255 where a slot is empty.
    /// </summary>
    public abstract class WindowsAudioBaseUiModel : ConnectorUiModel
    {
        private const byte EmptySlot = 255;
        private readonly ISignalPathSetupEditor _editor;
        private WindowsAudioConnectorBaseSettings _settings;
        private List<ChannelInfo> _deviceChannels = new List<ChannelInfo>();
        private List<ChannelInfo> _telvirixChannels = new List<ChannelInfo>();
        private BasicCommand _assignChannelsCommand;
        private BasicCommand _removeChannelsCommand;
        private BasicCommand _selectFormatCommand;

        protected WindowsAudioBaseUiModel(WindowsAudioConnectorBaseSettings settings, int maxNumChannels, ISignalPathSetupEditor editor)
        {
            _settings = settings;
            _editor = editor;
            MaxNumChannels = maxNumChannels;
            _settings.SelectedDeviceChanged += OnDeviceChanged;
            _settings.DeviceListUpdated += OnDeviceListUpdated;
            _settings.DeviceStateUpdated += OnDeviceChanged;
            _settings.DeviceSettingChanged += OnDeviceSettingChanged;

            _assignChannelsCommand = new BasicCommand(AssignSelectedDeviceChannels, () => !AutoMap && SelectedDeviceChannels.Any(c => !c.Taken));
            _removeChannelsCommand = new BasicCommand(RemoveSelectedTelvirixChannels, () => !AutoMap && SelectedTelvirixChannels.Any(c => c.IsAssigned));
            _selectFormatCommand = new BasicCommand(ShowFormatSelection, () => _settings.ValidFormatsAvailable);
            RebuildChannels();
        }

        /// <summary>One channel of the device, where it is placed on an instrument channel (or an empty slot of the map).</summary>
        public class ChannelInfo
        {
            public ChannelInfo(int deviceChannel, string name, bool taken)
            {
                DeviceChannel = deviceChannel;
                Name = name;
                Taken = taken;
            }

            /// <summary>Zero-based device channel; -1 for an empty slot.</summary>
            public int DeviceChannel { get; }

            public string Name { get; }

            /// <summary>The device channel already stands on an instrument channel.</summary>
            public bool Taken { get; }

            public bool IsAssigned => DeviceChannel >= 0;

            public override string ToString() => Name;
        }

        public int MaxNumChannels { get; }

        public string[] Devices => _settings.Devices;

        public WindowsAudioDevice SelectedDevice
        {
            get => _settings.SelectedDevice;
            set => _settings.SelectedDevice = value;
        }

        public WindowsAudioFormat SelectedFormat => _settings.SelectedFormat;

        public bool AutoMap
        {
            get => _settings.AutoMap;
            set
            {
                _settings.AutoMap = value;
                RaisePropertyChanged(nameof(AutoMap));
                RebuildChannels();
            }
        }

        /// <summary>The device's channels; those on an instrument channel are Taken.</summary>
        public List<ChannelInfo> DeviceChannels => _deviceChannels;

        /// <summary>The instrument's channels in order, each with the device channel placed on it. Setting it writes the map.</summary>
        public List<ChannelInfo> TelvirixChannels
        {
            get => _telvirixChannels;
            set
            {
                var map = value.Take(MaxNumChannels).Select(c => c.IsAssigned ? (byte)c.DeviceChannel : EmptySlot).ToArray();
                _settings.ChannelMapping = map;
                RebuildChannels();
            }
        }

        public List<ChannelInfo> SelectedDeviceChannels { get; set; } = new List<ChannelInfo>();

        public List<ChannelInfo> SelectedTelvirixChannels { get; set; } = new List<ChannelInfo>();

        /// <summary>Places the selected free device channels after the last assigned instrument channel.</summary>
        public ICommand AssignChannelsCommand => _assignChannelsCommand;

        /// <summary>Takes the selected instrument channels off the map (one channel always stays).</summary>
        public ICommand RemoveChannelsCommand => _removeChannelsCommand;

        /// <summary>
        /// Opens the format window on the device's formats; choosing one selects it and closes the window.
        /// </summary>
        public ICommand SelectFormatCommand => _selectFormatCommand;

        /// <summary>Raised when TelvirixChannels holds new ChannelInfo objects (selections of the old ones are stale).</summary>
        public event Action TelvirixChannelsReconstructed;

        public static int NumAssignedChannels(List<ChannelInfo> channels)
        {
            return channels.Count(c => c != null && c.IsAssigned);
        }

        /// <summary>Reads the device's channels and the map again, as the mapping dialog opens.</summary>
        public void RefreshForDialogOpen()
        {
            RebuildChannels();
        }

        private void AssignSelectedDeviceChannels()
        {
            var channels = TelvirixChannels.Where(c => c.IsAssigned).ToList();
            channels.AddRange(SelectedDeviceChannels.Where(c => !c.Taken));
            TelvirixChannels = channels;
        }

        private void RemoveSelectedTelvirixChannels()
        {
            var removed = SelectedTelvirixChannels.Select(c => c.DeviceChannel).ToList();
            var channels = TelvirixChannels.Where(c => c.IsAssigned && !removed.Contains(c.DeviceChannel)).ToList();
            if (channels.Count > 0)
            {
                TelvirixChannels = channels;
            }
        }

        private void ShowFormatSelection()
        {
            using (var closeSignal = new Subject<bool>())
            using (var model = new WindowsAudioFormatSelectionUiModel(_settings.AvailableAudioFormats, format =>
            {
                _settings.SetSelectedFormat(format);
                closeSignal.OnNext(true);
            }))
            {
                _editor.ShowWindowsAudioFormatSelection(model, closeSignal);
            }
        }

        private void RebuildChannels()
        {
            var map = _settings.ChannelMapping;
            var device = _settings.GetDeviceChannels();
            _deviceChannels = device.Select(c => new ChannelInfo(c.Channel - 1, c.Name, map.Contains((byte)(c.Channel - 1)))).ToList();
            _telvirixChannels = map.Select(ch => ch == EmptySlot
                    ? new ChannelInfo(-1, string.Empty, false)
                    : new ChannelInfo(ch, device.FirstOrDefault(c => c.Channel - 1 == ch)?.Name ?? (ch + 1).ToString(), true))
                .ToList();
            SelectedDeviceChannels = new List<ChannelInfo>();
            SelectedTelvirixChannels = new List<ChannelInfo>();
            RaisePropertyChanged(nameof(DeviceChannels));
            RaisePropertyChanged(nameof(TelvirixChannels));
            _assignChannelsCommand?.RaiseCanExecuteChanged();
            _removeChannelsCommand?.RaiseCanExecuteChanged();
            TelvirixChannelsReconstructed?.Invoke();
        }

        /// <summary>
        /// Another device offers other formats and channels, so the format, the command and the map follow it.
        /// </summary>
        private void OnDeviceChanged()
        {
            RaisePropertyChanged(nameof(SelectedDevice));
            RaisePropertyChanged(nameof(SelectedFormat));
            _selectFormatCommand.RaiseCanExecuteChanged();
            RebuildChannels();
        }

        private void OnDeviceListUpdated()
        {
            RaisePropertyChanged(nameof(Devices));
        }

        private void OnDeviceSettingChanged(string property)
        {
            RaisePropertyChanged(nameof(AutoMap));
            RaisePropertyChanged(nameof(SelectedFormat));
            RebuildChannels();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _settings.SelectedDeviceChanged -= OnDeviceChanged;
                _settings.DeviceListUpdated -= OnDeviceListUpdated;
                _settings.DeviceStateUpdated -= OnDeviceChanged;
                _settings.DeviceSettingChanged -= OnDeviceSettingChanged;
                _assignChannelsCommand.Dispose();
                _removeChannelsCommand.Dispose();
                _selectFormatCommand.Dispose();
                _settings = null;
            }
        }
    }
}
