using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Remoting.Messaging;
using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// None is -1 and hidden from editor listings, so default(APWarning) is
	/// StimulusParametersChanged.
	/// </summary>
	public enum APWarning
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		None = -1,
		StimulusParametersChanged = 0
	}

	internal enum TelviRixApplicationType
	{
		Normal,
		NoUserInterface
	}

	public enum TelviRixInputSelection
	{
		Input1,
		Input2,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Default,
		// The first and second input under the names the program reads them by (InputExtensions.ToIndex and
		// ToInputSelection map Left and Right to 0 and 1; A/B, Ch1, InputA and TelviRixInput1/2 are passed to them).
		A = Input1,
		B = Input2,
		Ch1 = Input1,
		InputA = Input1,
		Left = Input1,
		Right = Input2,
		TelviRixInput1 = Input1,
		TelviRixInput2 = Input2,
	}

	public enum TelviRixOperatingMode
	{
		BenchMode,
		SequenceMode,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		FenmeVio_AllModes,
		// The modes with a digital and an analog side (the digital error result views are shown there).
		FenmeVio_DigitalAnalog,
		// The two modes under the names the program gives them: the bench (throughput) test view and the basic mode
		// are bench mode; the sequence view, the advanced and normal mode, a production test (older project files
		// write ProductionTest where they mean Sequence) and the automatic test run's signal analyzer are sequence mode.
		Advanced = SequenceMode,
		Basic = BenchMode,
		BenchThroughputTest = BenchMode,
		Normal = SequenceMode,
		Production = SequenceMode,
		Sequence = SequenceMode,
		SignalAnalyzer = SequenceMode,
	}

	/// <summary>
	/// Members are numbered implicitly from 0, so adding or removing one shifts the value of every
	/// later member. Removing an obsolete or discontinued entry would shift them as well. The
	/// software options are the span from the FirstSoftwareEnum member through the LastSoftwareEnum
	/// member. Entries after that span, from Pdm16Module on, fall outside it.
	/// </summary>
	public enum TelviRixOption
	{
		HdmiModule,
		DigitalSerialIOModule,
		DigitalIOModule,
		DigitalBalancedIOModule,
		AG52AnalogGeneratorModule,
		BW52AnalogAnalyzerModule,
		BluetoothModule,
		PdmModule,
		BluetoothWidebandSpeech,
		HdmiArcModule,
		HdmieARCModule,
		AnalogInputModule,
		AnalogOutputModule,
		HdmiCecMessage,
		DCX,
		BenchMode,
		AdvancedDigitalModule,
		DigitalSerialJitterAnalysis,
		JitterGenerator,
		PdmJitter,
		PdmLowVoltage,
		PdmExtendedVdd,
		TelviRix1701,
		BluetoothDuoModule,
		EAG,
		DARS,
		ExtSync,
		ExtTrigger,
		[DiscontinuedSoftwareEnum]
		[FirstSoftwareEnum]
		SW_AdvancedMeasurementLibrary,
		[DiscontinuedSoftwareEnum]
		SW_HighSpeedTest,
		[DiscontinuedSoftwareEnum]
		SW_AcousticPackage,
		SW_PESQ,
		SW_POLQA,
		SW_ASIO,
		SW_AML,
		SW_HST,
		SW_SPKRD,
		SW_SPKPT,
		SW_CAPI,
		SW_ACR,
		SW_BEN,
		SW_TTH,
		SW_TTS,
		SW_STI,
		SW_ABC,
		SW_ADCTEST,
		SW_101,
		SW_102,
		SW_103,
		SW_104,
		SW_105,
		SW_MEAS,
		SW_EVAL,
		[Obsolete("This option type is obsolete. Use TelviRixOption.UTL_POLAR instead.", false)]
		[ObsoleteInVersion("6.1")]
		FLX_POLAR,
		[Obsolete("This option type is obsolete. Use TelviRixOption.UTL_CSD instead.", false)]
		[ObsoleteInVersion("6.1")]
		FLX_CSD,
		UTL_POLAR,
		[LastSoftwareEnum]
		UTL_CSD,
		Pdm16Module,
		CMRR,
		CMRR_IEC,
		PSIOModule,
		PSIOPod,
		Bluetooth5Module,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AdaptiveSpeedIncrease,
		ADCMeasurements,
		AtaTestStation,
		AudioAnalyzerModule,
		AudioMeterModule,
		Aux2ChSwitcher,
		Aux4ChSwitcher,
		AuxD2DModuleHidden,
		AuxDalleVexSerialInterface,
		AuxFiscoAnalog,
		AuxGpibInterface,
		AuxGpioInterface,
		AuxHdmi2p1ModuleHidden,
		AuxInputLevelLimiting,
		AuxInputResponseSwitcherAnalog,
		AuxInputResponseSwitcherUsbHs,
		AuxMultiInputModuleAnalog,
		AuxMultiInputModuleUsbHs,
		AuxMultiOutputModuleAnalog,
		AuxMultiOutputModuleUsbHs,
		AuxSidePanelGpio,
		AuxSolderStationPadAudioSp,
		AuxSwitchBox,
		AuxTekscanFscan,
		AuxTekscanFscanAxialDrive,
		AuxTekscanRadialDrive,
		AuxUsbHsProtocol,
		AuxUsbHsProtocolPlus,
		AuxUsbHsProtocolPlusPlus,
		BluetoothHostModule,
		BluetoothHostModule2,
		BluetoothHostModuleV2,
		DataFoundry,
		DcxInputOption,
		DelayModule,
		DigitalAudioModule,
		DigitalReferenceLoad,
		ExternalSyncAdc,
		ExternalTriggerOut,
		FastDac,
		FourSlotChassis,
		FreeAirTSParams,
		FreeFieldTSParams,
		Hdmi2p1ModuleHidden,
		HdmiCecModule,
		HdmiCecModuleN2,
		HdmiExtendedModule,
		HdmiExtendedModuleHidden,
		IecCmrr,
		LowFrequencyReferoutArea,
		MidBandwidth,
		MultiChannelPdmOut,
		PdmAnalyzerModule,
		PdmExtraFeaturesModule,
		PdmVExtendedReference,
		PdmVLowReference,
		Pesq,
		Polqa,
		PsioConnectionDetected,
		SampleRateConverter,
		TelviRix701,
		WordJitterInjectModule,
		Cmrr = CMRR,
	}

	public enum AcqLengthType
	{
		Auto,
		Generator,
		Seconds,
		Samples
	}

	public enum ActiveDataBitsType
	{
		ActiveBits,
		DataBits
	}

	public enum AdcBandwidth
	{
		bw1p75k,
		bw3k,
		bw3p5k,
		bw5k,
		bw7k,
		bw10k,
		bw20k44kHz,
		bw20k,
		bw40k88kHz,
		bw45k,
		bw80k176kHz,
		bw90k,
		bw250k,
		bw500k,
		bw1M
	}

	/// <summary>
	/// This follows the sender and event-args signature used by .NET events.
	/// </summary>
	public delegate void ApplicationClosingEventHandler(object sender, ApplicationClosingEventArgs eventArgs);
}

