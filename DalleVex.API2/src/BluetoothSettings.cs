using System.CodeDom.Compiler;
using System;
using System.Windows.Forms;
using System.Linq;
namespace DalleVex.API
{
    /// <summary>
    /// Represents the Bluetooth settings for the audio analyzer as a whole.
    /// 
    /// Settings that are device-specific are contained in the <see cref="BluetoothDevice"/> object.
    /// </summary>
    /// <threadsafety instance="true"/>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BluetoothSettings
    {
        internal readonly IBluetoothSettings Instance;

        internal BluetoothSettings(IBluetoothSettings instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Sets or gets the combination of profiles supported by the internal Bluetooth module
        /// </summary>
        public BluetoothProfileSet ProfileSet
        {
            get
            {
                return this.Instance.ProfileSet;
            }
            set
            {
                this.Instance.ProfileSet = value;
            }
        }

        /// <summary>
        /// If true, class of device will be determined by the internal Bluetooth module.
        /// 
        /// Otherwise, a custom class of device will be configured.
        /// </summary>
        public bool AutoClassOfDevice
        {
            get
            {
                return this.Instance.AutoClassOfDevice;
            }
            set
            {
                this.Instance.AutoClassOfDevice = value;
            }
        }

        /// <summary>
        /// Sets or gets the custom class of device value
        /// </summary>
        public string CustomClassOfDevice
        {
            get
            {
                return this.Instance.CustomClassOfDevice;
            }
            set
            {
                this.Instance.CustomClassOfDevice = value;
            }
        }

        /// <summary>
        /// Sets or gets whether HFP/HSP calls should be automatically answered
        /// </summary>
        public bool AutoAnswerHfpHspCalls
        {
            get
            {
                return this.Instance.AutoAnswerHfpHspCalls;
            }
            set
            {
                this.Instance.AutoAnswerHfpHspCalls = value;
            }
        }

        /// <summary>
        /// Sets or gets whether incoming A2DP connections should be accepted or not.
        /// 
        /// Note that the A2DP source/sink setting determines whether the connection is a sink or a source.
        /// Also, a connection does not start streaming unless <see cref="BluetoothSettings.StartA2dpStreaming"/> is
        /// called.
        /// </summary>
        public bool AcceptA2dpConnections
        {
            get
            {
                return this.Instance.AcceptA2dpConnections;
            }
            set
            {
                this.Instance.AcceptA2dpConnections = value;
            }
        }

        /// <summary>
        /// Sets or gets whether incoming HFP/HSP connections should be accepted or not
        /// </summary>
        public bool AcceptHfpHspConnections
        {
            get
            {
                return this.Instance.AcceptHfpHspConnections;
            }
            set
            {
                this.Instance.AcceptHfpHspConnections = value;
            }
        }

        /// <summary>
        /// Sets or gets the timeout for searching for bluetooth devices
        /// </summary>
        public int InquiryTimeout
        {
            get
            {
                return this.Instance.InquiryTimeout;
            }
            set
            {
                this.Instance.InquiryTimeout = value;
            }
        }

        /// <summary>
        /// Sets or gets the behavior when discovering and connecting to Bluetooth devices.
        /// </summary>
        public BluetoothDiscoverAndConnectMode DiscoverAndConnectMode
        {
            get
            {
                return this.Instance.DiscoverAndConnectMode;
            }
            set
            {
                this.Instance.DiscoverAndConnectMode = value;
            }
        }

        /// <summary>
        /// Sets or gets the friendly name comporting this module to other Bluetooth devices.
        /// </summary>
        public string FriendlyName
        {
            get
            {
                return this.Instance.FriendlyName;
            }
            set
            {
                this.Instance.FriendlyName = value;
            }
        }

        /// <summary>
        /// Returns the connected device address for connections that are either Sinks
        /// or Peers (HFP, HSP or AVRCP).
        /// This property returns an empty address if there is no such device connected.
        /// </summary>
        public string DeviceAddress
        {
            get
            {
                return this.Instance.DeviceAddress;
            }
        }

        /// <summary>
        /// For A2DP sinks, returns the device address of the connected source device.
        /// For A2DP sources, returns the device address of the local source device.
        /// This property returns an empty address if there is no such device connected.
        /// </summary>
        public string SourceDeviceAddress
        {
            get
            {
                return this.Instance.SourceDeviceAddress;
            }
        }

        /// <summary>
        /// For A2DP sinks, returns the device address of the local sink device.
        /// For A2DP sources, returns the device address of the connected sink device.
        /// This property returns an empty address if there is no such device connected.
        /// </summary>
        public string SinkDeviceAddress
        {
            get
            {
                return this.Instance.SinkDeviceAddress;
            }
        }

        /// <summary>
        /// Returns the collection of devices found with the last inquiry, or by pairing manually.
        /// </summary>
        public BluetoothDeviceCollection DeviceList
        {
            get
            {
                return new BluetoothDeviceCollection(this.Instance.DeviceList);
            }
        }

        /// <summary>
        /// Sets or gets which SSP mode to use when pairing, if applicable.
        /// </summary>
        public BluetoothSspPairingMode SspMode
        {
            get
            {
                return this.Instance.SspMode;
            }
            set
            {
                this.Instance.SspMode = value;
            }
        }

        /// <summary>
        /// Returns true when the module is connected to another device
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this.Instance.IsConnected;
            }
        }

