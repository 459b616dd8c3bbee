/*
 * Defines int-backed enumerations for the DalleVex.API3 namespace. Each one is marked ComVisible,
 * so COM clients and .NET callers see the same member names and the same numbers. The enums hold
 * no state and call nothing. What ties them to the rest of the program is their numeric values:
 * those are what cross the COM boundary and what a cast from int produces. Most enums number their
 * members from zero in declaration order, so a member's value is not the quantity its name
 * mentions. Several enums repeat member names with different numbers, so converting between them
 * must go by name, not by casting the integer.
 */
namespace DalleVex.API3 {
	using System;
	using DalleVex.API;
	/// <summary>
	/// The values are consecutive from 0, not single bits. Combining them with | gives a different
	/// member: Bold|Italic is 3, which is Underline. Only one style fits in a value.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum APFontStyle:int{
		Regular=0,
		Bold=1,
		Italic=2,
		Underline=3,
		Strikeout=4,
	}
	/// <summary>
	/// None is -1, so default(APWarning), which is 0, is StimulusParametersChanged, not None. A
	/// field or COM parameter left at zero therefore reads as a warning.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum APWarning:int{
		None=-1,
		StimulusParametersChanged=0,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum TelviRixApplicationType:int{
		Normal=0,
		NoUserInterface=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum TelviRixInputSelection:int{
		Input1=0,
		Input2=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum TelviRixOperatingMode:int{
		BenchMode=0,
		SequenceMode=1,
	}
	/// <summary>
	/// Every member has its own value, so Enum.GetName returns a single name for each defined
	/// number. The numbering runs 0 to 52, then resumes at 55.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum TelviRixOption:int{
		HdmiModule=0,
		DigitalSerialIOModule=1,
		DigitalIOModule=2,
		DigitalBalancedIOModule=3,
		AG52AnalogGeneratorModule=4,
		BW52AnalogAnalyzerModule=5,
		BluetoothModule=6,
		PdmModule=7,
		BluetoothWidebandSpeech=8,
		HdmiArcModule=9,
		HdmieARCModule=10,
		AnalogInputModule=11,
		AnalogOutputModule=12,
		HdmiCecMessage=13,
		DCX=14,
		/// <summary>
		/// This BenchMode is 15 and belongs to this enum. TelviRixOperatingMode.BenchMode is 0, so
		/// casting one to the other through int does not carry the meaning across.
		/// </summary>
		BenchMode=15,
		AdvancedDigitalModule=16,
		DigitalSerialJitterAnalysis=17,
		JitterGenerator=18,
		PdmJitter=19,
		PdmLowVoltage=20,
		PdmExtendedVdd=21,
		TelviRix1701=22,
		BluetoothDuoModule=23,
		EAG=24,
		DARS=25,
		ExtSync=26,
		ExtTrigger=27,
		SW_AdvancedMeasurementLibrary=28,
		SW_HighSpeedTest=29,
		SW_AcousticPackage=30,
		SW_PESQ=31,
		SW_POLQA=32,
		SW_ASIO=33,
		SW_AML=34,
		SW_HST=35,
		SW_SPKRD=36,
		SW_SPKPT=37,
		SW_CAPI=38,
		SW_ACR=39,
		SW_BEN=40,
		SW_TTH=41,
		SW_TTS=42,
		SW_STI=43,
		SW_ABC=44,
		SW_ADCTEST=45,
		SW_101=46,
		SW_102=47,
		SW_103=48,
		SW_104=49,
		SW_105=50,
		SW_MEAS=51,
		SW_EVAL=52,
		/// <summary>
		/// No member has the value 53 or 54. Enum.GetValues skips them, Enum.IsDefined returns
		/// false for them, and a cast such as (TelviRixOption)53 yields an unnamed value whose
		/// ToString is "53".
		/// </summary>
		UTL_POLAR=55,
		UTL_CSD=56,
		Pdm16Module=57,
		CMRR=58,
		CMRR_IEC=59,
		PSIOModule=60,
		PSIOPod=61,
		Bluetooth5Module=62,
	}
	/// <summary>
	/// Auto is 0, so an unset AcqLengthType reads as Auto.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AcqLengthType:int{
		Auto=0,
		Generator=1,
		Seconds=2,
		Samples=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum ActiveDataBitsType:int{
		ActiveBits=0,
		DataBits=1,
	}
	/// <summary>
	/// Each value is the member's position in the list, not a bandwidth. For example, bw20k is 7
	/// and bw1M is 14, so numeric comparisons only reflect list order.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AdcBandwidth:int{
		bw1p75k=0,
		bw3k=1,
		bw3p5k=2,
		bw5k=3,
		bw7k=4,
		bw10k=5,
		bw20k44kHz=6,
		bw20k=7,
		bw40k88kHz=8,
		bw45k=9,
		bw80k176kHz=10,
		bw90k=11,
		bw250k=12,
		bw500k=13,
		bw1M=14,
	}
	/// <summary>
	/// For Ch1 to Ch12 the value equals the channel number, so (AllSwitcherChannelSelection)5 is
	/// Ch5. None takes 0, and AllButChA follows the last channel at 13.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AllSwitcherChannelSelection:int{
		None=0,
		Ch1=1,
		Ch2=2,
		Ch3=3,
		Ch4=4,
		Ch5=5,
		Ch6=6,
		Ch7=7,
		Ch8=8,
		Ch9=9,
		Ch10=10,
		Ch11=11,
		Ch12=12,
		AllButChA=13,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AmplifierSenseChannel:int{
		Left=0,
		Right=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogAmplifierInputOutputFault:int{
		AbortMeasurement=0,
		ContinueMeasurement=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogBalancedOutputConfigurationType:int{
		Normal=0,
		CMTST=1,
		CMTST_Pin2=2,
		CMTST_Pin3=3,
		SingleEnded=4,
	}
	/// <summary>
	/// Values are list positions, not impedances: SourceImpedance_600 is 4, and the two entries
	/// after it are 5 and 6. Code must map members to impedances by name, not by value.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogBalancedSourceImpedance:int{
		SourceImpedance_40=0,
		SourceImpedance_100=1,
		SourceImpedance_150=2,
		SourceImpedance_200=3,
		SourceImpedance_600=4,
		SourceImpedance_0p2=5,
		SourceImpedance_0p3=6,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogConnectorType:int{
		Unbalanced=0,
		Balanced=1,
		Loopback=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogInputFaultStatus:int{
		Okay=0,
		Ch1Protect=1,
		Ch2Protect=2,
	}
	/// <summary>
	/// As with the impedance enums, the value is an index: InputTermination_600 is 1, not 600.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogInputTermination:int{
		InputTermination_300=0,
		InputTermination_600=1,
		InputTermination_Unbal_100k=2,
		InputTermination_Bal_200k=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogOutputFaultStatus:int{
		Okay=0,
		Ch1Ovl=1,
		Ch2Ovl=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogSineGeneratorMode:int{
		HighPerformanceSineGenerator=0,
		DacGenerator=1,
	}
	/// <summary>
	/// This enum shares member names with AnalogBalancedSourceImpedance but not their numbers.
	/// SourceImpedance_100 is 3 here and 1 there, so casting between the two through int changes
	/// the selection.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AnalogUnbalancedSourceImpedance:int{
		SourceImpedance_20=0,
		SourceImpedance_50=1,
		SourceImpedance_75=2,
		SourceImpedance_100=3,
		SourceImpedance_600=4,
		SourceImpedance_0p2=5,
		SourceImpedance_0p3=6,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum ArcPhysicalLayerMode:int{
		SingleMode=0,
		CommonMode=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum ArcTransmitterNegotiation:int{
		Negotiated=0,
		ForcedOn=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AsioLoopbackDeviceSimulation:int{
		None=0,
		SoftClipping=1,
	}
	/// <summary>
	/// The numbering has gaps: 0–4, 8–11, 16–20, 24–27, 32–33 and 40. An int in a gap, such as 5,
	/// casts to an unnamed value, and Enum.IsDefined returns false for it.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AsioSampleType:int{
		ASIOSTInt16MSB=0,
		ASIOSTInt24MSB=1,
		ASIOSTInt32MSB=2,
		ASIOSTFloat32MSB=3,
		ASIOSTFloat64MSB=4,
		ASIOSTInt32MSB16=8,
		ASIOSTInt32MSB18=9,
		ASIOSTInt32MSB20=10,
		ASIOSTInt32MSB24=11,
		ASIOSTInt16LSB=16,
		ASIOSTInt24LSB=17,
		ASIOSTInt32LSB=18,
		ASIOSTFloat32LSB=19,
		ASIOSTFloat64LSB=20,
		ASIOSTInt32LSB16=24,
		ASIOSTInt32LSB18=25,
		ASIOSTInt32LSB20=26,
		ASIOSTInt32LSB24=27,
		ASIOSTDSDInt8LSB1=32,
		ASIOSTDSDInt8MSB1=33,
		ASIOSTDSDInt8NER8=40,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AsioScalingMode:int{
		Digital=0,
		Analog=1,
	}
	/// <summary>
	/// This is the only [Flags] enum in the list, and LeftAndRight equals Left|Right (1|2 = 3).
	/// LeftAndRight.HasFlag(Left) is true, and ToString of 3 prints "LeftAndRight". HasFlag(None)
	/// is true for every value, because None is 0.
	/// </summary>
	[Flags][System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudibleMonitorChannelMix:int{
		None=0,
		Left=1,
		Right=2,
		LeftAndRight=3,
	}
	/// <summary>
	/// Auto is 0, and each later value is an index, not the gain factor. x30 is 4 and x1K is 7, so
	/// the multiplier has to come from the name.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudibleMonitorGain:int{
		Auto=0,
		x1=1,
		x3=2,
		x10=3,
		x30=4,
		x100=5,
		x300=6,
		x1K=7,
		x3K=8,
		x10K=9,
		x30K=10,
		x100K=11,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudibleMonitorSignalType:int{
		FullInputSignal=0,
		ThdNResidual=1,
	}
	/// <summary>
	/// ReferToHeader is 0, and each explicit count is stored as the count minus one. TwoChannel is
	/// 1 and EightChannel is 7.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudioInfoFrameChannelCount:int{
		ReferToHeader=0,
		TwoChannel=1,
		ThreeChannel=2,
		FourChannel=3,
		FiveChannel=4,
		SixChannel=5,
		SevenChannel=6,
		EightChannel=7,
	}
	/// <summary>
	/// ReferToHeader again takes 0. The named codings run from 1 to 14, and Reserved is 15.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudioInfoFrameCodingType:int{
		ReferToHeader=0,
		IEC60958=1,
		AC3=2,
		MPEG1=3,
		MP3=4,
		MPEG2=5,
		AAC=6,
		DTS=7,
		ATRAC=8,
		OneBitAudio=9,
		DolbyDigital=10,
		DTSHD=11,
		MAT=12,
		DST=13,
		WMAPro=14,
		Reserved=15,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudioInfoFrameInhibitDownmixFlag:int{
		Permitted=0,
		Prohibited=1,
	}
	/// <summary>
	/// Each value equals its suffix, from Level0 = 0 to Level15 = 15, so the 16 members cover every
	/// integer in 0–15.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudioInfoFrameLevelShiftValue:int{
		Level0=0,
		Level1=1,
		Level2=2,
		Level3=3,
		Level4=4,
		Level5=5,
		Level6=6,
		Level7=7,
		Level8=8,
		Level9=9,
		Level10=10,
		Level11=11,
		Level12=12,
		Level13=13,
		Level14=14,
		Level15=15,
	}
	/// <summary>
	/// ReferToHeader is 0, and the three sizes follow in ascending order as 1, 2 and 3.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudioInfoFrameSampleSize:int{
		ReferToHeader=0,
		BitSize16=1,
		BitSize20=2,
		BitSize24=3,
	}
	/// <summary>
	/// ReferToHeader is 0, and the seven frequencies follow in ascending order from 1 to 7. For
	/// example, Frequency48k is 3.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AudioInfoFrameSamplingFrequency:int{
		ReferToHeader=0,
		Frequency32k=1,
		Frequency44k=2,
		Frequency48k=3,
		Frequency88k=4,
		Frequency96k=5,
		Frequency176k=6,
		Frequency192k=7,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AutoGeneratorLevelMode:int{
		TargetDistortion=0,
		MinimumDistortion=1,
		MeasuredLevel=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AutoRetryMeasurementFailureBehavior:int{
		ContinueSequence=0,
		CancelSequence=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AutoSaveReportFileNameType:int{
		AutoGenerate=0,
		PromptUser=1,
		CustomPrefix=2,
	}
	/// <summary>
	/// The names count from 1 and the values from 0. Bit1 is 0 and Bit8 is 7, so the value is the
	/// name's number minus one.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AuxControlBit:int{
		Bit1=0,
		Bit2=1,
		Bit3=2,
		Bit4=3,
		Bit5=4,
		Bit6=5,
		Bit7=6,
		Bit8=7,
	}
	/// <summary>
	/// DontCare is 0, so an unset AuxControlState means neither On nor Off.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AuxControlState:int{
		DontCare=0,
		On=1,
		Off=2,
	}
	/// <summary>
	/// Power is 0 and is what an unset AveragingType reads as.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AveragingType:int{
		Power=0,
		Synchronous=1,
		MaxHold=2,
		MinHold=3,
	}
	/// <summary>
	/// The values run without gaps from None = 0 to SoneTracRubAndBuzz = 138, 139 members in all.
	/// Every int in that range is defined, and a cast from any other int yields an unnamed value.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AxisDataType:int{
		None=0,
		ThdLevel=1,
		ThdRatio=2,
		Gain=3,
		Linearity=4,
		SinadRatio=5,
		Level=6,
		RmsLevelAcPlusDc=7,
		PeakLevel=8,
		CrestFactor=9,
		ThdNLevel=10,
		ThdNRatio=11,
		Phase=12,
		Crosstalk=13,
		GroupDelay=14,
		DistortionProductLevel=15,
		DistortionProductRatio=16,
		InstantaneousLevel=17,
		InstantaneousOutputLevel=18,
		RelativeLevel=19,
		GeneratorLevel=20,
		GeneratorOffset=21,
		MeasuredLevel=22,
		Time=23,
		ScopeTime=24,
		WaveformTime=25,
		Frequency=26,
		DistortionProductFrequency=27,
		FftFrequency=28,
		FftLevel=29,
		SignalToNoiseRatio=30,
		DcLevel=31,
		AverageJitterLevel=32,
		ImdRatio=33,
		DfdRatio=34,
		SmpteRatio=35,
		ModRatio=36,
		CcifRatio=37,
		SmpteDinRatio=38,
		SmpteModAxisFrequency1=39,
		SmpteModAxisFrequency2=40,
		CcifDfdAxisFrequency1=41,
		CcifDfdAxisFrequency2=42,
		TotalDifferenceFrequencyDistortion=43,
		DifferenceFrequencyDistortion=44,
		DifferenceFrequencyDistortionRatio=45,
		Deviation=46,
		Cmrr=47,
		Bits=48,
		ErrorRate=49,
		Errors=50,
		Metadata=51,
		DynamicRange=52,
		DimRatio=53,
		Delay=54,
		Ratio=55,
		FrequencyShift=56,
		HarmonicSumRatio=57,
		HarmonicSumLevel=58,
		Enob=59,
		BandpassLevel=60,
		QpeakLevel=61,
		Psr=62,
		PsrPlusN=63,
		Psrr=64,
		PsrrPlusN=65,
		Pesq=66,
		Polqa=67,
		PolqaTable=68,
		Mos=69,
		MosAverage=70,
		RubAndBuzzCrestFactor=71,
		RubAndBuzzPeakRatio=72,
		ModulatedNoiseRatio=73,
		ThieleSmall=74,
		DcxVolts=75,
		DcxOhms=76,
		DcxDcv1Level=77,
		DcxDcv2Level=78,
		Frames=79,
		CustomX=80,
		CustomY=81,
		Custom=82,
		Channel=83,
		FileNumber=84,
		Energy=85,
		ImpulseResponse=86,
		NoiseDensity=87,
		TdPlusNLevel=88,
		TdPlusNRatio=89,
		AmplitudeSpectralDensity=90,
		PowerSpectralDensity=91,
		TransitionTime=92,
		Bitstream=93,
		Derived=94,
		PassFail=95,
		ImpedanceMagnitude=96,
		ImpedancePhase=97,
		ImpedanceReal=98,
		ImpedanceImaginary=99,
		NoiseLevel=100,
		NoiseRatio=101,
		DigitalInterfaceLevel=102,
		JitterLevel=103,
		JitterLevelUi=104,
		JitterLevelSec=105,
		OutputSampleRate=106,
		InputSampleRate=107,
		RefSyncOutputRate=108,
		LevelRatio=109,
		SampleRate=110,
		Statistics=111,
		Offset=112,
		Compare=113,
		DataDistribution=114,
		SpecifyXYSingleDataPoint=115,
		Smooth=116,
		SmoothTimeDomain=117,
		Normalize=118,
		SpecifyXYDataPoints=119,
		CustomProcessing=120,
		TabularData=121,
		ImpulseResponseWindow=122,
		TedsTabularData=123,
		CrossCorrelation=124,
		VBiasLevel=125,
		Eq=126,
		FrfGain=127,
		FrfMagnitude=128,
		FrfPhase=129,
		FrfReal=130,
		FrfImaginary=131,
		Coherence=132,
		FrfImpulseResponse=133,
		Sensitivity=134,
		AnsiS322FitLimits=135,
		HOHD=136,
		Phons=137,
		SoneTracRubAndBuzz=138,
	}
	/// <summary>
	/// X is 0, and the two vertical sides follow as Left = 1 and Right = 2.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum AxisType:int{
		X=0,
		Left=1,
		Right=2,
	}
	/// <summary>
	/// Entries 0 to 6 match BandpassSweepSelectivityType name for name and value for value.
	/// RectangularBand = 7 exists only here, so casting it to the sweep enum gives an unnamed 7.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BandpassSelectivityType:int{
		WindowWidth=0,
		Octave24=1,
		Octave12=2,
		Octave9=3,
		Octave6=4,
		Octave3=5,
		Octave1=6,
		RectangularBand=7,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BandpassSweepSelectivityType:int{
		WindowWidth=0,
		Octave24=1,
		Octave12=2,
		Octave9=3,
		Octave6=4,
		Octave3=5,
		Octave1=6,
	}
	/// <summary>
	/// MonitorsAndMeters takes 0, which shifts every later name up by one compared with
	/// BenchTestFunction. For example, (BenchTestFunction)(int)BenchModeMeasurementType.Sweep is
	/// FFT, so convert by name.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BenchModeMeasurementType:int{
		MonitorsAndMeters=0,
		Sweep=1,
		FFT=2,
		Recorder=3,
		ContinuousSweep=4,
		AcousticResponse=5,
		TransferFunction=6,
	}
	/// <summary>
	/// MeterCh1 is 0 and MeterCh2 is 1, so the value can serve as a zero-based channel index.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BenchModeMeterReadingIndex:int{
		MeterCh1=0,
		MeterCh2=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BenchModeMeterTypeEnum:int{
		DigitalInterfaceLevelMeter=0,
		AverageJitterLevelMeter=1,
		BandpassLevelMeter=2,
		BitErrorMeter=3,
		CrestFactorMeter=4,
		DcLevelMeter=5,
		DcxOhmsMeter=6,
		DcxVoltsMeter=7,
		FrequencyMeter=8,
		GainMeter=9,
		ImdRatioMeter=10,
		LevelRatioMeter=11,
		PeakLevelMeter=12,
		PhaseMeter=13,
		RmsLevelMeter=14,
		SampleRateMeter=15,
		SinadRatioMeter=16,
		ThdNLevelMeter=17,
		ThdNRatioMeter=18,
		BitsMeter=19,
	}
	/// <summary>
	/// This enum has the same names as BenchModeMeasurementType without MonitorsAndMeters, so each
	/// value here is one lower: Sweep is 0 here and 1 there.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BenchTestFunction:int{
		Sweep=0,
		FFT=1,
		Recorder=2,
		ContinuousSweep=3,
		AcousticResponse=4,
		TransferFunction=5,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BitClockAndFrameDir:int{
		In=0,
		Out=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BitClockEdgeSync:int{
		Rising=0,
		Falling=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BitErrorAnalysisType:int{
		Instantaneous=0,
		Totalized=1,
	}
	/// <summary>
	/// The value equals the channel count, so Mono is 1 and Stereo is 2. No member is 0, so
	/// default(BleAudioChannels) is an unnamed value.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BleAudioChannels:int{
		Mono=1,
		Stereo=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BleAudioQuality:int{
		Standard=0,
		Medium=1,
		High=2,
	}
	/// <summary>
	/// This enum starts at 1, so 0 is unnamed. BleUCastMusicLatency uses the same names with other
	/// numbers: HighReliability is 2 here and 0 there.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BleAuracastLatency:int{
		LowLatency=1,
		HighReliability=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BleFrameDuration:int{
		Frame7_5=0,
		Frame10_0=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BlePairingStrategy:int{
		LE=0,
		BREDR=1,
	}
	/// <summary>
	/// Each value equals the number in its name, so SampleFreq48 is 48. The members are declared
	/// from highest to lowest, and 0 is not a defined value.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BleSampleRate:int{
		SampleFreq48=48,
		SampleFreq32=32,
		SampleFreq24=24,
		SampleFreq16=16,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BleUCastMusicLatency:int{
		HighReliability=0,
		LowLatency=1,
	}
	/// <summary>
	/// The values are single bits (256, 512 and 4096), but the enum has no [Flags]. A combined
	/// value such as UTXM|UTXV, which is 768, has no name, and ToString prints "768".
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum Bluetooth5Profile:int{
		Nothing=0,
		UTXM=256,
		UTXV=512,
		BTX1=4096,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothA2dpCodec:int{
		SBC=0,
		APTx=1,
		AptxLowLatency=2,
		AptxHd=3,
		AAC=4,
	}
	/// <summary>
	/// SampleRate_44k is 2 here and in the Aptx and Sbc rate enums. It is 0 in the AptxHd and
	/// AptxLowLatency enums, so rates must be converted by name.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothA2dpSampleRate:int{
		SampleRate_16k=0,
		SampleRate_32k=1,
		SampleRate_44k=2,
		SampleRate_48k=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothA2dpStreamStatus:int{
		Started=0,
		Stopped=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAacMpegVersion:int{
		Mpeg2=0,
		Mpeg4=1,
	}
	/// <summary>
	/// This enum has only two rates, so SampleRate_44k takes 0 and SampleRate_48k takes 1.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAptxHdSampleRate:int{
		SampleRate_44k=0,
		SampleRate_48k=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAptxLowLatencySampleRate:int{
		SampleRate_44k=0,
		SampleRate_48k=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAptxSampleRate:int{
		SampleRate_16k=0,
		SampleRate_32k=1,
		SampleRate_44k=2,
		SampleRate_48k=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAtCommandInfoType:int{
		Sent=0,
		Received=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAtCommandWait:int{
		Auto=0,
		WaitForResponse=1,
		DoNotWait=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAudioProfile:int{
		None=0,
		A2DP=1,
		HFP=2,
		HSP=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAudioRouting:int{
		None=0,
		A2dp=1,
		Sco=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvSyncReporting:int{
		Auto=0,
		Custom=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvrcpCommand:int{
		VolumeUp=0,
		VolumeDown=1,
		Mute=2,
		Stop=3,
		Play=4,
		Pause=5,
		Rewind=6,
		FastForward=7,
		NextTrack=8,
		PreviousTrack=9,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvrcpCommandInfoDisplayType:int{
		Command=0,
		EventStatus=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvrcpCommandInfoFilter:int{
		All=0,
		Commands=1,
		EventsAndStatus=2,
	}
	/// <summary>
	/// The event values start at 1 and run without gaps to 13. Zero names no event.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvrcpEvent:int{
		AvrcpEventPlaybackStatusChanged=1,
		AvrcpEventTrackChanged=2,
		AvrcpEventTrackReachedEnd=3,
		AvrcpEventTrackReachedStart=4,
		AvrcpEventPlaybackPosChanged=5,
		AvrcpEventBattStatusChanged=6,
		AvrcpEventSystemStatusChanged=7,
		AvrcpEventPlayerAppSettingChanged=8,
		AvrcpEventNowPlayingContentChanged=9,
		AvrcpEventAvailablePlayersChanged=10,
		AvrcpEventAddressedPlayerChanged=11,
		AvrcpEventUidsChanged=12,
		AvrcpEventVolumeChanged=13,
	}
	/// <summary>
	/// Auto is 0, and the concrete playback states follow from 1.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvrcpPlaybackStatus:int{
		AvrcpPlayStatusAuto=0,
		AvrcpPlayStatusStopped=1,
		AvrcpPlayStatusPlaying=2,
		AvrcpPlayStatusPaused=3,
		AvrcpPlayStatusFwdSeek=4,
		AvrcpPlayStatusRevSeek=5,
		AvrcpPlayStatusError=6,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothAvrcpVersion:int{
		Version1_0=0,
		Version1_4=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothClockRecovery:int{
		Auto=0,
		Fixed=1,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothConnectProfile:int{
		All=0,
		A2DP=1,
		AVRCP=2,
		HFP=3,
		HSP=4,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothDeviceAutoConnectType:int{
		FromScan=0,
		FromPrompt=1,
		FromDeviceAddress=2,
		FromLastConnectedDeviceAddress=3,
		FromVariable=4,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothDeviceListType:int{
		All=0,
		PairedDevices=1,
		UnpairedDevices=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothDeviceStatus:int{
		Unknown=0,
		Found=1,
		Connected=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothDiscoverAndConnectMode:int{
		Auto=0,
		NotDiscoverableNoConnect=1,
	}
	/// <summary>
	/// The audio-gateway and hands-free command enums reuse names with different numbers: OpenSco
	/// is 2 here and 3 in BluetoothHfpHfCommand, and Hangup is 3 here and 1 there.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothHfpAgCommand:int{
		Dial=0,
		Ring=1,
		OpenSco=2,
		Hangup=3,
		CloseSco=4,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothHfpHfCommand:int{
		Answer=0,
		Hangup=1,
		Reject=2,
		OpenSco=3,
		CloseSco=4,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothHfpHspCallStatus:int{
		CallInProgress=0,
		Ringing=1,
		NoCall=2,
		Dialing=3,
		CallHeld=4,
		CallHeldAndActiveCall=5,
		CallHeldAndRinging=6,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothHfpHspScoStatus:int{
		Open=0,
		Closed=1,
	}
	/// <summary>
	/// OpenSco is 0 here and 1 in BluetoothHspHsCommand, so the two command sets are not
	/// interchangeable by value.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothHspAgCommand:int{
		OpenSco=0,
		CloseSco=1,
		Ring=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothHspHsCommand:int{
		Button=0,
		OpenSco=1,
		CloseSco=2,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothModuleVersion:int{
		None=0,
		BluetoothModuleFirstGeneration=1,
		BluetoothModuleFirstGenerationWithWidebandSpeech=2,
		BluetoothModuleSecondGeneration=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothPacketType:int{
		HV1=0,
		HV2=1,
		HV3=2,
		EV1=3,
		EV2=4,
		EV3=5,
		EV3_2=6,
		EV3_3=7,
		EV5_2=8,
		EV5_3=9,
	}
	/// <summary>
	/// None is -1, so the profiles can start at 0. As a result, default(BluetoothProfile) is
	/// A2DPSource, not None. BluetoothAudioProfile instead puts None at 0.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothProfile:int{
		None=-1,
		A2DPSource=0,
		A2DPSink=1,
		HFPAudioGateway=2,
		HFPHandsFree=3,
		HSPAudioGateway=4,
		HSPHeadset=5,
		AvrcpController=6,
		AvrcpTarget=7,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothProfileSet:int{
		None=0,
		A2dpSourceHfpGatewayAvrcp=1,
		A2dpSourceHspGatewayAvrcp=2,
		A2dpSinkHfpHandsFreeAvrcp=3,
		A2dpSinkHspHeadsetAvrcp=4,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothRetransmissionEffort:int{
		NoRetransmission=0,
		PowerSavingOptimized=1,
		LinkQualityOptimized=2,
		NoPreference=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothSbcChannelMode:int{
		JointStereo=0,
		Stereo=1,
		DualChannel=2,
		Mono=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothSbcSampleRate:int{
		SampleRate_16k=0,
		SampleRate_32k=1,
		SampleRate_44k=2,
		SampleRate_48k=3,
	}
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothSspPairingMode:int{
		JustWorks=0,
		NumericComparisonDisplayOnly=1,
		NumericComparisonDisplayWithButtons=2,
		NumericComparisonKeyboard=3,
	}
	/// <summary>
	/// The names step by four for each value: Minus20 is 0, Zero is 5 and Plus8 is 7. So the named
	/// figure equals -20 + 4 × value, and the stored number is an index, not a power level.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BluetoothTransmitPower:int{
		Minus20=0,
		Minus16=1,
		Minus12=2,
		Minus8=3,
		Minus4=4,
		Zero=5,
		Plus4=6,
		Plus8=7,
	}
	/// <summary>
	/// Burst1kHz_20dB is 0, so an unset BurstSignalType selects it.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true)]public enum BurstSignalType:int{
		Burst1kHz_20dB=0,
		Burst50Hz_20dB=1,
	}
}