namespace DalleVex.API
{
	/// <summary>
	/// MonitorsAndMeters holds 0, so each name shared with BenchTestFunction is one higher here.
	/// Sweep is 1 here and 0 there.
	/// </summary>
	public enum BenchModeMeasurementType
	{
		MonitorsAndMeters,
		Sweep,
		FFT,
		Recorder,
		ContinuousSweep,
		AcousticResponse,
		TransferFunction
	}

	public enum BenchTestFunction
	{
		Sweep,
		FFT,
		Recorder,
		ContinuousSweep,
		AcousticResponse,
		TransferFunction,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Chirp,
		FastSweep,
		FrequencyResponse,
		MeasureNone,
		None,
		Record,
		SignalAnalyzer,
		SINGLE_SHOT_FFT,
		SteppedSweep,
		SteppedSweepFunction,
		StepResponse,
		SweptSine,
		TimeRecorder,
		TimeRecording,
		Undefined,
	}

	public enum BandpassSelectivityType
	{
		WindowWidth,
		Octave24,
		Octave12,
		Octave9,
		Octave6,
		Octave3,
		Octave1,
		RectangularBand,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Rectangular,
	}

	/// <summary>
	/// The shared names have the same values (0 to 6) as in BandpassSelectivityType, but
	/// RectangularBand is absent here.
	/// </summary>
	public enum BandpassSweepSelectivityType
	{
		WindowWidth,
		Octave24,
		Octave12,
		Octave9,
		Octave6,
		Octave3,
		Octave1
	}

	public enum BurstSignalType
	{
		Burst1kHz_20dB,
		Burst50Hz_20dB
	}

	public enum DelayStimulusType
	{
		PRS,
		MLS
	}
	/// <summary>
	/// The values are 0 to 3, not the lengths in the names, so L128 is 3.
	/// </summary>
	public enum DelayStimulusSequenceLength
	{
		L16,
		L32,
		L64,
		L128
	}
}

namespace DalleVex.API
{
	/// <summary>
	/// The Obsolete error flag is true, so any reference to this enum fails to compile.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This enum is obsolete.", true)]
	[ObsoleteInVersion("4.4")]
	public enum AutoGeneratorLevelMode
	{
		TargetDistortion,
		MinimumDistortion,
		MeasuredLevel
	}

	public enum AutoRetryMeasurementFailureBehavior
	{
		ContinueSequence,
		CancelSequence
	}

	public enum AutoSaveReportFileNameType
	{
		AutoGenerate,
		PromptUser,
		CustomPrefix,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		ModelName = AutoGenerate,
		UserPrompt = PromptUser,
		Prefix = CustomPrefix,
	}
}

namespace DalleVex.API
{
	public enum BenchModeMeterReadingIndex
	{
		MeterCh1,
		MeterCh2
	}

}

namespace DalleVex.API
{


	public enum AsioScalingMode
	{
		Digital,
		Analog,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Customer,
		OutputVoltage,
	}

	public enum AsioLoopbackDeviceSimulation
	{
		None,
		SoftClipping
	}

	/// <summary>
	/// Every value is explicit, with gaps at 5 to 7, 12 to 15, 21 to 23, 28 to 31 and 34 to 39.
	/// Reordering the members changes nothing, but editing a value changes what it stands for.
	/// </summary>
	public enum AsioSampleType
	{
		ASIOSTInt16MSB = 0,
		ASIOSTInt24MSB = 1,
		ASIOSTInt32MSB = 2,
		ASIOSTFloat32MSB = 3,
		ASIOSTFloat64MSB = 4,
		ASIOSTInt32MSB16 = 8,
		ASIOSTInt32MSB18 = 9,
		ASIOSTInt32MSB20 = 10,
		ASIOSTInt32MSB24 = 11,
		ASIOSTInt16LSB = 16,
		ASIOSTInt24LSB = 17,
		ASIOSTInt32LSB = 18,
		ASIOSTFloat32LSB = 19,
		ASIOSTFloat64LSB = 20,
		ASIOSTInt32LSB16 = 24,
		ASIOSTInt32LSB18 = 25,
		ASIOSTInt32LSB20 = 26,
		ASIOSTInt32LSB24 = 27,
		ASIOSTDSDInt8LSB1 = 32,
		ASIOSTDSDInt8MSB1 = 33,
		ASIOSTDSDInt8NER8 = 40
	}