        /// <summary>
        /// Returns the device that we are connected with.
        /// </summary>
        public BluetoothDevice ConnectedDevice
        {
            get
            {
                return new BluetoothDevice(this.Instance.ConnectedDevice);
            }
        }

        /// <summary>
        /// Returns true when the module is streaming audio
        /// </summary>
        public bool IsA2dpStreamingStarted
        {
            get
            {
                return this.Instance.IsA2dpStreamingStarted;
            }
        }

        /// <summary>
        /// Sets or gets whether friendly names should be fetched during the device inquiry
        /// </summary>
        public bool GetFriendlyNamesDuringInquiry
        {
            get
            {
                return this.Instance.GetFriendlyNamesDuringInquiry;
            }
            set
            {
                this.Instance.GetFriendlyNamesDuringInquiry = value;
            }
        }

        /// <summary>
        /// Returns eSco settings
        /// </summary>
        public BluetoothPacketSettings eScoSettings
        {
            get
            {
                return new BluetoothPacketSettings(this.Instance.eScoSettings);
            }
        }

        /// <summary>
        /// Returns mSbcSettings settings
        /// </summary>
        public BluetoothPacketSettings mSbcSettings
        {
            get
            {
                return new BluetoothPacketSettings(this.Instance.mSbcSettings);
            }
        }

        /// <summary>
        /// Returns whether the module supports wideband speech (mSBC)
        /// </summary>
        public bool SupportsWidebandSpeech
        {
            get
            {
                return this.Instance.SupportsWidebandSpeech;
            }
        }

        /// <summary>
        /// Returns the collection of AVRCP commands received by ATS from the remote device.
        /// </summary>
        public BluetoothAvrcpCommandInfoLog AvrcpCommandsLog
        {
            get
            {
                return new BluetoothAvrcpCommandInfoLog(this.Instance.AvrcpCommandsLog);
            }
        }

        /// <summary>
        /// Returns the collection of AT commands received by ATS from the remote device.
        /// </summary>
        public BluetoothAtCommandInfoLog AtCommandsLog
        {
            get
            {
                return new BluetoothAtCommandInfoLog(this.Instance.AtCommandsLog);
            }
        }

        /// <summary>
        /// Sets or gets whether wideband speech (mSBC) is used when required for codec negotiation
        /// </summary>
        public bool WidebandSpeechEnabled
        {
            get
            {
                return this.Instance.WidebandSpeechEnabled;
            }
            set
            {
                this.Instance.WidebandSpeechEnabled = value;
            }
        }

