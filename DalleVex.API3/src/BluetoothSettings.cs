/*
 * Passes the classic Bluetooth module's settings, device lists, pairing, profile connections and
 * command sending through to IBluetoothSettings. Sub-settings such as packet, codec, AVRCP and
 * A2DP settings, the command logs and the device collections are wrapped in a new object on every
 * property read. As a result, two reads give different wrapper references over whatever the
 * underlying object returns. Enum arguments and results cross by numeric cast between same-named
 * enums in DalleVex.API3 and DalleVex.API. Address strings flow unchanged into the pairing,
 * connect and query methods.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to settings used by Bluetooth module.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothSettings
	{
		/// <summary>
		/// No null check is made; Instance is read-only, so the wrapper stays tied to this settings
		/// object.
		/// </summary>
		internal BluetoothSettings(IBluetoothSettings instance)
		{
			Instance = instance;
		}

		internal IBluetoothSettings Instance { get; }

		//IBluetoothSettings
		// Profiles

		public BluetoothProfileSet ProfileSet
		{
			// For example, an API3 value with number 2 becomes the DalleVex.API member numbered 2,
			// and numbers outside the defined members are not rejected.
			get { return (BluetoothProfileSet)Instance.ProfileSet; }
			set { Instance.ProfileSet = (DalleVex.API.BluetoothProfileSet)value; }
		}

		// Device properties

		public bool AutoClassOfDevice
		{
			get { return Instance.AutoClassOfDevice; }
			set { Instance.AutoClassOfDevice = value; }
		}
		/// <summary>
		/// The string is forwarded unparsed, so any format rules belong to the underlying setter.
		/// </summary>
		public string CustomClassOfDevice
		{
			get { return Instance.CustomClassOfDevice; }
			set { Instance.CustomClassOfDevice = value; }
		}
		public bool AutoAnswerHfpHspCalls
		{
			get { return Instance.AutoAnswerHfpHspCalls; }
			set { Instance.AutoAnswerHfpHspCalls = value; }
		}
		public bool AcceptA2dpConnections
		{
			get { return Instance.AcceptA2dpConnections; }
			set { Instance.AcceptA2dpConnections = value; }
		}
		public bool AcceptHfpHspConnections
		{
			get { return Instance.AcceptHfpHspConnections; }
			set { Instance.AcceptHfpHspConnections = value; }
		}
		public int InquiryTimeout
		{
			get { return Instance.InquiryTimeout; }
			set { Instance.InquiryTimeout = value; }
		}
		public BluetoothDiscoverAndConnectMode DiscoverAndConnectMode
		{
			get { return (BluetoothDiscoverAndConnectMode)Instance.DiscoverAndConnectMode; }
			set { Instance.DiscoverAndConnectMode = (DalleVex.API.BluetoothDiscoverAndConnectMode)value; }
		}
		public string FriendlyName
		{
			get { return Instance.FriendlyName; }
			set { Instance.FriendlyName = value; }
		}

		/// <summary>
		/// These three addresses are read-only here; no setter exists to change them through this
		/// wrapper.
		/// </summary>
		public string DeviceAddress => Instance.DeviceAddress;
		public string SourceDeviceAddress => Instance.SourceDeviceAddress;
		public string SinkDeviceAddress => Instance.SinkDeviceAddress;
		/// <summary>
		/// Every read calls Instance.DeviceList again and wraps the result, so keep one result when
		/// iterating instead of rereading the property.
		/// </summary>
		public BluetoothDeviceCollection DeviceList => new BluetoothDeviceCollection(Instance.DeviceList);

		public BluetoothSspPairingMode SspMode
		{
			get { return (BluetoothSspPairingMode)Instance.SspMode; }
			set { Instance.SspMode = (DalleVex.API.BluetoothSspPairingMode)value; }
		}

		// Connection

		public bool IsConnected => Instance.IsConnected;
		/// <summary>
		/// IsConnected is not consulted here; the wrapper is built around whatever the underlying
		/// getter returns.
		/// </summary>
		public BluetoothDevice ConnectedDevice => new BluetoothDevice(Instance.ConnectedDevice);
		public bool IsA2dpStreamingStarted => Instance.IsA2dpStreamingStarted;

		// Some general stuff

		public bool GetFriendlyNamesDuringInquiry
		{
			get { return Instance.GetFriendlyNamesDuringInquiry; }
			set { Instance.GetFriendlyNamesDuringInquiry = value; }
		}

		// Settings and info

		public BluetoothPacketSettings eScoSettings => new BluetoothPacketSettings(Instance.eScoSettings);
		/// <summary>
		/// This has the same wrapper type as eScoSettings, but it is read from a separate Instance
		/// property and so wraps a different object.
		/// </summary>
		public BluetoothPacketSettings mSbcSettings => new BluetoothPacketSettings(Instance.mSbcSettings);
		public bool SupportsWidebandSpeech => Instance.SupportsWidebandSpeech;
		/// <summary>
		/// A new log wrapper is created on each read; AtCommandsLog below follows the same pattern
		/// with its own log type.
		/// </summary>
		public BluetoothAvrcpCommandInfoLog AvrcpCommandsLog => new BluetoothAvrcpCommandInfoLog(Instance.AvrcpCommandsLog);
		public BluetoothAtCommandInfoLog AtCommandsLog => new BluetoothAtCommandInfoLog(Instance.AtCommandsLog);
		public bool WidebandSpeechEnabled
		{
			get { return Instance.WidebandSpeechEnabled; }
			set { Instance.WidebandSpeechEnabled = value; }
		}
		public bool MaintainConnection
		{
			get { return Instance.MaintainConnection; }
			set { Instance.MaintainConnection = value; }
		}
		public bool FindAllDevicesInInquiry
		{
			get { return Instance.FindAllDevicesInInquiry; }
			set { Instance.FindAllDevicesInInquiry = value; }
		}
		/// <summary>
		/// The int is passed through without a range check in this class.
		/// </summary>
		public int MaxDevicesInInquiry
		{
			get { return Instance.MaxDevicesInInquiry; }
			set { Instance.MaxDevicesInInquiry = value; }
		}
		public string InquiryDeviceClass
		{
			get { return Instance.InquiryDeviceClass; }
			set { Instance.InquiryDeviceClass = value; }
		}
		/// <summary>
		/// A new codec settings wrapper is built on each read.
		/// </summary>
		public BluetoothCodecSettings CodecSettings => new BluetoothCodecSettings(Instance.CodecSettings);
		/// <summary>
		/// ModuleVersion is read-only, and the value is converted by numeric cast like the other
		/// enums.
		/// </summary>
		public BluetoothModuleVersion ModuleVersion => (BluetoothModuleVersion)Instance.ModuleVersion;
		public BluetoothTransmitPower TransmitPower
		{
			get { return (BluetoothTransmitPower)Instance.TransmitPower; }
			set { Instance.TransmitPower = (DalleVex.API.BluetoothTransmitPower)value; }
		}

		// More profiles

		public BluetoothAvrcpTargetSettings AvrcpTarget => new BluetoothAvrcpTargetSettings(Instance.AvrcpTarget);
		public BluetoothAvrcpControllerSettings AvrcpController => new BluetoothAvrcpControllerSettings(Instance.AvrcpController);
		public BluetoothA2dpSinkSettings A2dpSink => new BluetoothA2dpSinkSettings(Instance.A2dpSink);
		public BluetoothA2dpSourceSettings A2dpSource => new BluetoothA2dpSourceSettings(Instance.A2dpSource);

		// More Stuff

		public bool IsFirmwareUpdateRequired => Instance.IsFirmwareUpdateRequired;
		/// <summary>
		/// KnownDevices uses BluetoothDeviceInfoCollection, a different wrapper type from the
		/// BluetoothDeviceCollection that DeviceList returns.
		/// </summary>
		public BluetoothDeviceInfoCollection KnownDevices => new BluetoothDeviceInfoCollection(Instance.KnownDevices);

		public BluetoothClockRecovery ClockRecovery
		{
			get { return (BluetoothClockRecovery)Instance.ClockRecovery; }
			set { Instance.ClockRecovery = (DalleVex.API.BluetoothClockRecovery)value; }
		}

		//Public Methods

		public void ClearDeviceList()
		{
			Instance.ClearDeviceList();
		}
		/// <summary>
		/// The parameterless overload above calls the underlying parameterless method; it does not
		/// route through this one with a default list type.
		/// </summary>
		public void ClearDeviceList(BluetoothDeviceListType listType)
		{
			Instance.ClearDeviceList((DalleVex.API.BluetoothDeviceListType)listType);
		}
		public BluetoothDeviceCollection ScanForDevices(int durationInSeconds)
		{
			// durationInSeconds is passed unchanged, and the devices found are wrapped in a new
			// collection.
			return new BluetoothDeviceCollection(Instance.ScanForDevices(durationInSeconds));
		}
		public bool PairWithDevice(string addr)
		{
			// Create a pairing with a BDADDR e.g. 01:E0:01:01:02:03; empty PIN is used
			// Returns true if paired.
			return Instance.PairWithDevice(addr);
		}
		/// <summary>
		/// The pin string reaches the underlying call unchanged; this wrapper applies no length
		/// check itself.
		/// </summary>
		public bool PairWithDevice(string addr, string pin)
		{
			// Create a pairing with a BDADDR e.g. 01:E0:01:01:02:03 with the specific PIN (max 16 characters).
			// Returns true if paired.
			return Instance.PairWithDevice(addr, pin);
		}
		/// <summary>
		/// Unlike PairWithDevice, this returns nothing, so a failed unpair is not reported through
		/// a return value here.
		/// </summary>
		public void UnpairDevice(string addr)
		{
			Instance.UnpairDevice(addr);
		}
		public bool IsProfileConnected(BluetoothProfile profile)
		{
			return Instance.IsProfileConnected((DalleVex.API.BluetoothProfile)profile);
		}

		// Profile connection methods

		public void ConnectAll(string addr)
		{
			Instance.ConnectAll(addr);
		}
		public void ConnectA2dp(string addr)
		{
			Instance.ConnectA2dp(addr);
		}
		public void ConnectA2dp(string addr, BluetoothA2dpCodec codec, BluetoothA2dpSampleRate sampleRate, BluetoothSbcChannelMode channelMode)
		{
			// Each of the three enum arguments is cast by number to its DalleVex.API counterpart,
			// and addr is passed on unchanged.
			Instance.ConnectA2dp(addr, (DalleVex.API.BluetoothA2dpCodec)codec, (DalleVex.API.BluetoothA2dpSampleRate)sampleRate, (DalleVex.API.BluetoothSbcChannelMode)channelMode);
		}
		public void ConnectHfp(string addr)
		{
			Instance.ConnectHfp(addr);
		}
		public void ConnectHsp(string addr)
		{
			Instance.ConnectHsp(addr);
		}
		public void ConnectAvrcp(string addr)
		{
			Instance.ConnectAvrcp(addr);
		}
		public void Disconnect()
		{
			// Disconnects all profiles
			Instance.Disconnect();
		}
		public void SendAvrcpCommand(BluetoothAvrcpCommand command)
		{
			Instance.SendAvrcpCommand((DalleVex.API.BluetoothAvrcpCommand)command);
		}
		public void SendATCommand(string command)
		{
			Instance.SendATCommand(command);
		}
		/// <summary>
		/// The one-argument overload above calls the underlying single-argument method instead of
		/// supplying a default wait mode through this one.
		/// </summary>
		public void SendATCommand(string command, BluetoothAtCommandWait waitForResponse)
		{
			Instance.SendATCommand(command, (DalleVex.API.BluetoothAtCommandWait)waitForResponse);
		}
		/// <summary>
		/// IsA2dpStreamingStarted is not checked here, so start and stop requests are passed on
		/// whatever the current streaming state.
		/// </summary>
		public void StartA2dpStreaming()
		{
			Instance.StartA2dpStreaming();
		}
		public void StopA2dpStreaming()
		{
			Instance.StopA2dpStreaming();
		}
		/// <summary>
		/// Each of these four command methods takes its own enum type per profile role, so a
		/// command value from one role cannot be passed to another without a cast.
		/// </summary>
		public void HfpAudioGatewayCommand(BluetoothHfpAgCommand command)
		{
			Instance.HfpAudioGatewayCommand((DalleVex.API.BluetoothHfpAgCommand)command);
		}
		public void HspAudioGatewayCommand(BluetoothHspAgCommand command)
		{
			Instance.HspAudioGatewayCommand((DalleVex.API.BluetoothHspAgCommand)command);
		}
		public void HfpHfpCommand(BluetoothHfpHfCommand command)
		{
			Instance.HfpHfpCommand((DalleVex.API.BluetoothHfpHfCommand)command);
		}
		public void HspHsCommand(BluetoothHspHsCommand command)
		{
			Instance.HspHsCommand((DalleVex.API.BluetoothHspHsCommand)command);
		}
		/// <summary>
		/// The friendly name string comes straight from the underlying query, with no caching in
		/// this wrapper.
		/// </summary>
		public string QueryFriendlyName(string address)
		{
			return Instance.QueryFriendlyName(address);
		}
	}
}