	public enum ChirpCrosstalkType
	{
		None,
		HighSpeed,
		HighAccuracyOneChannelDriven,
		HighAccuracyOneChannelUndriven
	}

	public enum ChannelStatusValidity
	{
		Valid,
		Invalid,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		None,
	}
}

namespace DalleVex.API
{

	/// <summary>
	/// Audible Monitor
	/// Gain
	/// </summary>
	public enum AudibleMonitorGain
	{
		/// <summary>
		/// Auto takes 0, so x1 is 1 and x100K is 11. The value is an index, not the gain.
		/// </summary>
		Auto,
		x1,
		x3,
		x10,
		x30,
		x100,
		x300,
		x1K,
		x3K,
		x10K,
		x30K,
		x100K
	}
}

namespace DalleVex.API
{


	/// <summary>
	/// Activity type of the Bit Error Analysis Control
	/// </summary>
	public enum BitErrorAnalysisType
	{
		Instantaneous,
		Totalized
	}
}

namespace DalleVex.API
{

	/// <summary>
	/// BitClock Direction In or Out
	/// </summary>
	public enum BitClockAndFrameDir
	{
		In,
		Out,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Input = In,
		Output = Out,
		Sink = In,
		Source = Out,
	}

	/// <summary>
	/// Specifies when the output data changes and when the input data is sampled.
	/// </summary>
	public enum BitClockEdgeSync
	{
		Rising,
		Falling,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		RisingEdge = Rising,
	}


}

namespace DalleVex.API
{
	/// <summary>
	/// The values run by order from 0 to 7, not the power in the names, so Zero is 5.
	/// </summary>
	public enum BluetoothTransmitPower
	{
		Minus20,
		Minus16,
		Minus12,
		Minus8,
		Minus4,
		Zero,
		Plus4,
		Plus8
	}

	public enum BluetoothDiscoverAndConnectMode
	{
		Auto,
		NotDiscoverableNoConnect
	}

	public enum BluetoothDeviceStatus
	{
		Unknown,
		Found,
		Connected,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Ready,
	}

	public enum BluetoothSbcChannelMode
	{
		JointStereo,
		Stereo,
		DualChannel,
		Mono
	}

	public enum BluetoothProfile
	{
		/// <summary>
		/// None is -1 so that A2DPSource can keep 0. As a result, default(BluetoothProfile) is
		/// A2DPSource, not None.
		/// </summary>
		None = -1,
		A2DPSource = 0,
		A2DPSink = 1,
		HFPAudioGateway = 2,
		HFPHandsFree = 3,
		HSPAudioGateway = 4,
		HSPHeadset = 5,
		AvrcpController = 6,
		AvrcpTarget = 7,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A2dp = 8,
		A2dpSource = A2DPSource,
		Avrcp = 9,
		Hfp = 11,
		HfpAudioGateway = HFPAudioGateway,
		Hsp = 12,
		HspAudioGateway = HSPAudioGateway,
		BluetoothProfile_A2dp = A2dp,
	}

	public enum BluetoothRetransmissionEffort
	{
		NoRetransmission,
		PowerSavingOptimized,
		LinkQualityOptimized,
		NoPreference
	}

	public enum BluetoothPacketType
	{
		HV1,
		HV2,
		HV3,
		EV1,
		EV2,
		EV3,
		EV3_2,
		EV3_3,
		EV5_2,
		EV5_3
	}

	public enum BluetoothSspPairingMode
	{
		JustWorks,
		NumericComparisonDisplayOnly,
		NumericComparisonDisplayWithButtons,
		NumericComparisonKeyboard
	}

	public enum BlePairingStrategy
	{
		LE,
		BREDR
	}

	public enum BluetoothClockRecovery
	{
		Auto,
		Fixed,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		ActiveFrequencyHopping,
		Adaptive,
	}

	public enum BluetoothDeviceAutoConnectType
	{
		FromScan,
		FromPrompt,
		FromDeviceAddress,
		FromLastConnectedDeviceAddress,
		FromVariable
	}

	/// <summary>
	/// The values match BluetoothSbcSampleRate. In the aptX low-latency and HD enums,
	/// SampleRate_44k is 0 rather than 2.
	/// </summary>
	public enum BluetoothA2dpSampleRate
	{
		SampleRate_16k,
		SampleRate_32k,
		SampleRate_44k,
		SampleRate_48k,
	}

	public enum BluetoothSbcSampleRate
	{
		SampleRate_16k,
		SampleRate_32k,
		SampleRate_44k,
		SampleRate_48k,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Khz16000 = SampleRate_16k,
		Khz32000 = SampleRate_32k,
		Khz44100 = SampleRate_44k,
		Khz48000 = SampleRate_48k,
	}
	public enum BluetoothAptxLowLatencySampleRate
	{
		SampleRate_44k,
		SampleRate_48k,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Khz44100 = SampleRate_44k,
		Khz48000 = SampleRate_48k,
	}
	public enum BluetoothAptxHdSampleRate
	{
		SampleRate_44k,
		SampleRate_48k,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Khz44100 = SampleRate_44k,
		Khz48000 = SampleRate_48k,
	}
	public enum BluetoothAptxSampleRate
	{
		SampleRate_16k,
		SampleRate_32k,
		SampleRate_44k,
		SampleRate_48k,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Khz16000 = SampleRate_16k,
		Khz32000 = SampleRate_32k,
		Khz44100 = SampleRate_44k,
		Khz48000 = SampleRate_48k,
	}
	public enum BluetoothAacMpegVersion
	{
		Mpeg2,
		Mpeg4
	}
	public enum BluetoothAvSyncReporting
	{
		Auto,
		Custom
	}