        /// <summary>
        /// Sets or gets whether an active HFP connection should be maintained
        /// </summary>
        public bool MaintainConnection
        {
            get
            {
                return this.Instance.MaintainConnection;
            }
            set
            {
                this.Instance.MaintainConnection = value;
            }
        }

        /// <summary>
        /// Sets or gets whether to discover all devices in when inquiring.
        /// 
        /// If false, limit inquiry to devices that support advanced audio
        /// </summary>
        public bool FindAllDevicesInInquiry
        {
            get
            {
                return this.Instance.FindAllDevicesInInquiry;
            }
            set
            {
                this.Instance.FindAllDevicesInInquiry = value;
            }
        }

        /// <summary>
        /// Sets or gets the maximum number of devices to accept in an inquiry
        /// </summary>
        public int MaxDevicesInInquiry
        {
            get
            {
                return this.Instance.MaxDevicesInInquiry;
            }
            set
            {
                this.Instance.MaxDevicesInInquiry = value;
            }
        }

        /// <summary>
        /// Sets or gets the device class filter to use when inquiring for bluetooth devices
        /// </summary>
        public string InquiryDeviceClass
        {
            get
            {
                return this.Instance.InquiryDeviceClass;
            }
            set
            {
                this.Instance.InquiryDeviceClass = value;
            }
        }

        /// <summary>
        /// Returns the ordered collection of codecs and their settings (such as priority, enabledness). Enabled codecs
        /// are employed in order of priority to establish A2DP connections.
        /// </summary>
        public BluetoothCodecSettings CodecSettings
        {
            get
            {
                return new BluetoothCodecSettings(this.Instance.CodecSettings);
            }
        }

        /// <summary>
        /// Returns version information for the Bluetooth module
        /// </summary>
        public BluetoothModuleVersion ModuleVersion
        {
            get
            {
                return this.Instance.ModuleVersion;
            }
        }

        /// <summary>
        /// Sets or gets the desired transmit power of the internal Bluetooth module.
        /// </summary>
        public BluetoothTransmitPower TransmitPower
        {
            get
            {
                return this.Instance.TransmitPower;
            }
            set
            {
                this.Instance.TransmitPower = value;
            }
        }

        /// <summary>
        /// Returns the AVRCP Target settings used when the module is either a microphone or an amplifier.
        /// </summary>
        public BluetoothAvrcpTargetSettings AvrcpTarget
        {
            get
            {
                return new BluetoothAvrcpTargetSettings(this.Instance.AvrcpTarget);
            }
        }

        /// <summary>
        /// Returns the AVRCP Controller settings used when the module is an analyzer or processor.
        /// </summary>
        public BluetoothAvrcpControllerSettings AvrcpController
        {
            get
            {
                return new BluetoothAvrcpControllerSettings(this.Instance.AvrcpController);
            }
        }

        /// <summary>
        /// Returns the A2DP Sink settings.
        /// </summary>
        public BluetoothA2dpSinkSettings A2dpSink
        {
            get
            {
                return new BluetoothA2dpSinkSettings(this.Instance.A2dpSink);
            }
        }

        /// <summary>
        /// Returns the A2DP Source settings.
        /// </summary>
        public BluetoothA2dpSourceSettings A2dpSource
        {
            get
            {
                return new BluetoothA2dpSourceSettings(this.Instance.A2dpSource);
            }
        }

        /// <summary>
        /// Returns whether the module requires update to make settings effective
        /// </summary>
        public bool IsFirmwareUpdateRequired
        {
            get
            {
                return this.Instance.IsFirmwareUpdateRequired;
            }
        }

        /// <summary>
        /// Returns the device info on all bluetooth devices that are known (paired) to this unit.
        /// </summary>
        public BluetoothDeviceInfoCollection KnownDevices
        {
            get
            {
                return new BluetoothDeviceInfoCollection(this.Instance.KnownDevices);
            }
        }

        /// <summary>
        /// Sets or gets whether the clock recovery mode should be automatic or forced to use the internal clock.
        /// </summary>
        public BluetoothClockRecovery ClockRecovery
        {
            get
            {
                return this.Instance.ClockRecovery;
            }
            set
            {
                this.Instance.ClockRecovery = value;
            }
        }

