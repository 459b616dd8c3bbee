using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection.Emit;
using DalleVex.API;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// Edge of the sync pulse to which data is aligned
	/// </summary>	
	public enum SyncEdge
	{ 
		/// <summary>
		/// Rising edge of the sync pulse
		/// </summary>
		Rising,
		/// <summary>
		/// Falling edge of the sync pulse
		/// </summary>
		Falling
	};


	/// <summary>
	/// Sync out polarity mode enum
	/// </summary>	
	public enum SyncOutPolarityMode
	{ 
		/// <summary> Normal </summary>
		Normal,
		/// <summary> Inverted </summary>
		Inverted
	};


	/// <summary>
	/// Type of tapering window to produce better peak sidelobe
	/// </summary>	
	public enum TaperType
	{ 
		/// <summary>
		/// Equiripple window
		/// </summary>
		Equiripple,
		/// <summary>
		/// Blackman-Harris window
		/// </summary>
		BlackmanHarris,
		/// <summary>
		/// Nuttall window
		/// </summary>
		BlackmanHarris4,
		/// <summary>
		/// 150-decibel window
		/// </summary>
		Dolph150,
		/// <summary>
		/// 200-decibel window
		/// </summary>
		Dolph200,
		/// <summary>
		/// 250-decibel window
		/// </summary>
		Dolph250,
		/// <summary>
		/// Flat-top window
		/// </summary>
		FlatTop,
		/// <summary>
		/// Hann window
		/// </summary>
		Hann,
		/// <summary>
		/// None
		/// </summary>
		None,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Hanning = Hann,
	};


	/// <summary>
	/// Discribes the type of interface for TEDS communication
	/// </summary>
	public enum TedsInterfaceType
	{
		/// <summary>
		/// Automatically detect and use the first available TEDS enabled hardware of the below
		/// </summary>
		Auto,
        /// <summary>
		/// use TelviRix517
        /// </summary>
		TelviRix517,
        /// <summary>
		/// use TelviRix1701
        /// </summary>
		TelviRix1701,
        /// <summary>
		/// use MPX
        /// </summary>
		MicPowerModule
	};


	/// <summary>
	/// Acceptance level of the TEDS system check
	/// </summary>
	public enum TedsSysCheckAcceptanceLevel
	{
		/// <summary>
		/// 0.3dB acceptance level
		/// </summary>
		Point3dB,
		/// <summary>
		/// 0.5dB acceptance level
		/// </summary>
		Point5dB,
		/// <summary>
		/// 0.8dB acceptance level
		/// </summary>
		Point8dB,
		/// <summary>
		/// 1.0dB acceptance level
		/// </summary>
		OnedB,
		/// <summary>
		/// 1.5dB acceptance level
		/// </summary>
		OnePoint5dB
	};


	/// <summary>Thiele Small Measurement Mode</summary>
	public enum ThieleSmallMeasurementMode
	{ 
		/// <summary>Added Mass</summary>
		AddedMass,
		/// <summary>Known Volume</summary>
		KnownVolume,
		/// <summary>Known Mmd</summary>
		KnownMmd,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Open,
	};


	/// <summary>Thiele Small Model Fit Type</summary>
	public enum ThieleSmallModelFit
	{ 
		/// <summary>TSL</summary>
		Standard,
		/// <summary>LR2</summary>
		LR2,
		/// <summary>Wright</summary>
		Wright,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		BiquadraticModel,
		LinearModel,
		ModifiedFataModel,
	};


	/// <summary>Thiele Small Parameter</summary>
	public enum ThieleSmallParameter
	{ 
		/// <summary>-</summary>
		Fs,
		/// <summary>-</summary>
		Qes,
		/// <summary>-</summary>
		Qms,
		/// <summary>-</summary>
		Qts,
		/// <summary>-</summary>
		Vas,
		/// <summary>-</summary>
		Cms,
		/// <summary>-</summary>
		Mms,
		/// <summary>-</summary>
		Rms,
		/// <summary>-</summary>
		Re,
		/// <summary>-</summary>
		Res,
		/// <summary>-</summary>
		Le,
		/// <summary>-</summary>
		R2,
		/// <summary>-</summary>
		L2,
		/// <summary>-</summary>
		Erm,
		/// <summary>-</summary>
		Krm,
		/// <summary>-</summary>
		Exm,
		/// <summary>-</summary>
		Kxm,
		/// <summary>-</summary>
		Sd,
		/// <summary>-</summary>
		Bl,
		/// <summary>-</summary>
		Eta0,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A02,
		C2,
		f01,
		f02,
		FataEcd,
		k,
		Le_Fs,
		Le_Qes,
		Lm,
		Lm_Fs,
		Lm_Qts,
		R02,
		Rm,
		SecondResonanceMagniture,
		SecondResonanceQ,
		Xmax,
	};


	/// <summary>
	/// Thiele Small Plotted Data Type
	/// </summary>	
	public enum ThieleSmallPlottedDataType
	{ 
		/// <summary>
		/// Processed data from FFT measurement
		/// </summary>
		Processed,
		/// <summary>
		/// Unprocessed showing notch in plot
		/// </summary>
		Unprocessed
	};


	/// <summary> Thiele Small Re-measurement Type </summary>
	public enum ThieleSmallReType
	{ 
		/// <summary> Auto </summary>
		Auto,
		/// <summary> Fixed </summary>
		Fixed
	};


	/// <summary>
	/// Smoothing for time domain data displayed in dB scale
	/// </summary>
	public enum TimeDomainSmoothingType
	{ 
		/// <summary>
		/// 1 Millisecond
		/// </summary>
		Smooth1ms,
		/// <summary>
		/// 2 Millisecond
		/// </summary>
		Smooth2ms,
		/// <summary>
		/// 5 Millisecond
		/// </summary>
		Smooth5ms,
		/// <summary>
		/// 10 Millisecond
		/// </summary>
		Smooth10ms,
		/// <summary>
		/// 20 Millisecond
		/// </summary>
		Smooth20ms,
		/// <summary>
		/// 50 Millisecond
		/// </summary>
		Smooth50ms,
		/// <summary>
		/// 100 Millisecond
		/// </summary>
		Smooth100ms,
		/// <summary>
		/// 200 Millisecond
		/// </summary>
		Smooth200ms,
		/// <summary>
		/// 500 Millisecond
		/// </summary>
		Smooth500ms,
		/// <summary>
		/// 1000 Millisecond
		/// </summary>
		Smooth1000ms,
		/// <summary>
		/// 2000 Millisecond
		/// </summary>
		Smooth2000ms,
		/// <summary>
		/// 5000 Millisecond
		/// </summary>
		Smooth5000ms
	};


	/// <summary> Run mode for time sweep </summary>
	public enum TimeSweepRunMode
	{
		/// <summary>Fixed run</summary>
		Fixed,
		/// <summary>Run until it is stopped</summary>
		RunUntilStop,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		ContinuousUntil,
	};


	/// <summary>
	/// Type of time window
	/// </summary>	
	public enum TimeWindowType
	{ 
		/// <summary>
		/// TrackPeak
		/// </summary>
		TrackPeak,
		/// <summary>
		/// Fixed window
		/// </summary>
		Fixed,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Rectangular,
	};


	/// <summary> Timebase reference type </summary>
	public enum TimebaseReferenceType
	{ 
		/// <summary> Internal reference </summary>
		Internal,
		/// <summary> XLR reference </summary>
		XLR,
		/// <summary> BNC reference </summary>
		BNC,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AESReference,
		ExternalSync,
		Generator,
	};


	/// <summary>Plot title alignment</summary>
	public enum TitleAlignment
	{ 
		/// <summary>Left-align the title</summary>
		Left,
		/// <summary>Center the title</summary>
		Center,
		/// <summary>Right-align the title</summary>
		Right
	};


	/// <summary> Track Input Channel Index </summary>
	public enum TrackInputChannelIndex
	{
		/// <summary> Automatically select the input channel</summary>
		Auto = -1,
		/// <summary> Select input channel 1</summary>
		Ch1 = 0,
		/// <summary> Select input channel 2</summary>
		Ch2 = 1,
		/// <summary> Select input channel 3</summary>
		Ch3 = 2,
		/// <summary> Select input channel 4</summary>
		Ch4 = 3,
		/// <summary> Select input channel 5</summary>
		Ch5 = 4,
		/// <summary> Select input channel 6</summary>
		Ch6 = 5,
		/// <summary> Select input channel 7</summary>
		Ch7 = 6,
		/// <summary> Select input channel 8</summary>
		Ch8 = 7,
		/// <summary> Select input channel 9</summary>
		Ch9 = 8,
		/// <summary> Select input channel 10</summary>
		Ch10 = 9,
		/// <summary> Select input channel 11</summary>
		Ch11 = 10,
		/// <summary> Select input channel 12</summary>
		Ch12 = 11,
		/// <summary> Select input channel 13</summary>
		Ch13 = 12,
		/// <summary> Select input channel 14</summary>
		Ch14 = 13,
		/// <summary> Select input channel 15</summary>
		Ch15 = 14,
		/// <summary> Select input channel 16</summary>
		Ch16 = 15
	};


	/// <summary>Action to take when the transducer is not signifying that it is connected correctly</summary>	
	public enum TransducerFault
	{ 
		/// <summary>Abort measurement</summary>
		AbortMeasurement,
		/// <summary>To not detect transducer mis-connection and continue measurement</summary>
		ContinueMeasurement,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Abort = AbortMeasurement,
		Continue = ContinueMeasurement,
	};


	/// <summary>Matrix1 connection assignment</summary>
	public enum TransducerMic1
	{ 
		/// <summary>Mic1: Balanced Mic ± 200Vpk</summary>
		Mic1Balanced,
		/// <summary>Mic2: Balanced Mic Pwr ± 200Vpk</summary>
		Mic2Balanced,
		/// <summary>Mic1: Unbalanced Mic/Mic Pwr ± 40Vpk</summary>
		Mic1Unbalanced,
		/// <summary>Mic2: Unbalanced Mic ± 40Vpk</summary>
		Mic2Unbalanced,
		/// <summary>Mic1: Unbalanced Mic ± 20Vpk</summary>
		Mic1UnabalancedCcpSelftest
	};


	/// <summary>Matrix2 connection assignment</summary>
	public enum TransducerMic2
	{ 
		/// <summary>Mic2: Balanced Mic ± 200Vpk</summary>
		Mic2Balanced,
		/// <summary>Mic2: Unbalanced Mic/Mic Pwr ± 40Vpk</summary>
		Mic2Unbalanced,
		/// <summary>Mic2: Unbalanced Mic ± 20Vpk</summary>
		Mic2UnabalancedCcpSelftest
	};


	/// <summary> Transducer Teds Channel </summary>
	public enum TransducerTedsChannel
	{
		/// <summary>Use Mic1 Unbalanced path (BNC)</summary>
		Mic1Unbalanced,
		/// <summary>Use Mic2 Unbalanced path (BNC)</summary>
		Mic2Unbalanced
	};
	

	/// <summary> Transfer function calculation mode </summary>
	public enum TransferFunctionCalculationMode
	{
		/// <summary>HI calculation mode </summary>
		H1,
		/// <summary>H2 calculation mode </summary>
		H2,
		/// <summary>Magnitude calculation mode </summary>
		MagnitudeOnly
	};


	/// <summary> The spectrum of the measurement waveform </summary>
	public enum TransferFunctionNoiseShape
	{ 
		/// <summary> White noise </summary>
		White,
		/// <summary> Pink noise </summary>
		Pink
	};


    /// <summary>Transfer Function overlap setting.</summary>
    public enum TransferFunctionOverlapPercent
    {
        /// <summary> 0% Overlap.</summary>
        Overlap0,
        /// <summary> 25% Overlap.</summary>
        Overlap25,
        /// <summary> 33% Overlap.</summary>
        Overlap33,
        /// <summary> 50% Overlap.</summary>
        Overlap50,
        /// <summary> 67% Overlap.</summary>
        Overlap67,
        /// <summary> 75% Overlap.</summary>
        Overlap75
    };


	/// <summary> Reference of the transfer function </summary>
	public enum TransferFunctionReferenceType
	{ 
		/// <summary> Use generator waveform as reference </summary>
		Generator,
		/// <summary> Use input channel as reference </summary>
		InputChannel,
		/// <summary> Use specified file as reference </summary>
		File

	};


    /// <summary>Transfer Function Signal Match Confidence</summary>
    public enum TransferFunctionSignalMatchConfidence
    {
        /// <summary> High confidence</summary>
        MatchHigh,
        /// <summary> Medium confidence</summary>
        MatchMedium,
        /// <summary> Low confidence</summary>
        MatchLow,

        /// <summary> No confidence.</summary>
        [Obsolete("This value is obsolete. Use TransferFunctionTriggerType.None instead.", true)][ObsoleteInVersion("7.0")]
        MatchNone //Obsolete
    };


	/// <summary> Time alignment type </summary>
	public enum TransferFunctionTimeAlignType
	{ 
		/// <summary> Time alignment relative to reference </summary>
		RelativeToReference,
		/// <summary> Time alignment relative to channel </summary>
		RelativeToChannel,
		/// <summary> No alignment (pure phase) </summary>
		None 
	};


	/// <summary> Transfer function trigger configuration </summary>
	public enum TransferFunctionTriggerType
	{ 
		/// <summary> Trigger on matching signal </summary>
		Match,
		/// <summary> Trigger on signal level  </summary>
		Level,
		/// <summary> Don't use trigger. Trace acquisition by setting a delay in the Acq/Avg conditions</summary>
		None 
	};


	/// <summary> The type of measurement waveform </summary>
	public enum TransferFunctionWaveformType
	{ 
		/// <summary> Noise </summary>
		Noise, 
		/// <summary> File </summary>
		File 
	};


	/// <summary>
	/// Trigger edge sense
	/// </summary>	
	public enum TriggerEdge
	{ 
		/// <summary>
		/// Rising edge
		/// </summary>
		Rising,
		/// <summary>
		/// Falling edge
		/// </summary>
		Falling
	};


	/// <summary>Time sweep trigger</summary>
	public enum TriggerSource
	{ 
		/// <summary>Off</summary>
		Off,
		/// <summary>Audio generator</summary>
		AudioGenerator,
		/// <summary>Analog-Sin generator</summary>
		AnalogSinGenerator,
		/// <summary>Digital IO</summary>
		JitterGenerator,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Generator,
		Internal,
	};


	/// <summary>Trigger Source type</summary>
	public enum TriggerType
	{ 
		/// <summary>Free run</summary>
		FreeRun,
		/// <summary>Rising-edge Trigger</summary>
		PositiveZeroCrossing,
		/// <summary>Trigger on a signal emitted from the generator.</summary>
		Generator,
		/// <summary>Trigger from an external source in the system.</summary>
		External,
		/// <summary>Trigger on the rise or fall of a level in the input signal</summary>
		Level,
		// The names the measurements give these triggers: the generator's own trigger (internal,
		// loopback sync, start of a generator sweep), the external analog trigger, the level trigger.
		InternalFix = Generator,
		LoopbackSyncTrigger = Generator,
		TimeGeneratorSweepBegin = Generator,
		ExternalAnalogTrigger = External,
		LevelTrigger = Level,
	};


    /// <summary>
    /// AES XLR validity bit side
    /// </summary>
    public enum ValidityBitSide
    {
        /// <summary>Validity bit = A</summary>
        A,
        /// <summary>Validity bit = B</summary>
        B
    };

    /// <summary>
    /// AES XLR validity bit auto
    /// </summary>
    public enum ValidityBitType
    {
        /// <summary>Automatically set validity bit based on the results</summary>
        Auto,
        /// <summary>Validity bit override - valid</summary>
        Valid,
        /// <summary>Validity bit override - invalid</summary>
        Invalid
    };


	/// <summary> Vertical axis </summary>
	public enum VerticalAxis
	{
		/// <summary> Left vertical axis </summary>
		Left,
		/// <summary> Right vertical axis </summary>
		Right,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Default,
		Primary = Left,
	};
	

	/// <summary>Matrix1 connection assignment</summary>
	public enum VmaxConnectorType
	{ 
		/// <summary>Unbalanced XLR/BNC Analog Input (120 V maximum)</summary>
		AnalogUnbalanced,
		/// <summary>Balanced XLR Analog Input (120 V maximum)</summary>
		AnalogBalanced,
		/// <summary>Speaker terminal (30 V differential, 50ohm-8ohm)</summary>
		Speaker,
		/// <summary>Transducer level input, ±200V</summary>
		TransducerLevel,
		/// <summary>Transducer positive offset input, ±40Vpk</summary>
		TransducerPositiveOffset,
		/// <summary>Transducer negative offset input, ±40Vpk</summary>
		TransducerNegativeOffset,
		/// <summary>Power amplifier ">Level +/-200V"</summary>
		PowerAmplifier,
		/// <summary>Headphone amplifier ">Level +/-200V"</summary>
		HeadphoneAmplifier,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AtaLevel,
		AtaNegativeOffset,
		AtaPositiveOffset,
		DigitalAtaLevel,
		DigitalAtaOffsetNegative,
		DigitalAtaOffsetPositive,
		PowerAmplifierInput = PowerAmplifier,
		PowerAmp = PowerAmplifier,
		HeadphoneConnector = HeadphoneAmplifier,
		HeadPhoneAmp = HeadphoneAmplifier,
	};


	/// <summary> Wav export file bit depth </summary>
	public enum WavExportBitDepth
	{
		/// <summary> Wav file 16-bit </summary>
		BitDepth16,
		/// <summary> Wav file 24-bit </summary>
		BitDepth24,
		/// <summary> Wav file 32-bit </summary>
		BitDepth32,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Extended,
		Unknown,
		Pcm16 = BitDepth16,
		Bits16 = BitDepth16,
		Bit24 = BitDepth24,
	};


	/// <summary> Wave Multi-Channel Assignment </summary>
	public enum WaveMultiChannelAssignment
	{
		/// <summary> Channel 1 </summary>
			Ch1 = 0,
		/// <summary> Channel 2 </summary>
			Ch2 = 1,
		/// <summary> Channel 3 </summary>
			Ch3 = 2,
		/// <summary> Channel 4 </summary>
			Ch4 = 3,
		/// <summary> Channel 5 (Available only on TelviRix585/555) </summary>
			Ch5 = 4,
		/// <summary> Channel 6 (Available only on TelviRix585/555) </summary>
			Ch6 = 5,
		/// <summary> Channel 7 (Available only on TelviRix585/555) </summary>
			Ch7 = 6,
		/// <summary> Channel 8 (Available only on TelviRix585/555) </summary>
			Ch8 = 7,
		/// <summary> Channel 9 (Available only on TelviRix585/555) </summary>
			Ch9 = 8,
		/// <summary> Channel 10 (Available only on TelviRix585/555) </summary>
			Ch10 = 9,
		/// <summary> Channel 11 (Available only on TelviRix525) </summary>
			Ch11 = 10,
		/// <summary> Channel 12 (Available only on TelviRix525) </summary>
			Ch12 = 11,
		/// <summary> Channel 13 (Available only on TelviRix525) </summary>
			Ch13 = 12,
		/// <summary> Channel 14 (Available only on TelviRix525) </summary>
			Ch14 = 13,
		/// <summary> Channel 15 (Available only on TelviRix525) </summary>
			Ch15 = 14,
		/// <summary> Channel 16 (Available only on TelviRix525) </summary>
			Ch16 = 15
	};


	/// <summary> Channel assignment mode </summary>
	public enum WaveformChannelAssignments
	{ 
		/// <summary> Default - Waveform only applies to the first output channel, all other channels will use some default stimulus - usually white noise </summary>
		Default,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh1,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh2,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh3,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh4,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh5,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh6,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh7,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh8,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh9,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh10,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh11,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh12,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh13,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh14,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh15,
		/// <summary> Waveform applies to all generator channels, but file must contain the correct number of channels - play 'as-is' </summary>
		AllCh16,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AB,
		MultiDefault,
	};


	/// <summary>Weighting filter type</summary>	
	public enum WeightingFilterType
	{ 
		/// <summary>No frequency weighting</summary>
		SignalPath,
		/// <summary>A-Weighting as per IEC60651 type 1.</summary>
		wt_A,
		/// <summary>B-Weighting as per IEC60651, type 1.</summary>
		wt_B,
		/// <summary>C-Weighting as per IEC60651, type 1.</summary>
		wt_C,
		/// <summary>CCIR-RMS (J.17) ITU-R 468-4 Weighting scaled to have 31.5 dB gain at 2 kHz.</summary>
		wt_Ccir,
		/// <summary>Dolby-Ball 2 kHz A-Weighting, as in IEEE Standard (ANSI S1.4-1976).</summary>
		wt_Dolby2k,
		/// <summary>CCITT (P.53) Weighting scaled to 0 dB gain at 0.8 kHz.</summary>
		wt_Ccitt,
		/// <summary>CCITT (P.53) Weighting filter, with output of 0.0 dB at 1 kHz.</summary>
		wt_CMessage,
		/// <summary>CCIR-RMS Weighting scaled to have 12.2 dB gain at 2 kHz.</summary>
		wt_Deemph50us,
		/// <summary>H-PERM(J.17) De-Emphasis Weighting filter, 75 us, 15 kHz complementary to pre-emphasis filter.</summary>
		wt_Deemph75us,
		/// <summary>IEC CD A-weighted De-Emphasis Weighting filter</summary>
		wt_Deemph50usA,
		/// <summary>C-Message De-Emphasis Weighting filter</summary>
		wt_Deemph75usA,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Ltass_Ieee3044,
		M_Eia_Rs2015Extra,
	};


	/// <summary>Type of window for transform</summary>
	public enum WindowType
	{ 
		/// <summary>
		/// Equiripple window
		/// </summary>
		Equiripple,
		/// <summary>
		/// Blackman-Harris window
		/// </summary>
		BlackmanHarris,
		/// <summary>
		/// Nuttall window
		/// </summary>
		BlackmanHarris4,
		/// <summary>
		/// 150-decibel window
		/// </summary>
		Dolph150,
		/// <summary>
		/// 200-decibel window
		/// </summary>
		Dolph200,
		/// <summary>
		/// 250-decibel window
		/// </summary>
		Dolph250,
		/// <summary>
		/// Flat-top window
		/// </summary>
		FlatTop,
		/// <summary>
		/// Hann window
		/// </summary>
		Hann,
		/// <summary>
		/// no smoothing windows
		/// </summary>
		None,
		/// <summary>
		/// If requested measurement settings don't exactly align, auto-correct
		/// </summary>
		NoneMoveToBinCenter,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Other,
	};


	/// <summary>Windows Audio Scaling Mode.</summary>
	public enum WindowsAudioScalingMode
	{
		/// <summary>Digital Scale </summary>
				Digital = 0,

		/// <summary>Analog Scale </summary>
				Analog = 1,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		SPL = 2,
	}


	/// <summary>Windows Audio status</summary>
	public enum WindowsAudioStatus
	{
		/// <summary>Connected Windows Audio Device.</summary>
				Connected = 0,

		/// <summary>Disconnected Windows Audio Device.</summary>
				Disconnected = 1,

		/// <summary>Unable to connect Windows Audio Device.</summary>
				Error = 2,

	}


	/// <summary> XY data set type </summary>
	public enum XYDataSetType
	{
		/// <summary> All </summary>
		All,
		/// <summary> Most recent run </summary>
		MostRecent,
		/// <summary> Specific run </summary>
		Specific
	};


	/// <summary> XY statistical function type</summary>
	public enum XYStatisticsFunctionType
		{ 
			/// <summary>Min</summary>
			Min,
			/// <summary>Max</summary>
			Max,
			/// <summary>GeometricMean</summary>
			GeometricMean,
			/// <summary>ArithmeticMean</summary>
			ArithmeticMean,
			/// <summary>Rms</summary>
			Rms,
			/// <summary>StdDev</summary>
			StdDev,
			/// <summary>PowerAverage</summary>
			PowerAverage
		};


	/// <summary> XY data range </summary>
	public enum XyDataRange
	{
		/// <summary> All points in the range are retrieved and invalid values will be denoted by NaN</summary>
		AllPointsInRange,
		/// <summary> Custom range</summary>
		Custom,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		All,
		MinToMax,
	};


}

namespace WaveReader {
	#pragma warning disable 0219,0414,1591,1572,1573
	/// <summary>
	/// Holds fixed numeric values for the WaveReader namespace. Being internal and static, it
	/// cannot be instantiated and is visible only inside this assembly.
	/// </summary>
	internal static class Globals
	{
		/// <summary>
		/// A compile-time constant, so the compiler copies its value into every place that reads
		/// it. Editing it changes those places only after they are rebuilt. The value is positive
		/// and fits in 16 bits, so it does not overflow when stored in an int.
		/// </summary>
		public const int Pa = 0xf872;
		/// <summary>
		/// Also a compile-time constant, with the same inlining and rebuild rule as Pa. It is
		/// paired with Pa in this class, so check every place that uses both before changing either
		/// one.
		/// </summary>
		public const int Pb = 0x4e1f;
	}
	#pragma warning restore 0219,0414,1591,1572,1573
}