	public enum BluetoothAvrcpCommand
	{
		VolumeUp,
		VolumeDown,
		Mute,
		Stop,
		Play,
		Pause,
		Rewind,
		FastForward,
		NextTrack,
		PreviousTrack
	}

	public enum BluetoothA2dpCodec
	{
		SBC,
		APTx,
		AptxLowLatency,
		AptxHd,
		AAC,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Aac = AAC,
		AptX = APTx,
		AptXHD = AptxHd,
		AptXLL = AptxLowLatency,
		Sbc = SBC,
	}

	public enum BluetoothA2dpStreamStatus
	{
		Started,
		Stopped
	}

	public enum BluetoothAudioProfile
	{
		None,
		A2DP,
		HFP,
		HSP
	}

	public enum BluetoothAudioRouting
	{
		None,
		A2dp,
		Sco
	}

	public enum BluetoothModuleVersion
	{
		None,
		BluetoothModuleFirstGeneration,
		BluetoothModuleFirstGenerationWithWidebandSpeech,
		BluetoothModuleSecondGeneration,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AzulJunior,
		Bluetooth52,
		Bluetooth53,
		HostOnly,
		Legacy,
		LegacyWithAvrcp,
	}

	/// <summary>Specify the connection requests that take place in the connect sequence</summary>
	public enum BluetoothConnectProfile
	{
		All,		// Include A2DP, HFP and AVRCP connection requests in the connect sequence
		A2DP,		// Include A2DP connection requests in the connect sequence
		AVRCP,		// Include AVRCP connection requests in the connect sequence
		HFP,		// Include HFP connection requests in the connect sequence
		HSP,		// Include HSP connection requests in the connect sequence
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A2dp = A2DP,
		A2Dp = A2DP,
		Auto = 5,
		Avrcp = AVRCP,
		ConnectAllEnabled = 6,
		Hfp = HFP,
		HfpHf = 7,
		Hsp = HSP,
		Sink = 8,
	}

	public enum BluetoothProfileSet
	{
		None,
		A2dpSourceHfpGatewayAvrcp,
		A2dpSourceHspGatewayAvrcp,
		A2dpSinkHfpHandsFreeAvrcp,
		A2dpSinkHspHeadsetAvrcp,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A2DP_Sink,
		A2DPDevice,
		A2DPHost,
		A2dpSink_HfpHandsFree,
		A2dpSink_HspHeadset,
		A2dpSinkAvrcp,
		A2dpSinkHfpHandsFree,
		A2dpSinkHsHeadset,
		A2dpSource,
		A2dpSource_HfpAudioGateway,
		A2dpSource_HspdAudioGateway,
		A2dpSourceAgHfpAg,
		A2dpSourceAvrcp,
		A2dpSourceHsAg,
		Avrcp,
		HandsFree,
		NoneProfileSet,
		PrivateAssessed,
		Sink_HFP,
		Sink_HSP,
		Source_HFP,
		Source_HSP,
		TwoWay,
		Unknown,
	}

	public enum BluetoothAvrcpVersion
	{
		Version1_0,
		Version1_4
	}

	public enum BluetoothAvrcpCommandInfoDisplayType
	{
		Command,
		EventStatus,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		GeneralPurposeCommandType10,
		OperationIdType,
	}

	public enum BluetoothAvrcpCommandInfoFilter
	{
		All,
		Commands,
		EventsAndStatus,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		GpCommands,
		None,
		PassThroughCommands,
	}

	public enum BluetoothAvrcpEvent
	{
		/// <summary>
		/// Numbering starts at 1 and continues implicitly, so AvrcpEventTrackChanged is 2 and
		/// AvrcpEventVolumeChanged is 13. default(BluetoothAvrcpEvent) is 0, which names no member.
		/// </summary>
		AvrcpEventPlaybackStatusChanged = 1,
		AvrcpEventTrackChanged,
		AvrcpEventTrackReachedEnd,
		AvrcpEventTrackReachedStart,
		AvrcpEventPlaybackPosChanged,
		AvrcpEventBattStatusChanged,
		AvrcpEventSystemStatusChanged,
		AvrcpEventPlayerAppSettingChanged,
		AvrcpEventNowPlayingContentChanged,
		AvrcpEventAvailablePlayersChanged,
		AvrcpEventAddressedPlayerChanged,
		AvrcpEventUidsChanged,
		AvrcpEventVolumeChanged
	}

	public enum BluetoothAvrcpPlaybackStatus
	{
		AvrcpPlayStatusAuto,
		AvrcpPlayStatusStopped,
		AvrcpPlayStatusPlaying,
		AvrcpPlayStatusPaused,
		AvrcpPlayStatusFwdSeek,
		AvrcpPlayStatusRevSeek,
		AvrcpPlayStatusError,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Unknown,
	}

	public enum BluetoothAtCommandInfoType
	{
		Sent,
		Received,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Transmitted,
	}

	public enum BluetoothAtCommandWait
	{
		Auto,
		WaitForResponse,
		DoNotWait,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Default = Auto,
		AwaitResponse = WaitForResponse,
		NoWait = DoNotWait,
	}

	public enum BluetoothDeviceListType
	{
		All,
		PairedDevices,
		UnpairedDevices,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Known,
		NonPairedDevicesOnly,
		PairedDevicesOnly,
	}

	public enum BluetoothHfpHspCallStatus
	{
		CallInProgress,
		Ringing,
		NoCall,
		Dialing,
		CallHeld,
		CallHeldAndActiveCall,
		CallHeldAndRinging
	}

	public enum BluetoothHfpHspScoStatus
	{
		Open,
		Closed
	}

	public enum BluetoothHfpHfCommand
	{
		Answer,
		Hangup,
		Reject,
		OpenSco,
		CloseSco,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		CloseAudio,
		HangUp = Hangup,
		OpenAudio = 6,
		RejectCall = 7,
	}