        /// <summary>
        /// Clears all items from all device lists
        /// </summary>
        public void ClearDeviceList()
        {
            this.Instance.ClearDeviceList();
        }

        /// <summary>
        /// Clears all items from the given device list
        /// </summary>
        /// <param name="listType">Type of list to clear</param>
        public void ClearDeviceList(BluetoothDeviceListType listType)
        {
            this.Instance.ClearDeviceList(listType);
        }

        /// <summary>
        /// Performs an inquiry; searches for all nearby bluetooth devices.
        /// 
        /// Note that this API method will block until the search is complete.
        ///  </summary>
        /// <param name="durationInSeconds">Timeout in seconds</param>
        public BluetoothDeviceCollection ScanForDevices(int durationInSeconds)
        {
            return new BluetoothDeviceCollection(this.Instance.ScanForDevices(durationInSeconds));
        }

        /// <summary>
        /// Pairs this unit with a specific bluetooth device using no pin
        /// </summary>
        /// <param name="addr">The bluetooth device address to pair with</param>
        public bool PairWithDevice(string addr)
        {
            return this.Instance.PairWithDevice(addr);
        }

        /// <summary>
        /// Pairs this unit with a specific bluetooth device using a given pin
        /// </summary>
        /// <param name="addr">The bluetooth device address to pair with</param>
        /// <param name="pin">The passkey or PIN to use, dependending on which Ssp mode is in use.  Null for no passkey or pin.</param>
        public bool PairWithDevice(string addr, string pin)
        {
            return this.Instance.PairWithDevice(addr, pin);
        }

        /// <summary>
        /// Unpairs or deletes the given device from the list of paired devices
        /// </summary>
        /// <param name="addr">The address of the bluetooth device to unpair</param>
        public void UnpairDevice(string addr)
        {
            this.Instance.UnpairDevice(addr);
        }

        /// <summary>
        /// Given any profile, checks the connection state
        /// </summary>
        /// <param name="profile">Selected Bluetooth profile</param>
        public bool IsProfileConnected(BluetoothProfile profile)
        {
            return this.Instance.IsProfileConnected(profile);
        }

        /// <summary>
        /// Connects to all of the remote Bluetooth device’s supported profiles.  Any profiles already open won’t be disturbed.
        /// 
        /// Result: status: success/fail
        /// </summary>
        /// <param name="addr">The Bluetooth address of the remote device to connect to</param>
        public void ConnectAll(string addr)
        {
            this.Instance.ConnectAll(addr);
        }

        /// <summary>
        /// Establishes an A2DP connection to the remote Bluetooth device; if already connected, then the streaming mode and codec type are adjusted.
        /// Provide specific <see cref="BluetoothA2dpCodec"/>, SampleRate and ChannelMode only when needed.
        /// 
        /// Result: status: success/fail
        /// </summary>
        /// <param name="addr">The Bluetooth address of the remote device to connect to</param>
        public void ConnectA2dp(string addr)
        {
            this.Instance.ConnectA2dp(addr);
        }

        /// <summary>
        /// Establishes an A2DP connection to the remote Bluetooth device; if already connected, then the streaming mode and codec type are adjusted
        /// </summary>
        /// <param name="addr">The Bluetooth address of the remote device to connect to</param>
        /// <param name="codec">The desired codec type</param>
        /// <param name="sampleRate">The sample rate of the connection</param>
        /// <param name="channelMode">The channel mode of the connection</param>
        public void ConnectA2dp(string addr, BluetoothA2dpCodec codec, BluetoothA2dpSampleRate sampleRate, BluetoothSbcChannelMode channelMode)
        {
            this.Instance.ConnectA2dp(addr, codec, sampleRate, channelMode);
        }

        /// <summary>
        /// Establishes an HFP connection to the remote Bluetooth device
        /// </summary>
        /// <param name="addr">The Bluetooth address of the remote device to connect to</param>
        public void ConnectHfp(string addr)
        {
            this.Instance.ConnectHfp(addr);
        }

