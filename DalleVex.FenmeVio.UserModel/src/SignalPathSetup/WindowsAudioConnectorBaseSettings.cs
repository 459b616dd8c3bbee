/*
 * Wraps a Windows audio connector's shared state object as a user-model settings container and as
 * a remotable device API. Device selection, audio format, channel mapping and volume tracking are
 * read from and written to that state object, and its session, device-list, selection and
 * device-state events are re-raised as this class's own events. The channel mapping is a byte
 * array indexed by mapping slot whose entries are device channel numbers; when the state holds
 * none, an identity mapping capped at the maximum channel count is generated. The nested DeviceApi
 * works on the same state object and edits that mapping, reporting its argument errors through
 * ErrorService instead of throwing them. Channel info objects are rebuilt on each request, and the
 * previous set is disposed first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// Base for Windows audio connector settings; a derived class supplies the channel limit, the
    /// report field suffix and the DefaultChannelName used to name channels that the channel mask
    /// does not cover.
    /// </summary>
    public abstract class WindowsAudioConnectorBaseSettings : UserModelSettingsContainer
    {
        #region Constructors

        public WindowsAudioConnectorBaseSettings(WindowsAudioConnectorBaseKind statevars, int maxNumChs, string fieldIdentifier, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            _statevars = statevars;
            _maxNumChs = maxNumChs; 
            FieldIdentifier = fieldIdentifier;
            _unitReferences = unitReferences;
            // DefaultChannelName is an abstract property read here, inside the base constructor,
            // so the derived override runs before the derived constructor body and must not depend
            // on fields that body sets.
            _deviceApi = new DeviceApi(_statevars, maxNumChs, DefaultChannelName, _unitReferences);
            _deviceApi.SettingChanged += OnDeviceSettingChanged;

            // These four subscriptions keep this object reachable from the state object until
            // Dispose removes them.
            _statevars.SessionDisconnected += OnSessionDisconnected;
            _statevars.DeviceListUpdated += OnDeviceListUpdated;
            _statevars.SelectedDeviceChanged += OnSelectedDeviceChanged;
            _statevars.DeviceStateUpdated += OnDeviceStateUpdated;
        }

        /// <summary>
        /// After disposal _statevars and _deviceApi are null, so members that read them cannot be
        /// used any more.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                _statevars.DeviceListUpdated -= OnDeviceListUpdated;
                _statevars.SelectedDeviceChanged -= OnSelectedDeviceChanged;
                _statevars.DeviceStateUpdated -= OnDeviceStateUpdated;
                _statevars.SessionDisconnected -= OnSessionDisconnected;
                _statevars = null;
                // Disposes only the channels handed out by GetDeviceChannels; the DeviceApi holds
                // and disposes its own separate set.
                DisposeDeviceChannels(_deviceChannels);
                _deviceApi.SettingChanged -= OnDeviceSettingChanged;
                _deviceApi.Dispose();
                _deviceApi = null;
            }
        }

        /// <summary>
        /// Accepts null because _deviceChannels stays null until GetDeviceChannels is first called.
        /// </summary>
        private static void DisposeDeviceChannels(IEnumerable<DeviceChannel> deviceChannels)
        {
            foreach (var channel in deviceChannels ?? Enumerable.Empty<DeviceChannel>())
            {
                channel.Dispose();
            }
        }

        #endregion //Constructors

        #region API methods

        public WindowsAudioDevice[] GetDevices()
            => _statevars.Devices;

        public WindowsAudioDevice SelectedDevice
        {
            get => _statevars.GetSelectedDevice();
            set
            {
                // Null selects the none device; both branches pass bubbleExceptions false, unlike
                // SetSelectedDevice(string), which passes true.
                if (value == null)
                {
                    _statevars.SelectNoneDev(bubbleExceptions: false);
                }
                else
                {
                    _statevars.SetSelectedDevice(value, bubbleExceptions: false);
                }
            }
        }
       
        /// <summary>
        /// Builds a new wrapper array on every read, copying each valid format's four fields into a
        /// WindowsAudioFormatApi as ints.
        /// </summary>
        public IWindowsAudioFormat[] AvailableAudioFormats
        {
            get
            {
                var retVal = new IWindowsAudioFormat[ValidFormats.Count];
                for (var i = 0; i < ValidFormats.Count; i++)
                {
                    retVal[i] = new WindowsAudioFormatApi(ValidFormats[i]);
                }
                return retVal;
            }
        }

        public IWindowsAudioFormat GetSelectedFormat()
            => InvokeServices.DoInvoke(() => new WindowsAudioFormatApi(SelectedFormat));

        /// <summary>
        /// The ints are cast to uint and the resulting format is accepted only if ValidFormats
        /// contains it; otherwise an APException with WindowsAudioFormatNotSupported is thrown and
        /// the selection is left unchanged.
        /// </summary>
        public void SetSelectedFormat(int sampleRate, int numberOfChannels, int bitDepth, int wordWidth)
        {
            var newFormat = new WindowsAudioFormat { SampleRate = (uint)sampleRate, NumberOfChannels = (uint)numberOfChannels, BitDepth = (uint)bitDepth, WordWidth = (uint)wordWidth };
            if (ValidFormats.Contains(newFormat))
            {
                InvokeServices.DoInvoke(() => SelectedFormat = newFormat);
            }
            else
            {
                throw new APException("The requested format doesn't exist in the list of available audio formats.", APError.WindowsAudioFormatNotSupported);
            }
        }

        public WindowsAudioFormat SelectedFormat
        {
            get => _statevars.GetSelectedFormat();
            set
            {
                // The state reports whether the format actually changed, and only then are
                // listeners told that ChannelMapping changed.
                var updated = _statevars.SetSelectedFormat(value);
                if (updated)
                {
                    OnDeviceSettingChanged(nameof(ChannelMapping));
                }
            }
        }

        /// <summary>
        /// Routes through the int overload so interface callers get the same validation against
        /// ValidFormats.
        /// </summary>
        public void SetSelectedFormat(IWindowsAudioFormat format)
        {
            SetSelectedFormat(format.SampleRate, format.NumberOfChannels, format.BitDepth, format.WordWidth);
        }

        public List<WindowsAudioFormat> ValidFormats => _statevars.AvailableAudioFormats;

        public Int32 BufferLength => _statevars.BufferLength;

        public Boolean AutoMap
        {
            get => _statevars.AutoMap;
            set => _statevars.AutoMap = value;
        }

        /// <summary>
        /// The getter returns the generated identity mapping when the state stores none; the setter
        /// writes the array as given with no checks here.
        /// </summary>
        public Byte[] ChannelMapping
        {
            get
            {
                var (chmapping, _) = GetChannelMapping(_statevars, _maxNumChs);
                return chmapping;
            }
            set => _statevars.SetChannelMapping(value);
        }

        public Boolean VolumeTrackCh1
        {
            get => _statevars.VolumeTrackCh1;
            set => _statevars.VolumeTrackCh1 = value;
        }

        /// <summary>
        /// The previously returned channels are disposed, volume settings included, before the
        /// array is replaced, so callers should not keep channels from an earlier call.
        /// </summary>
        public DeviceChannel[] GetDeviceChannels()
        {
            DisposeDeviceChannels(_deviceChannels);

            _deviceChannels = GetDeviceChannels(_statevars, _maxNumChs, DefaultChannelName, _unitReferences);

            return _deviceChannels;
        }

        /// <summary>
        /// Creates one channel per device channel count reported by the state, which is not capped
        /// by maxNumChs; channel numbers are 1-based, so a count of 2 gives Channel 1 and Channel
        /// 2, and the volume array must hold at least that many entries.
        /// </summary>
        private static DeviceChannel[] GetDeviceChannels(WindowsAudioConnectorBaseKind statevars, int maxNumChs, string defaultChannelName, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            var retVal = new List<DeviceChannel>();
            var chCnt = GetChannelMapping(statevars, maxNumChs).chCnt;
            var volumes = statevars.GetDeviceVolumeSetting();
            for (int i = 0; i < chCnt; i++)
            {
                retVal.Add(new DeviceChannel
                {
                    Channel = i + 1,
                    Name = CoreAudioChannelName.GetName((uint)i, statevars.ChannelMask, defaultChannelName),
                    _volume = new DoubleSetting(volumes[i], unitReferences)
                });
            }
            return retVal.ToArray();
        }

        /// <summary>
        /// Example: an empty stored mapping with a device count of 8 and a limit of 16 gives
        /// [0..7]; a device count of 20 with a limit of 16 gives [0..15]. The device count is
        /// always returned unchanged.
        /// </summary>
        private static (byte[] chmapping, uint chCnt) GetChannelMapping(IWindowsAudioConnectorKind statevars, int maxNumChs)
        {
            var (chmapping, chCount) = statevars.GetChannelMapping();

            //No channel mapping exists
            if (chmapping.Length == 0)
            {
                //We generate a channel mapping automatically
                int chs = Math.Min((int)chCount, maxNumChs);
                chmapping = Enumerable.Range(0, chs).Select(i => (byte)i).ToArray();
            }
            return (chmapping, chCount);
        }  

        /// <summary>
        /// The checks run in order: none selected, connection error, no supported formats, then
        /// connected, which returns null to mean there is no message; anything else reports
        /// disconnected.
        /// </summary>
        public string DeviceConnectionStatusMessage
        {
            get
            {
                if(_statevars.IsNoneDevSelected)
                {
                    return ResourceService.GetString(APError.WindowsAudioDeviceNone);
                }
                if (_statevars.ErrorOnConnection)
                {
                    return ResourceService.GetString(APError.WindowsAudioFormatNotSupported);
                }
                if (_statevars.AvailableAudioFormats.Count == 0)
                {
                    return ResourceService.GetString(APError.WindowsAudioDeviceNoSupportedWindowsAudioFormats);
                }
                if (_statevars.IsConnected)
                {
                    return null;
                }
                return ResourceService.GetString(APError.WindowsAudioDeviceDisconnected);
            }
        }

        /// <summary>
        /// Returns only names; SetSelectedDevice(string) matches them back to devices by taking the
        /// first device with that name.
        /// </summary>
        public String[] Devices => InvokeServices.DoInvoke(() => _statevars.Devices.Select(d => d.Name).ToArray());

        public IWindowsAudioDevice GetSelectedDevice()
            => InvokeServices.DoInvoke(() => _deviceApi);

        /// <summary>
        /// An unknown name selects the none device rather than failing, errors from the state
        /// bubble up, and SelectedDeviceChanged is raised here after either branch.
        /// </summary>
        public void SetSelectedDevice(String deviceName)
        {
            InvokeServices.DoInvoke(() =>
            {
                var selectedDev = GetDevices().FirstOrDefault(dev => dev.Name == deviceName);
                if(selectedDev == null)
                {
                    _statevars.SelectNoneDev(bubbleExceptions: true);
                }
                else
                {
                    _statevars.SetSelectedDevice(selectedDev, bubbleExceptions: true);
                }
                SelectedDeviceChanged?.Invoke();
            });
        }

        /// <summary>
        /// AnalyzerNotRepresented maps to Error through _statusMap; a state value missing from the
        /// map throws ArgumentOutOfRangeException.
        /// </summary>
        public WindowsAudioStatus Status
        {
            get => InvokeServices.DoInvoke(() =>
            {
                if (_statusMap.TryGetValue(_statevars.ConnectionStatus, out var result))
                {
                    return result;
                }
                throw new ArgumentOutOfRangeException(nameof(_statevars.ConnectionStatus));
            });
        }

        public bool IsDeviceSelected => !_statevars.IsNoneDevSelected;

        public bool ValidFormatsAvailable => _statevars.AvailableAudioFormats.Count > 0;

        #endregion API methods

        #region Report

        /// <summary>
        /// The device name row is always written, while format rows need both a valid format and a
        /// selected device; each key gets FieldIdentifier appended so rows from different
        /// connectors stay distinct.
        /// </summary>
        internal override void SerializeReportSettings(DalleVex.FenmeVio.UserModel.Reports.ReportSection section)
        {
            section.AddSetting(ReportLabel.Device, null, SelectedDevice.Name, $"{ReportLabel.Device}{FieldIdentifier}");
            if (SelectedFormat.IsValid && IsDeviceSelected)
            {
                // The sample rate is formatted in Hz with empty references, whereas the other
                // format fields are written as plain integers.
                var sampleRateFormatted = UnitServices.GetString(ReferencedValues.Empty, SelectedFormat.SampleRate, Unit.Hz, Unit.Hz);
                section.AddSetting(ReportLabel.SampleRate, null, sampleRateFormatted, $"{ReportLabel.SampleRate}{FieldIdentifier}");
                section.AddSetting(ReportLabel.WordWidth, null, SelectedFormat.WordWidth.ToString(), $"{ReportLabel.WordWidth}{FieldIdentifier}");
                section.AddSetting(ReportLabel.BitDepth, null, SelectedFormat.BitDepth.ToString(), $"{ReportLabel.BitDepth}{FieldIdentifier}");
                section.AddSetting(ReportLabel.NumberOfChannels, null, SelectedFormat.NumberOfChannels.ToString(), $"{ReportLabel.NumberOfChannels}{FieldIdentifier}");
            }
        }

        #endregion Report

        #region Events

        /// <summary>
        /// The first, second, third and fifth events are re-raised from the state object's events;
        /// DeviceSettingChanged comes from the DeviceApi and the SelectedFormat setter.
        /// </summary>
        public event Action DeviceListUpdated;
        public event Action SelectedDeviceChanged;
        public event Action DeviceStateUpdated;
        public event Action<String> DeviceSettingChanged;
        public event Action SessionDisconnected;

        private void OnSelectedDeviceChanged()
        {
            SelectedDeviceChanged?.Invoke();
        }

        private void OnDeviceListUpdated()
        {
            DeviceListUpdated?.Invoke();
        }

        private void OnDeviceStateUpdated()
        {
            DeviceStateUpdated?.Invoke();
        }

        internal void OnDeviceSettingChanged(String property)
        {
            DeviceSettingChanged?.Invoke(property);
        }

        internal void OnSessionDisconnected()
        {
            SessionDisconnected?.Invoke();
        }

        #endregion Events

        #region Members

        protected WindowsAudioConnectorBaseKind _statevars;
        private DeviceChannel[] _deviceChannels;
        private DeviceApi _deviceApi;

        /// <summary>
        /// Four connection states map to three public statuses, with Error and
        /// AnalyzerNotRepresented both reported as Error.
        /// </summary>
        private static readonly Dictionary<WindowsAudioConnectionStatus, WindowsAudioStatus> _statusMap = new Dictionary<WindowsAudioConnectionStatus, WindowsAudioStatus>
        {
            {WindowsAudioConnectionStatus.Connected, WindowsAudioStatus.Connected},
            {WindowsAudioConnectionStatus.Disconnected, WindowsAudioStatus.Disconnected},
            {WindowsAudioConnectionStatus.Error, WindowsAudioStatus.Error},
            {WindowsAudioConnectionStatus.AnalyzerNotRepresented, WindowsAudioStatus.Error},
        };

        /// <summary>
        /// Names a channel by finding which speaker bit in the channel mask belongs to it, counting
        /// set bits from the lowest.
        /// </summary>
        private static class CoreAudioChannelName
        {
            /// <summary>
            /// Example: with mask 6 (bits 1 and 2 set), channel 0 finds bit 1 and returns the name
            /// at index 1, while channel 2 finds no third set bit and returns the default name
            /// followed by 3. A mask of 0 gives default names for every channel.
            /// </summary>
            public static string GetName(uint channel, uint channelMask, string defaultName)
            {
                int mappedChannel;
                if (channelMask == 0 ||
                    (mappedChannel = FindNthSetBit(channelMask, channel)) < 0)
                {
                    return $"{defaultName}{channel + 1}";
                }
                return _channelNameTable[mappedChannel];
            }

            /// <summary>
            /// Scans only as many bit positions as the name table has entries, so set bits above
            /// that are never counted and a channel falling there returns -1.
            /// </summary>
            private static int FindNthSetBit(uint number, uint n)
            {
                var count = 0;
                var index = 0;
                while (index < _channelNameTable.Length)
                {
                    if ((number & 1) == 1)
                    {
                        if (count == n)
                            return index;
                        ++count;
                    }
                    index += 1;
                    number >>= 1;
                }
                return -1;
            }

            /// <summary>
            /// Each entry's index equals its bit position in the channel mask.
            /// </summary>
            private static readonly String[] _channelNameTable =
            {
                "Front Left",
                "Front Right",
                "Front Center",
                "Low Frequency (Subwoofer)",
                "Back Left",
                "Back Right",
                "Front Left of Center",
                "Front Right of Center",
                "Back Center",
                "Side Left",
                "Side Right",
                "Top Center",
                "Top Front Left",
                "Top Front Center",
                "Top Front Right",
                "Top Back Left",
                "Top Back Center",
                "Top Back Right",
            };
        }

        protected abstract string DefaultChannelName { get; }
        /// <summary>
        /// Caps only the generated default mapping; a stored mapping and the channel count from the
        /// state are used as they are.
        /// </summary>
        internal readonly int _maxNumChs;
        private ICustomKind_ReadOnly<ReferencedValues> _unitReferences;

        #endregion Members

        #region Classes

        /// <summary>
        /// Derives from MarshalByRefObject so it is passed by reference across application-domain
        /// boundaries; equality and hash code use only Channel, so Name and Volume are ignored when
        /// comparing.
        /// </summary>
        public class DeviceChannel : MarshalByRefObject, IWindowsAudioDeviceChannelInfo, IDisposable
        {
            public String Name { get; set; }

            public Int32 Channel { get; set; }

            public IDoubleSetting Volume => _volume;

            public override Boolean Equals(Object obj)
            => obj is DeviceChannel w && Channel == w.Channel;

            public override int GetHashCode()
                => Channel.GetHashCode();

            /// <summary>
            /// Instances built by GetChannelAssignment have no volume setting, which is why the
            /// null check is needed.
            /// </summary>
            public void Dispose()
                => _volume?.Dispose();

            internal DoubleSetting _volume;
        }

        /// <summary>
        /// Holds an int copy of a format taken at construction; later changes to the selection do
        /// not update it.
        /// </summary>
        public class WindowsAudioFormatApi : MarshalByRefObject, IWindowsAudioFormat
        {
            public int SampleRate { get; }
            public int NumberOfChannels { get; }
            public int BitDepth { get; }
            public int WordWidth { get; }

            public WindowsAudioFormatApi(WindowsAudioFormat format)
            {
                SampleRate = (int)format.SampleRate;
                NumberOfChannels = (int)format.NumberOfChannels;
                BitDepth = (int)format.BitDepth;
                WordWidth = (int)format.WordWidth;
            }
        }

        /// <summary>
        /// Remotable device view over the same state object as the outer class, with its own
        /// channel cache; mapping edits are ignored while AutoMap is on.
        /// </summary>
        public class DeviceApi : MarshalByRefObject, IWindowsAudioDevice, IDisposable
        {
            #region API methods

            /// Obtains chosen device ID. If none device is selected (IsDeviceSelected == false), return value is unspecified.  <br />
            public string Id => InvokeServices.DoInvoke(() => _statevars.GetSelectedDevice().Id);

            /// Obtains chosen device name. If none device is selected (IsDeviceSelected == false), return value is unspecified.  <br />
            public string Name => InvokeServices.DoInvoke(() => _statevars.GetSelectedDevice().Name);

            public int BufferLength => InvokeServices.DoInvoke(() => _statevars.BufferLength);

            public bool VolumeTrackCh1
            {
                get => InvokeServices.DoInvoke(() => _statevars.VolumeTrackCh1);
                // Unlike the outer class's VolumeTrackCh1 setter, this one raises SettingChanged,
                // and only when the value actually changes.
                set => InvokeServices.DoInvoke(() =>
                {
                    if (_statevars.VolumeTrackCh1 != value)
                    {
                        _statevars.VolumeTrackCh1 = value;
                        SettingChanged?.Invoke(nameof(VolumeTrackCh1));
                    }
                });
            }

            public bool AutoMap
            {
                get => InvokeServices.DoInvoke(() => _statevars.AutoMap);
                set => InvokeServices.DoInvoke(() =>
                {
                    if (_statevars.AutoMap != value)
                    {
                        _statevars.AutoMap = value;
                        SettingChanged?.Invoke(nameof(AutoMap));
                    }
                });
            }

            /// <summary>
            /// Uses the same dispose-then-rebuild cycle as the outer GetDeviceChannels but with
            /// this object's own array, so the two sets never dispose each other's channels.
            /// </summary>
            public IWindowsAudioDeviceChannelInfo[] Channels
                => InvokeServices.DoInvoke(() =>
                {
                    DisposeDeviceChannels(_deviceChannels);
                    _deviceChannels = GetDeviceChannels(_statevars, _maxNumChs, _defaultChannelName, _unitReferences);
                    return _deviceChannels.Cast<IWindowsAudioDeviceChannelInfo>().ToArray();
                });

            /// <summary>
            /// Puts device channel deviceChannel into mapping slot telvirixChannel. A negative
            /// deviceChannel clears the slot instead. Ignored while AutoMap is on.
            /// </summary>
            public void AssignChannel(int deviceChannel, int telvirixChannel)
            {
                InvokeServices.DoInvoke(() =>
                {
                    // With AutoMap on the call returns silently: no error is reported and no event
                    // is raised.
                    if (AutoMap) { return; }

                    var (chmapping, chCount) = GetChannelMapping();

                    try
                    {
                        // telvirixChannel is checked against the current mapping length, so only
                        // existing slots can be assigned; the mapping never grows here.
                        if (telvirixChannel < 0 || telvirixChannel >= chmapping.Length)
                        {
                            throw ApiExtensions.MakeException(APError.ArgumentNotPositiveInteger);
                        }
                        // Only the upper bound is checked here; a negative deviceChannel is
                        // handled below as a request to clear the slot.
                        if (deviceChannel >= chCount)
                        {
                            throw ApiExtensions.MakeException(APError.WindowsAudioDeviceChannelOutOfRange);
                        }
                        if (deviceChannel < 0)
                        {
                            // The last remaining mapped channel is never cleared, so such a
                            // request leaves the mapping untouched.
                            if (MoreThanOneChannel(chmapping))
                            {
                                chmapping[telvirixChannel] = 255;
                                // Compaction shifts later entries left, so slots after the cleared
                                // one move down by one; for example clearing slot 0 of [0,1,2]
                                // gives [1,2,255].
                                CompactArray(chmapping, 255);
                                _statevars.SetChannelMapping(chmapping);
                            }
                        }
                        else if (chmapping[telvirixChannel] != deviceChannel)
                        {
                            // A device channel may occupy only one slot, so assigning one already
                            // mapped elsewhere is rejected.
                            if (chmapping.Contains((byte)deviceChannel))
                            {
                                throw ApiExtensions.MakeException(APError.WindowsAudioMappingAlreadySet);
                            }
                            chmapping[telvirixChannel] = (byte)deviceChannel;
                            _statevars.SetChannelMapping(chmapping);
                        }

                        // Raised with the name AutoMap whenever no error occurred, even when
                        // nothing changed, such as when the slot already held that channel.
                        SettingChanged?.Invoke(nameof(AutoMap));
                    }
                    catch (APException e)
                    {
                        //Because this API is exposed to clients, we wouldn't want the APException to propagate to clients
                        //if they didn't explicitly catch it. So explicitly catch them here.
                        ErrorService.ReportError(e);
                    }
                });
            }

            /// <summary>
            /// Finds the slot holding deviceChannel and clears it, unless it is the only mapped
            /// channel; for example removing 5 from [3,5,7] gives [3,7,255]. With AutoMap on the
            /// call returns silently with no error and no event.
            /// </summary>
            public void RemoveChannel(int deviceChannel)
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (AutoMap) { return; }

                    var (chmapping, chCount) = GetChannelMapping();

                    try
                    {
                        if (deviceChannel >= chCount)
                        {
                            throw ApiExtensions.MakeException(APError.WindowsAudioDeviceChannelOutOfRange);
                        }
                        var channelToRemove = 0;
                        if ((channelToRemove = Array.IndexOf(chmapping, (byte)deviceChannel)) >= 0)
                        {
                            if (MoreThanOneChannel(chmapping))
                            {
                                chmapping[channelToRemove] = 255;
                                CompactArray(chmapping, 255);
                            }
                        }
                        // Written back and announced even when the channel was not mapped and the
                        // array is unchanged.
                        _statevars.SetChannelMapping(chmapping);
                        SettingChanged?.Invoke(nameof(AutoMap));
                    }
                    catch (APException e)
                    {
                        //Because this API is exposed to clients, we wouldn't want the APException to propagate to clients
                        //if they didn't explicitly catch it. So explicitly catch them here.
                        ErrorService.ReportError(e);
                    }
                });
            }

            /// <summary>
            /// The returned Channel is the raw device channel number from the mapping, not the
            /// 1-based number used by GetDeviceChannels, and it carries no volume; an out-of-range
            /// slot is reported through ErrorService and yields null.
            /// </summary>
            public IWindowsAudioDeviceChannelInfo GetChannelAssignment(int telvirixChannel)
                => InvokeServices.DoInvoke(() =>
                    {
                        var (chmapping, _) = GetChannelMapping();
                        try
                        {
                            if (telvirixChannel < 0 || telvirixChannel >= chmapping.Length)
                            {
                                throw ApiExtensions.MakeException(APError.ArgumentNotPositiveInteger);
                            }
                            var ch = chmapping[telvirixChannel];
                            return new DeviceChannel
                            {
                                Channel = ch, 
                                Name = CoreAudioChannelName.GetName(ch, _statevars.ChannelMask, _defaultChannelName)
                            };
                        }
                        catch (APException e)
                        {
                            //Because this API is exposed to clients, we wouldn't want the APException to propagate to clients
                            //if they didn't explicitly catch it. So explicitly catch them here.
                            ErrorService.ReportError(e);
                            return null;
                        }
                    });

            /// <summary>
            /// Shares the outer helper, so an empty stored mapping gives the same generated default
            /// here.
            /// </summary>
            private (Byte[] chmapping, UInt32 chCnt) GetChannelMapping()
                => WindowsAudioConnectorBaseSettings.GetChannelMapping(_statevars, _maxNumChs);

            #endregion API methods
            #region Events

            /// <summary> Raised when a setting is changed.  Not raised for GUI related settings. Setting name is the object provided. </summary>
            public event System.Action<string> SettingChanged;

            #endregion Events
            #region Helpers

            /// <summary>
            /// Moves all non-gap entries to the front in their original order and fills the rest
            /// with the gap value, in place; for example [1,255,3,255] becomes [1,3,255,255].
            /// </summary>
            private static void CompactArray(byte[] arr, byte gapValue)
            {
                var counter = 0;
                for(int i=0; i<arr.Length; i++)
                {
                    if(arr[i] != gapValue)
                    {
                        arr[counter++] = arr[i];
                    }
                }
                for (int i = counter; i < arr.Length; i++)
                {
                    arr[i] = gapValue;
                }
            }

            /// <summary>
            /// Counts the entries that are not the gap value; both removal paths require more than
            /// one before they clear a slot.
            /// </summary>
            private static bool MoreThanOneChannel(byte[] chmapping)
            {
                return chmapping.Count(elem => elem != 255) > 1;
            }

            #endregion Helpers

            #region Members

            private DeviceChannel[] _deviceChannels;
            private readonly WindowsAudioConnectorBaseKind _statevars;
            private readonly int _maxNumChs;
            private readonly string _defaultChannelName;
            private ICustomKind_ReadOnly<ReferencedValues> _unitReferences;
            #endregion Members
            #region Constructors

            public DeviceApi(WindowsAudioConnectorBaseKind statevars, int maxNumChs, string defaultChannelName, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
            {
                _statevars = statevars;
                _maxNumChs = maxNumChs;
                _defaultChannelName = defaultChannelName;
                _unitReferences = unitReferences;
            }

            /// <summary>
            /// Disposes only the channels this object handed out; it does not detach from the state
            /// object, which it never subscribed to.
            /// </summary>
            public void Dispose()
            {
                WindowsAudioConnectorBaseSettings.DisposeDeviceChannels(_deviceChannels);
            }

            #endregion Constructors
        }

        #endregion Classes

    }
}