	public enum BluetoothHfpAgCommand
	{
		Dial,
		Ring,
		OpenSco,
		Hangup,
		CloseSco,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		CloseAudio,
		HangUp = Hangup,
		OpenAudio = 6,
	}

	public enum BluetoothHspHsCommand
	{
		Button,
		OpenSco,
		CloseSco,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		CloseAudio,
		OpenAudio,
	}

	public enum BluetoothHspAgCommand
	{
		OpenSco,
		CloseSco,
		Ring,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Button,
		CloseAudio,
		OpenAudio,
	}

	/// <summary>
	/// The values are sparse and explicit (0, 256, 512, 4096), and there is no Flags attribute.
	/// Nothing is the default value.
	/// </summary>
	public enum Bluetooth5Profile
	{
		Nothing = 0,
		UTXM = 256,
		UTXV = 512,
		BTX1 = 4096,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Broadcast = 4097,
		Music = 4098,
		None = 4099,
		Voice = 4100,
	}

	public enum BleFrameDuration
	{
		Frame7_5,
		Frame10_0
	}
	/// <summary>
	/// The value equals the rate in kHz, for example SampleFreq48 is 48. Declaration order does not
	/// matter because every value is explicit, and 0 names no member.
	/// </summary>
	public enum BleSampleRate
	{
		SampleFreq48 = 48,
		SampleFreq32 = 32,
		SampleFreq24 = 24,
		SampleFreq16 = 16,

		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		F16000 = SampleFreq16,
		F24000 = SampleFreq24,
		F32000 = SampleFreq32,
		F48000 = SampleFreq48,
	}
	/// <summary>
	/// The value equals the channel count, and 0 names no member.
	/// </summary>
	public enum BleAudioChannels
	{
		Mono = 1,
		Stereo = 2
	}
	public enum BleAudioQuality
	{
		Standard,
		Medium,
		High
	}
	public enum BleUCastMusicLatency
	{
		HighReliability,
		LowLatency
	}
	/// <summary>
	/// Numbering starts at 1 and the names run in the opposite order to BleUCastMusicLatency, where
	/// HighReliability is 0. Converting one to the other by integer value therefore swaps the
	/// meaning.
	/// </summary>
	public enum BleAuracastLatency
	{
		LowLatency = 1,
		HighReliability = 2
	}
}

namespace DalleVex.API
{
	public enum CecMessageSendType
	{
		Ping,
		Custom,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		TypeId,
		UserSpecific = Custom,
	}

	public enum CecMessageSendFrom
	{
		Source,
		ArcTx,
		Sink,
		ArcRx
	}

	public enum CecSendResult
	{
		Ack,
		CecOff,
		BadReq,
		NoLineAccess,
		ArbitrationError,
		TimingBitError,
		Nak,
		DataByteNak,
		SendError,
		Timeout,
		Unknown,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Success = Ack,
	}

	/// <summary>
	/// The hex in each name is not its value. Members are numbered 0 to 6 by order, so
	/// InitiateARC_0xC0 is 0.
	/// </summary>
	public enum CecCommandTypeEnum
	{
		InitiateARC_0xC0,
		ReportARCInitiated_0xC1,
		ReportARCTerminated_0xC2,
		RequestARCInitiation_0xC3,
		RequestARCTermination_0xC4,
		TerminateARC_0xC5,
		Ping,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		GivePhysicalAddress,
		InitializeArc,
		InitiateArc = InitiateARC_0xC0,
		ReportArcInitiated = ReportARCInitiated_0xC1,
		ReportArcTerminated = ReportARCTerminated_0xC2,
		RequestArcInitiation = RequestARCInitiation_0xC3,
		RequestArcTermination = RequestARCTermination_0xC4,
		TerminateArc = TerminateARC_0xC5,
	}
	/// <summary>
	/// Numbering is implicit from 0, so DeviceTypeBroadcast is 15 and every value fits in four
	/// bits. Reordering changes them.
	/// </summary>
	public enum CecDeviceType
	{
		DeviceTypeTv = 0,
		DeviceTypeRec1,
		DeviceTypeRec2,
		DeviceTypeTune1,
		DeviceTypePlay1,
		DeviceTypeAudio,
		DeviceTypeTune2,
		DeviceTypeTune3,
		DeviceTypePlay2,
		DeviceTypeRec3,
		DeviceTypeTune4,
		DeviceTypePlay3,
		DeviceTypeRsvd1,
		DeviceTypeRsvd2,
		DeviceTypeSpec,
		DeviceTypeBroadcast,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Audiosystem = 16,
		Free = 17,
		Source = 18,
	}
}

namespace DalleVex.API
{

	public enum AllSwitcherChannelSelection
	{
		/// <summary>
		/// None is 0 and ChN equals N, so AllButChA is 13.
		/// </summary>
		None,
		Ch1,
		Ch2,
		Ch3,
		Ch4,
		Ch5,
		Ch6,
		Ch7,
		Ch8,
		Ch9,
		Ch10,
		Ch11,
		Ch12,
		AllButChA,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		NotInUse,
	}
}

namespace DalleVex.API
{


	public enum AnalogAmplifierInputOutputFault
	{
		AbortMeasurement,
		ContinueMeasurement
	}

	public enum AmplifierSenseChannel
	{
		Left,
		Right
	}

	public enum CurrentSense
	{
		AmplifierOutput1,
		AmplifierOutput2
	}
}

namespace DalleVex.API
{


