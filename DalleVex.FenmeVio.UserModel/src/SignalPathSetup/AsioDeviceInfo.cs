/*
 * Wraps state-backed ASIO device, channel and clock-source data in remotable read-only objects,
 * and exposes the clock-source choice as list settings. AsioDeviceInfo subscribes to ValueChanged
 * on its three read/write kinds, builds wrapper lists from their current values, and rebuilds a
 * list each time its kind changes, until Dispose unsubscribes and empties them. Every property of
 * AsioDeviceInfo and of the two wrapper classes reads through InvokeServices.DoInvoke. The chosen
 * clock is held in a static field shared by all DisconnectedClockSourceSetting instances, while
 * ClockSourceSetting writes through to its backing kind and reports APException through the error
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Om.Common;
using IChannelInfo = DalleVex.API.IChannelInfo;
using DeviceInfo = DalleVex.Common.DeviceInfo;
using DalleVex.Om.StatebaseServices;
namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	/// <summary>
	/// Keeps wrapper lists in step with the backing kinds through ValueChanged, so array getters
	/// serve the cached wrappers rather than rebuilding them on each call.
	/// </summary>
	public class AsioDeviceInfo : MarshalByRefObject, IAsioDeviceInfo
	{
        private ICustomKind_ReadWrite<DeviceInfo> _device;
        private ICustomKind_ReadWrite<List<ChannelInfo>> _inputChannelsKind;
        private ICustomKind_ReadWrite<List<ChannelInfo>> _outputChannelsKind;
        /// <summary>
        /// Created once and never reassigned; handlers clear and refill the same instance.
        /// </summary>
        private readonly List<API.IChannelInfo> _inputChannelList;
        private readonly List<API.IChannelInfo> _outputChannelList;
        private readonly List<API.IClockSourceInfo> _clockSources;
        private readonly RegisteredDriverInfo _driverInfo;

        public AsioDeviceInfo(ICustomKind_ReadWrite<DeviceInfo> device, RegisteredDriverInfo driverInfo, ICustomKind_ReadWrite<List<ChannelInfo>> inputChannels, ICustomKind_ReadWrite<List<ChannelInfo>> outputChannels)
        {            
            _device = device;
            _device.ValueChanged += Device_ValueChanged;
            _driverInfo = driverInfo;
            _clockSources = new List<API.IClockSourceInfo>();
            // Each clock source is copied into an AsioClockSourceInfo from its name, index,
            // associated channel and associated group.
            foreach (var cs in _device.Value.clockSources)
            {
                _clockSources.Add(new AsioClockSourceInfo(cs.clockName, cs.index, cs.associatedChannel, cs.associatedGroup));
            }

            _inputChannelsKind = inputChannels;
            _outputChannelsKind = outputChannels;
            // The list is created before the handler is attached, so a change event always finds a
            // list to clear.
            _inputChannelList = new List<API.IChannelInfo>();
            _inputChannelsKind.ValueChanged += InputChannelsChanged;
            foreach (var ich in _inputChannelsKind.Value)
            {
                _inputChannelList.Add(new AsioChannelInfo(ich)); 
            }
            _outputChannelList = new List<API.IChannelInfo>();
            _outputChannelsKind.ValueChanged += OutputChannelsChanged;
            foreach (var och in _outputChannelsKind.Value)
            {
                _outputChannelList.Add(new AsioChannelInfo(och));
            }
        }

        /// <summary>
        /// Rebuilds the clock-source wrappers in full from the device's current value; arrays
        /// already returned by ClockSources are separate copies and keep their old contents.
        /// </summary>
        void Device_ValueChanged(object sender, EventArgs e)
        {
            _clockSources.Clear();
            foreach (var cs in _device.Value.clockSources)
            {
                _clockSources.Add(new AsioClockSourceInfo(cs.clockName, cs.index, cs.associatedChannel, cs.associatedGroup));
            }
        }

        /// <summary>
        /// Same clear-and-refill as the input handler, driven by the output kind.
        /// </summary>
        void OutputChannelsChanged(object sender, EventArgs e)
        {
            _outputChannelList.Clear();
            foreach (var och in _outputChannelsKind.Value)
            {
                _outputChannelList.Add(new AsioChannelInfo(och));
            }
        }

        void InputChannelsChanged(object sender, EventArgs e)
        {
            _inputChannelList.Clear();
            foreach (var ich in _inputChannelsKind.Value)
            {
                _inputChannelList.Add(new AsioChannelInfo(ich));
            }
        }

        /// <summary>
        /// ToArray hands out a snapshot, so a later rebuild of the list does not change an array a
        /// caller already holds.
        /// </summary>
        public API.IClockSourceInfo[] ClockSources => InvokeServices.DoInvoke(() => _clockSources.ToArray());

        /// <summary>
        /// The cast is needed because Clone returns object; the name comes from the registered
        /// driver, not the device kind.
        /// </summary>
        public string Name => (string) InvokeServices.DoInvoke(() => _driverInfo.Name.Clone());

        public string DriverName => (string) InvokeServices.DoInvoke(() => _device.Value.driverName.Clone());

        public int Version => InvokeServices.DoInvoke(() => _device.Value.driverVersion);

        public int Granularity => InvokeServices.DoInvoke(() => _device.Value.granularity);

        public int InputLatency => InvokeServices.DoInvoke(() => _device.Value.inputLatency);

        public int OutputLatency => InvokeServices.DoInvoke(() => _device.Value.outputLatency);

        public int MaxBufferSize => InvokeServices.DoInvoke(() => _device.Value.maxBufferSize);

        public int MinBufferSize => InvokeServices.DoInvoke(() => _device.Value.minBufferSize);

        public int PreferredBufferSize => InvokeServices.DoInvoke(() => _device.Value.preferredBufferSize);

        public API.IChannelInfo[] InputChannels => InvokeServices.DoInvoke(() => _inputChannelList.ToArray());

        public API.IChannelInfo[] OutputChannels => InvokeServices.DoInvoke(() => _outputChannelList.ToArray());

        /// <summary>
        /// Returns the kind's own list of raw ChannelInfo values, not the AsioChannelInfo wrappers.
        /// </summary>
        public List<ChannelInfo> InputChannelList => InvokeServices.DoInvoke(() => _inputChannelsKind.Value);

        public List<ChannelInfo> OutputChannelList => InvokeServices.DoInvoke(() => _outputChannelsKind.Value);

        /// <summary>
        /// Handlers are detached before the fields are nulled, so no later change event runs
        /// against the cleared state.
        /// </summary>
        public void Dispose()
        {
            _device.ValueChanged -= Device_ValueChanged;
            _device = null;
            _inputChannelsKind.ValueChanged -= InputChannelsChanged;
            _outputChannelsKind.ValueChanged -= OutputChannelsChanged;
            _inputChannelsKind = null;
            _outputChannelsKind = null;
            _clockSources.Clear();
            _inputChannelList.Clear();
            _outputChannelList.Clear();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Copies a ChannelInfo's fields at construction and exposes them read-only; later changes to
    /// the source do not reach an existing instance.
    /// </summary>
    public class AsioChannelInfo : MarshalByRefObject, IChannelInfo
    {
        private readonly string name;
        private readonly int channel;
        private readonly int group;
        private readonly bool isInput;
        private readonly AsioSampleType sampleType;

        public AsioChannelInfo(ChannelInfo ch)
        {
            name = ch.channelName;
            // The enum cast does not check the number, so a value outside AsioSampleType's members
            // is stored as it is.
            sampleType = (AsioSampleType) ch.sampleType;
            isInput = ch.isInput;
            group = ch.channelGroup;
            channel = ch.channel;
        }

        public string Name => InvokeServices.DoInvoke(() => (string) name.Clone());
        public int Channel => InvokeServices.DoInvoke(() => channel);
        public int Group => InvokeServices.DoInvoke(() => group);
        public bool IsInput => InvokeServices.DoInvoke(() => isInput);
        public AsioSampleType SampleType => InvokeServices.DoInvoke(() => sampleType);
    }

    /// <summary>
    /// Immutable copy of one clock source, built by AsioDeviceInfo from the device's clock-source
    /// entries.
    /// </summary>
    public class AsioClockSourceInfo : MarshalByRefObject, IClockSourceInfo
    {
        private readonly string name;
        private readonly int index;
        private readonly int associatedChannel;
        private readonly int associatedGroup;

        public AsioClockSourceInfo(string name, int index, int associatedChannel, int associatedGroup)
        {
            this.name = name;
            this.associatedGroup = associatedGroup;
            this.associatedChannel = associatedChannel;
            this.index = index;
        }

        public string Name => InvokeServices.DoInvoke(() => (string)name.Clone());
        public int Index => InvokeServices.DoInvoke(() => index);
        public int AssociatedChannel => InvokeServices.DoInvoke(() => associatedChannel);
        public int AssociatedGroup => InvokeServices.DoInvoke(() => associatedGroup);
    }    

    /// <summary>
    /// The base receives static delegates, so the value it gets and sets lives in the static _clock
    /// shared by every instance; constructing a new instance overwrites the selection seen by all
    /// earlier ones.
    /// </summary>
    internal class DisconnectedClockSourceSetting : DisconnectedSetting<IClockSourceInfo>, IListSetting
    {
        private IClockSourceInfo[] _sources;
        private static IClockSourceInfo _clock;
        public DisconnectedClockSourceSetting(IClockSourceInfo clock, IClockSourceInfo[] sources)
            : base(GetValue, SetValue, GetActive, Validator)
        {
            _clock = clock;
            _sources = sources;
        }

        /// <summary>
        /// Passes the value through unchanged; no clock is rejected.
        /// </summary>
        private static IClockSourceInfo Validator(IClockSourceInfo clock)
        {
            return clock;
        }

        /// <summary>
        /// The setting always reports itself active.
        /// </summary>
        private static bool GetActive()
        {
            return true;
        }

        private static void SetValue(IClockSourceInfo clock)
        {
            _clock = clock;
        }

        private static IClockSourceInfo GetValue()
        {
            return _clock;
        }

        public override string[] Values => _sources.Select(s => s.Name).ToArray();
        /// <summary>
        /// Matches names ordinally and case-sensitively; text with no match falls back to the first
        /// source, e.g. "internal" against a source named "Internal" returns _sources[0]. With an
        /// empty array that fallback throws IndexOutOfRangeException.
        /// </summary>
        protected override IClockSourceInfo ParseText(string strVal)
        {
            foreach (var cs in _sources)
            {
                if (string.Compare(cs.Name, strVal, StringComparison.Ordinal) == 0)
                {
                    return cs;
                }
            }
            return _sources[0];
        }
    }

    /// <summary>
    /// Choices come from the _sources array; selecting one writes the ClockSourceInfo into the
    /// backing read/write kind.
    /// </summary>
    public class ClockSourceSetting : Setting, IListSetting
    {
        private readonly ICustomKind_ReadWrite<ClockSourceInfo> _clockSource;
        private ClockSourceInfo[] _sources;

        internal ClockSourceSetting(ICustomKind_ReadWrite<ClockSourceInfo> clockSource, ClockSourceInfo[] sources)
            : base(clockSource)
        {
            _clockSource = clockSource;
            _sources = sources;
        }

        /// <summary>
        /// Returns the first source whose clockName equals the given text, or the default value
        /// when none matches.
        /// </summary>
        private ClockSourceInfo GetClockSource(string clockName)
        {
            return _sources.FirstOrDefault((clockSourceInfo =>
                                            clockSourceInfo.clockName == clockName));

        }

        public override string Text
        {
            get { return InvokeServices.DoInvoke(() => _clockSource.Value.clockName); }
            // Unknown names are ignored silently, leaving the current clock source as it is.
            set
            {
                InvokeServices.DoInvoke(() =>
                                            {
                                                var clockSource = GetClockSource(value);
                                                if (clockSource != null)
                                                    Value = clockSource;
                                            });
            }
        }

        /// <summary>
        /// Adds a ScalarChange only when the new value differs from the current one, so setting the
        /// same clock records no change.
        /// </summary>
        protected override void AddStatebaseChange(object newValue, IList<StatebaseChange> changes)
        {
            if (!Value.Equals(newValue))
            {
                changes.Add(new ScalarChange(StateVariable, newValue));
            }
        }

        public override string[] Values => _sources.Select(clockSourceInfo => clockSourceInfo.clockName).ToArray();

        public ClockSourceInfo Value
        {
            get { return InvokeServices.DoInvoke(() => _clockSource.Value); }         
            // Only APException is caught and passed to ReportError with false; any other exception
            // leaves the setter.
            set { InvokeServices.DoInvoke(() =>
            {
                try
                {
                    _clockSource.Value = value;
                }
                catch (APException ex)
                {
                    Services.ErrorService.ReportError(ex, false);
                }
            }); }
        }

        /// <summary>
        /// Replaces the list used by Values and by name lookup in Text; the current value in the
        /// kind is not touched.
        /// </summary>
        public void InitDeviceParams(ClockSourceInfo[] sources)
        {
            _sources = sources;
        }
    }
}