        /// <summary>
        /// Establishes an HSP connection to the remote Bluetooth device
        /// </summary>
        /// <param name="addr">The Bluetooth address of the remote device to connect to</param>
        public void ConnectHsp(string addr)
        {
            this.Instance.ConnectHsp(addr);
        }

        /// <summary>
        /// Establishes an AVRCP connection to the remote Bluetooth device
        /// </summary>
        /// <param name="addr">The Bluetooth address of the remote device to connect to</param>
        public void ConnectAvrcp(string addr)
        {
            this.Instance.ConnectAvrcp(addr);
        }

        /// <summary>
        /// Disconnects the current device (or connection)
        /// </summary>
        public void Disconnect()
        {
            this.Instance.Disconnect();
        }

        /// <summary>
        /// Sends an AVRCP command to the connected microphone.
        /// 
        /// Result: Status: success/fail
        /// </summary>
        /// <param name="command">Name of AVRCP command</param>
        public void SendAvrcpCommand(BluetoothAvrcpCommand command)
        {
            this.Instance.SendAvrcpCommand(command);
        }

        /// <summary>
        /// Sends an AT command to the connected device
        /// 
        /// Result: Status: Success/fail
        /// </summary>
        /// <param name="command">ASCII string containing the command. Maximum length is 140 bytes.</param>
        public void SendATCommand(string command)
        {
            this.Instance.SendATCommand(command);
        }

        /// <summary>
        /// Sends an AT command to connected device
        /// </summary>
        /// <param name="command">ASCII string containing the command.  Maximum length is 140 chars.</param>
        /// <param name="waitForResponse">How long to wait for a response or if we even need one.</param>
        public void SendATCommand(string command, BluetoothAtCommandWait waitForResponse)
        {
            this.Instance.SendATCommand(command, waitForResponse);
        }

        /// <summary>
        /// Starts streaming A2dp audio after a successful connection
        /// </summary>
        public void StartA2dpStreaming()
        {
            this.Instance.StartA2dpStreaming();
        }

        /// <summary>
        /// Stops streaming A2dp audio
        /// </summary>
        public void StopA2dpStreaming()
        {
            this.Instance.StopA2dpStreaming();
        }

        /// <summary>
        /// Sends HFP command to the connected hands free device
        /// </summary>
        /// <param name="command">The command to send. See <see cref="BluetoothHfpAgCommand"/> for supported commands</param>
        public void HfpAudioGatewayCommand(BluetoothHfpAgCommand command)
        {
            this.Instance.HfpAudioGatewayCommand(command);
        }

        /// <summary>
        /// Sends HSP command to the connected head set device
        /// </summary>
        /// <param name="command">The command to send. See <see cref="BluetoothHspAgCommand"/> for supported commands</param>
        public void HspAudioGatewayCommand(BluetoothHspAgCommand command)
        {
            this.Instance.HspAudioGatewayCommand(command);
        }

        /// <summary>
        /// Sends HFP command to the connected hands free device
        /// </summary>
        /// <param name="command">The command to send. See <see cref="BluetoothHfpHfCommand"/> for supported commands</param>
        public void HfpHfpCommand(BluetoothHfpHfCommand command)
        {
            this.Instance.HfpHfpCommand(command);
        }

        /// <summary>
        /// Sends HSP command to the connected head set device
        /// </summary>
        /// <param name="command">The command to send. See <see cref="BluetoothHspHsCommand"/> for supported commands</param>
        public void HspHsCommand(BluetoothHspHsCommand command)
        {
            this.Instance.HspHsCommand(command);
        }

        /// <summary>
        /// Returns the "Friendly Name" for a requested hardware address.  Bluetooth module must be paired to get a successful response from this call.
        /// </summary>
        /// <param name="address">Bluetooth device address formated as a "C#" style string.  Ex. "01:02:03:04:05:06"</param>
        public string QueryFriendlyName(string address)
        {
            return this.Instance.QueryFriendlyName(address);
        }
    }
}