	/// <summary>
	/// Specifies the configuration of the analog balanced output
	/// </summary>
	public enum AnalogBalancedOutputConfigurationType
	{
		Normal,
		CMTST,
		CMTST_Pin2,
		CMTST_Pin3,
		SingleEnded,
		// Names the program uses: each alias keeps the value of the member it names.
		Type1 = Normal,
		Type2 = SingleEnded,
		Cmtst = CMTST,
		CmtstIecPin2 = CMTST_Pin2,
		CmtstIecPin3 = CMTST_Pin3,
	}
}

namespace DalleVex.API
{


	public enum AnalogBalancedSourceImpedance
	{
		SourceImpedance_40,
		SourceImpedance_100,
		SourceImpedance_150,
		SourceImpedance_200,
		SourceImpedance_600,
		SourceImpedance_0p2,
		SourceImpedance_0p3,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		R150,
		Unconstrained,
	}

	public enum AveragingType
	{
		Power,
		Synchronous,
		MaxHold,
		MinHold,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		SYNCHRONOUS = Synchronous,
	}

}

namespace DalleVex.API
{
	/// <summary>
	/// Specifies the type of connector a command targets.
	/// </summary>
	public enum AnalogConnectorType
	{
		Unbalanced,		// Unbalanced connector
		Balanced,		// Balanced connector
		Loopback,		// Loopback connector
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Daisy,
		UnBalanced = Unbalanced,
	}

}

namespace DalleVex.API
{

	public enum AnalogInputTermination
	{
		InputTermination_300,
		InputTermination_600,
		InputTermination_Unbal_100k,
		InputTermination_Bal_200k,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Auto,
		AutoBalanced,
		AutoLoad,
		FixedLoad,
	}

	public enum AnalogInputFaultStatus
	{
		Okay,
		Ch1Protect,
		Ch2Protect
	}
}

namespace DalleVex.API
{


	public enum AnalogOutputFaultStatus
	{
		Okay,
		Ch1Ovl,
		Ch2Ovl
	}
}

namespace DalleVex.API
{
	public enum AnalogUnbalancedSourceImpedance
	{
		SourceImpedance_20,
		SourceImpedance_50,
		SourceImpedance_75,
		SourceImpedance_100,
		SourceImpedance_600,
		SourceImpedance_0p2,
		SourceImpedance_0p3,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		_100,
		R50,
	}

	public enum AnalogSineGeneratorMode
	{
		HighPerformanceSineGenerator,
		DacGenerator,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Fantom,
		HighPrecision,
		Dac = DacGenerator,
		HighPerformance = HighPerformanceSineGenerator,
	}

}

namespace DalleVex.API
{

	/// <summary>
	/// LeftAndRight is 3, both bits combined, so a LeftAndRight value also passes a bit test for
	/// Left or for Right alone. None, 0, means no channel is set.
	/// </summary>
	[Flags]
	public enum AudibleMonitorChannelMix
	{
		None = 0x0,
		Left = 0x1,
		Right = 0x2,
		LeftAndRight = Left | Right
	}

	public enum AudibleMonitorSignalType
	{
		FullInputSignal,
		ThdNResidual,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		FullSignal = FullInputSignal,
		ThdNSignal = ThdNResidual,
	}

}

namespace DalleVex.API
{

	/// <summary>
	/// The value is the channel count minus one, for example SixChannel is 5. The value 0 defers to
	/// the stream header and does not mean one channel.
	/// </summary>
	public enum AudioInfoFrameChannelCount
	{
		ReferToHeader = 0,
		TwoChannel = 1,
		ThreeChannel = 2,
		FourChannel = 3,
		FiveChannel = 4,
		SixChannel = 5,
		SevenChannel = 6,
		EightChannel = 7
	}

	/// <summary>
	/// Each value equals the number in its name, from Level0 = 0 up to Level15 = 15.
	/// </summary>
	public enum AudioInfoFrameLevelShiftValue
	{
		Level0,
		Level1,
		Level2,
		Level3,
		Level4,
		Level5,
		Level6,
		Level7,
		Level8,
		Level9,
		Level10,
		Level11,
		Level12,
		Level13,
		Level14,
		Level15
	}

	public enum AudioInfoFrameCodingType
	{
		ReferToHeader,
		IEC60958,
		AC3,
		MPEG1,
		MP3,
		MPEG2,
		AAC,
		DTS,
		ATRAC,
		OneBitAudio,
		DolbyDigital,
		DTSHD,
		MAT,
		DST,
		WMAPro,
		Reserved,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		NotIndicated,
		Pcm,
	}

	public enum AudioInfoFrameInhibitDownmixFlag
	{
		Permitted,
		Prohibited
	}

	public enum AudioInfoFrameSampleSize
	{
		ReferToHeader,
		BitSize16,
		BitSize20,
		BitSize24
	}

	public enum AudioInfoFrameSamplingFrequency
	{
		ReferToHeader,
		Frequency32k,
		Frequency44k,
		Frequency48k,
		Frequency88k,
		Frequency96k,
		Frequency176k,
		Frequency192k
	}
}

namespace DalleVex.API
{
	/// <summary>
	/// The value is the bit number minus one, so Bit1 is 0 and Bit8 is 7.
	/// </summary>
	public enum AuxControlBit
	{
		Bit1,
		Bit2,
		Bit3,
		Bit4,
		Bit5,
		Bit6,
		Bit7,
		Bit8
	}

	public enum AuxControlState
	{
		DontCare,
		On,
		Off,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Disabled,
		High,
		Inactive,
		Low,
	}
}

namespace DalleVex.API
{
	public enum ClockDirection
	{
		In,
		Out,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Input = In,
		Output = Out,
		Master = Out,
		Generator = Out,
		Measured = In,
	}
}

namespace DalleVex.API
{
	/// <summary>
	/// Defines the set of axis for a graph
	/// </summary>
	public enum AxisType
	{
		/// <summary>
		/// The values are explicit, so reordering the members keeps X at 0.
		/// </summary>
		X = 0,
		Left = 1,
		Right = 2,
		// Names the program uses for the same axes: each alias keeps the value of the member it names.
		Horizontal = X,
		LeftYAxis = Left,
		RightYAxis = Right,
		XAxis = X,
		Y = Left,
		Y2 = Right,
	}

	/// <summary>
	/// Defines the meters axis data type.
	/// </summary>
	public enum AxisDataType
	{
		None = 0,
		ThdLevel = 1,
		ThdRatio = 2,
		Gain = 3,
		Linearity = 4,
		SinadRatio = 5,
		Level = 6,
		RmsLevelAcPlusDc = 7,
		PeakLevel = 8,
		CrestFactor = 9,
		ThdNLevel = 10,
		ThdNRatio = 11,
		Phase = 12,
		Crosstalk = 13,
		GroupDelay = 14,
		DistortionProductLevel = 15,
		DistortionProductRatio = 16,
		InstantaneousLevel = 17,
		InstantaneousOutputLevel = 18,
		RelativeLevel = 19,
		GeneratorLevel = 20,
		GeneratorOffset = 21,
		MeasuredLevel = 22,
		Time = 23,
		ScopeTime = 24,
		WaveformTime = 25,
		Frequency = 26,
		DistortionProductFrequency = 27,
		FftFrequency = 28,
		FftLevel = 29,
		SignalToNoiseRatio = 30,
		DcLevel = 31,
		AverageJitterLevel = 32,
		ImdRatio = 33,
		DfdRatio = 34,
		SmpteRatio = 35,
		ModRatio = 36,
		CcifRatio = 37,
		SmpteDinRatio = 38,
		SmpteModAxisFrequency1 = 39,
		SmpteModAxisFrequency2 = 40,
		CcifDfdAxisFrequency1 = 41,
		CcifDfdAxisFrequency2 = 42,
		TotalDifferenceFrequencyDistortion = 43,
		DifferenceFrequencyDistortion = 44,
		DifferenceFrequencyDistortionRatio = 45,
		Deviation = 46,
		Cmrr = 47,
		Bits = 48,
		ErrorRate = 49,
		Errors = 50,
		Metadata = 51,
		DynamicRange = 52,
		DimRatio = 53,
		Delay = 54,
		Ratio = 55,
		FrequencyShift = 56,
		HarmonicSumRatio = 57,
		HarmonicSumLevel = 58,
		Enob = 59,
		BandpassLevel = 60,
		QpeakLevel = 61,
		/// <summary>
		/// Explicit numbering stops at QpeakLevel = 61, and the values from here on are implicit.
		/// Psr is 62, PsrPlusN is 63 and Pesq is 66, so any insertion shifts every member that
		/// follows.
		/// </summary>
		Psr, 
		PsrPlusN, 
		Psrr,
		PsrrPlusN,
		Pesq, 				// The PESQ Processing  (score is the MOS raw score or MOS-LQO)
		Polqa,				// The POLQA Processing (score is the MOS-LQO for speech or G-PMOS for audio)
		PolqaTable,			// The POLQA Processing (score is the result number matching a string from the results table)
		Mos,				// MOS result
		MosAverage,			// MOS result after averaging during sequence execution
		RubAndBuzzCrestFactor,
		RubAndBuzzPeakRatio,
		ModulatedNoiseRatio,
		ThieleSmall,
		DcxVolts,
		DcxOhms,
		DcxDcv1Level,
		DcxDcv2Level,
		Frames,
		// There are no associated units with these axis types so there is no sense of X/Y in the API.
		// It is left to the script writes to interpret almost any value in that context. These can only be used for XY graphs.
		CustomX, // Custom X data axis, no units
		CustomY, // Custom Y data axis, no units
		Custom,	// Custom data axis
		Channel,
		FileNumber,
		Energy,
		ImpulseResponse,
		NoiseDensity,
		TdPlusNLevel,
		TdPlusNRatio,
		AmplitudeSpectralDensity,
		PowerSpectralDensity,
		TransitionTime,
		Bitstream,
		Derived,
		PassFail,
		ImpedanceMagnitude,
		ImpedancePhase,
		ImpedanceReal,
		ImpedanceImaginary,
		NoiseLevel,
		NoiseRatio,
		DigitalInterfaceLevel,
		JitterLevel,
		JitterLevelUi,
		JitterLevelSec,
		OutputSampleRate,
		InputSampleRate,
		RefSyncOutputRate,
		LevelRatio,
		SampleRate,
		Statistics,
		Offset,
		Compare,
		DataDistribution,
		SpecifyXYSingleDataPoint,
		Smooth,
		SmoothTimeDomain,
		Normalize,
		SpecifyXYDataPoints,
		CustomProcessing,
		TabularData,
		ImpulseResponseWindow,
		TedsTabularData,
		CrossCorrelation,
		VBiasLevel,
		Eq,
		FrfGain,
		FrfMagnitude,
		FrfPhase, 
		FrfReal,
		FrfImaginary,
		Coherence,
		FrfImpulseResponse,
		Sensitivity,
		AnsiS322FitLimits,			// Fit Limits as defined in "ANSI/ASA S3.22-2014", which is also the basis of IEC-60118-7 
		HOHD,						// Hearing Impaired HD in Hz, @500, 1000, 2000, 3000, 4000, 6000
		Phons,
		SoneTracRubAndBuzz, // Tonality in Sone/Aures for Moving/rotating off-axis or on-axis content.
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Amplitude = 139,
		AmplitudeAmps = 140,
		AmplitudeChangePercent = 141,
		AmplitudeDecibelsr = 142,
		AmplitudeFullScale = 143,
		AmplitudeFullScaleRms = 144,
		AmplitudeOhms = 145,
		AmplitudePascals = 146,
		AmplitudeSiemens = 147,
		AmplitudeVoltage = 148,
		AmplitudeVoltsPeak = 149,
		AmplitudeVoltsPeakToPeak = 150,
		AmplitudeVoltsVAC = 151,
		AmplitudeVoltsVDC = 152,
		AmplitudeWatts = 153,
		BytesRaw = 154,
		DcReactance = 155,
		DcxAngle = 156,
		Distance = 157,
		EdgeLevel = 158,
		Hashes = 159,
		IoBit = 160,
		MetaData = Metadata,
		PulseWidth = 161,
		Scaled = 162,
		TimeOffset = 163,
		TimeToFreqCcif = 164,
		Toi = 165,
	}

}

namespace DalleVex.API
{
	public enum ArcPhysicalLayerMode
	{
		SingleMode,
		CommonMode
	}

	public enum ArcTransmitterNegotiation
	{
		Negotiated,
		ForcedOn
	}
}

namespace DalleVex.API
{


	public enum DataNoteType
	{
		None,
		Prompt,
		Custom
	}
}

namespace DalleVex.API
{

	public enum DbReferenceType
	{
		dBrA,
		dBrB,
		dBSpl1,
		dBSpl2,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A,
		B,
		dBSpl_A,
		dBSpl_B,
		dBr_A = dBrA,
		dBr_B = dBrB,
	}

}

namespace DalleVex.API
{
	public enum DcxDcvChannel
	{
		Dcv1,
		Dcv2
	}

	public enum DcxDmmMode
	{
		None,
		Ohms,
		Volts
	}

	public enum DcxDmmRate
	{
		Slow,
		Fast
	}

	public enum DcxOhmRange
	{
		Auto,
		Ohm2M,
		Ohm200K,
		Ohm20K,
		Ohm2K,
		Ohm200
	}

	public enum DcxPort
	{
		PortA,
		PortB,
		PortC,
		PortD
	}

	public enum DcxSweepParameter
	{
		Dcv1,
		Dcv2,
		AllPorts
	}

	public enum DcxVoltRange
	{
		Auto,
		Volt500,
		Volt200,
		Volt20,
		Volt2,
		Volt200m
	}
}

namespace DalleVex.API
{

	public enum DetectorType
	{
		Rms,   // RMS Detector
		Peak    // Peak Detector
	}
}

namespace DalleVex.API
{

	public enum DarsInputTermination
	{
		TermHigh = 0,			// Terminate High
		Term110 = 1				// Terminate 110 ohms
	}

}

namespace DalleVex.API
{

	/// <summary>
	/// Used to describe where data has come from
	/// </summary>
	public enum CompareMeterReference
	{
		/// <summary>
		/// Constant takes 0, so here ChN equals N (Ch16 is 16). That is one more than the same name
		/// has in CursorChannelIndex.
		/// </summary>
		Constant,	// A constant
		Ch1,		// Result Measurement, Channel 1
		Ch2,		// Result Measurement, Channel 2
		Ch3,
		Ch4,
		Ch5,
		Ch6,
		Ch7,
		Ch8,
		Ch9,
		Ch10,
		Ch11,
		Ch12,
		Ch13,
		Ch14,
		Ch15,
		Ch16
	}

	/// <summary>
	/// Specifies the available data sources for curve fit
	/// </summary>
	public enum CurveFitRangeType
	{
		Auto,		// Auto detect the source data for the curve fit
		Custom		// Allow the user to select a manual range for data source
	}

	/// <summary>
	/// This is only an Obsolete warning, so existing references still compile.
	/// </summary>
	[Obsolete("This enumeration is obsolete. The returned type is now a string", false)]
	[ObsoleteInVersion("4.3")]
	public enum CustomProcessingPropertyType
	{
		String,	// String Data types
		Int,	// 32 bit Integer data type
		Double,	// Floating point data type
		Bool,	// Boolean 
		Enum	// Enum data type (still a string)
	}

	public enum CustomProcessingSourceDataType
	{
		Meter,	// Data sourced originally from a Meter
		Xy,		// Data sourced originally from an Xy Source
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		TabularSourceData,
		XYGraph,
		XySourceData,
	}

	/// <summary>
	/// Specifies the standard deviation to use for DataDistribution calculations.
	/// </summary>
	public enum DataDistributionType
	{
		StdDev,			// Use standard deviation
		NinetyFivePercentConfidenceInterval	// Use 95% normal confidence interval
	}
}

namespace DalleVex.API
{

	/// <summary>
	/// Public const values are copied into calling assemblies at compile time. Callers must be
	/// rebuilt to see a changed value. MinLineWidth and MaxLineWidth bound a range from 1 to 5.
	/// </summary>
	public static class Constants
	{
		public const Int32 MinLineWidth = 1;
		public const Int32 MaxLineWidth = 5;
		public const Int32 TraceStyleCycleLength = 16;
	}

	/// <summary>
	/// ChN has the value N minus one, so Ch1 is 0 and Ch16 is 15. None is -1, which makes
	/// default(CursorChannelIndex) equal Ch1 rather than None.
	/// </summary>
	public enum CursorChannelIndex
	{
		None = -1,
		Ch1 = 0,
		Ch2 = 1,
		Ch3 = 2,
		Ch4 = 3,
		Ch5 = 4,
		Ch6 = 5,
		Ch7 = 6,
		Ch8 = 7,
		Ch9 = 8,
		Ch10 = 9,
		Ch11 = 10,
		Ch12 = 11,
		Ch13 = 12,
		Ch14 = 13,
		Ch15 = 14,
		Ch16 = 15
	}

	public enum CursorShape
	{
		Circle,
		Square,
		Diamond,
		X,
		Plus,
		Asterisk,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Standard,
	}

}
