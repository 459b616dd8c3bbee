using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API.Attributes;

namespace DalleVex.API
{

	// ***********************
	//  GenSettingsData.h
	// ***********************

#region GenSettingsData.h

	/// <summary>
	/// Specifies the output connector to use when connecting the output channels to the input and signal path setup channels.
	/// </summary>
	public enum OutputConnectorType
	{
		/// <summary>
		/// The connector supports unbalanced analog inputs. This is the default type for UPlus and TelviRix5xx/2xx devices.
		/// </summary>
		AnalogUnbalanced,
		/// <summary>
		/// The connector supports balanced analog inputs. This is the default type for FenmeVio/TelviRix2600 (outputs 1 and 2) devices.
		/// </summary>
		AnalogBalanced,
		/// <summary>
		/// The connector supports special balanced analog outputs for ADC testing.  Supported only on UPV and UPD devices.
		/// </summary>
		AnalogBalancedAdcTest,
		/// <summary>
		/// The connector supports unbalanced digital inputs via coaxial connection. This is the default digital interface type.
		/// </summary>
		DigitalUnbalanced,
		/// <summary>
		/// The connector supports balanced digital inputs (i.e. those that use external balance converters). You must connect a balance converter to the device and to the output digital interface medium.
		/// </summary>
		DigitalBalanced,
		/// <summary>
		/// The connector supports optical digital inputs via an optical connection.
		/// </summary>
		DigitalOptical,
		/// <summary>
		/// The connector supports HDMI inputs.
		/// </summary>
		DigitalHdmi,
		/// <summary>
		/// The connector supports HDMI inputs or outputs. Use this option when the desired digital input signal has already been configured and you don't wish to switch interfaces.
		/// </summary>
		DigitalHdmi2,
		/// <summary>
		/// The connector supports switching HDMI Audio Return Channel outputs.
		/// </summary>
		HdmiArc,
		/// <summary>
		/// The connector supports switching HDMI E-ARC outputs.
		/// </summary>
		Hdmi2EArc,
		/// <summary>
		/// The connector supports switching HDMI ARC or E-ARC outputs.
		/// </summary>
		Hdmi2Arc,
		/// <summary>
		/// The connector supports Bluetooth.
		/// </summary>
		Bluetooth,
		/// <summary>
		/// The connector supports Bluetooth Low Energy.
		/// </summary>
		BluetoothLe,
		/// <summary>
		/// The connector supports serial audio input (I²S). This value is applicable only if your device has an optional ASIO card installed.
		/// </summary>
		DigitalSerial,
		/// <summary>
		/// The connector supports PSIO protocol input. This value is applicable only if your device has an optional PSIO card installed.
		/// </summary>
		PSIO,
		/// <summary>
		/// The connector supports PDM protocol input. This value is applicable only if your device has an optional PDM card installed.
		/// </summary>
		PDM,
		/// <summary>
		/// The connector supports ASIO protocol input. This value is applicable only if your device has an optional ASIO card installed.
		/// </summary>
		ASIO,
		/// <summary>
		/// The connector supports Transducer input. This value is applicable only if your device has an optional Transducer cards installed.
		/// </summary>
		TransducerInterface,
		/// <summary>
		/// The connector supports Speaker input (requires an TelviRix587S/585S device).
		/// </summary>
		Speaker,
		/// <summary>
		/// The connector supports Telecoil outputs. It is either autoranging or low noise range only. TelviRix587S/585S only.
		/// </summary>
		Telecoil,
		/// <summary>
		/// TelviRix554 Only
		/// 
		/// Generator and Monitor are disconnected
		/// </summary>
		None,
		/// <summary>
		/// The connector drives a class AB power amplifier. The output port must also be specified.
		/// </summary>
		PowerAmp,
		/// <summary>
		/// The connector drives an audio DAC
		/// </summary>
		HeadphoneAmp,
		/// <summary>
		/// Routes tone generator to one or more Windows Audio devices
		/// </summary>
		WindowsAudio,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AcousticPlayback,
		Aes,
		Aes_Ebu,
		Aes3UserSupplied,
		AesEbuDiffNeg,
		AesEbuDiffPos,
		Analog,
		Analog_Unbal_Vbias,
		ArcStream,
		Ata,
		BmHeadphoneDriver,
		BmLineOutput,
		BmPowerAmp,
		BmSpeaker,
		BNC75,
		BtAnalog,
		BtDigital,
		Dante,
		DanteAnalog,
		DanteDigital,
		Digital,
		DigitalEssentialB,
		DigitalExtLoopback,
		DigitalIntLoopback,
		DigitalUnbalancedAux,
		DtSerialLoopback,
		External1,
		Hdmi2ArcRx,
		Hdmi2ArcStream,
		Hdmi2eArcStream,
		HdmiArc2,
		HdmiArcOut,
		HdmiAudio,
		Headphones,
		MonoTestOut,
		Output,
		OutputPA,
		Precision1,
		PsioLoopback,
		RfTx,
		Spdif,
		UsbDigital,
		XyBalancedThreeWay,
		Asio = ASIO,
		Hdmi2Earc = Hdmi2EArc,
		Pdm = PDM,
		Psio = PSIO,
		Optical = DigitalOptical,
		RCA = DigitalUnbalanced,
		XLR = DigitalBalanced,
		Analog_Unbal = AnalogUnbalanced,
		Analog_Bal = AnalogBalanced,
		AnalogAdcTest = AnalogBalancedAdcTest,
		Hdmi = DigitalHdmi,
		HDMI = DigitalHdmi,
		Hdmi2 = DigitalHdmi2,
		WinAudio = WindowsAudio,
		Transducer = TransducerInterface,
		SerialTx = DigitalSerial,
		SerDes = DigitalSerial,
		PdmTx = PDM,
		PowerAmplifier = PowerAmp,
		HeadphoneAmplifier = HeadphoneAmp,
		BleTx = BluetoothLe,
	}

	/// <summary>
	/// Specifies the output channel assignment to use when connecting the output ports to the input and signal path setup channels.
	/// </summary>
	public enum OutputChannelAssignments
	{
		/// <summary>
		/// The normal channel assignments are used.  Generator Ch1 outputs to Port 1, Ch2 outputs to Port 2.
		/// </summary>
		Default,
		/// <summary>
		/// The outputs are inverted compared to the normal method.  Generator Ch1 outputs to Port 2, Ch2 outputs to Port 1.
		/// </summary>
		InverseDefault,
		/// <summary>
		/// All output channels are connected to output A.
		/// </summary>
		AllChA,
		/// <summary>
		/// All output channels are connected to output B.
		/// </summary>
		AllChB,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A_B = Default,
		AB = Default,
		B_A = InverseDefault,
		BA = InverseDefault,
		All_A = AllChA,
		AllA = AllChA,
		All_B = AllChB,
		AllB = AllChB,
	}

	/// <summary>
	/// Specifies the output channel assignment to use when connecting the output ports to the input and signal path setup channels.
	/// </summary>
	public enum OutputChannelAssignment
	{
		/// <summary>
		/// Generator is connected to the Left output channel.
		/// </summary>
		Left,
		/// <summary>
		/// Generator is connected to the Right output channel.
		/// </summary>
		Right,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		A = Left,
		B = Right,
	}

	/// <summary>
	/// Specifies the two output channels to select useing the output switcher connector type.
	/// </summary>
	public enum OutputSwitcherChannelBSelection
	{
		/// <summary>
		/// Port B will be unconnected for all output channels.
		/// </summary>
		None,
		/// <summary>
		/// Port B will be connected to Ch1.  Available on all TelviRix devices.
		/// </summary>
		Ch1,
		/// <summary>
		/// Port B will be connected to Ch2.  Available on all TelviRix devices.
		/// </summary>
		Ch2,
		/// <summary>
		/// Port B will be connected to Ch3.  Available only on TelviRix devices that have 3 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch3,
		/// <summary>
		/// Port B will be connected to Ch4.  Available only on TelviRix devices that have 4 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch4,
		/// <summary>
		/// Port B will be connected to Ch5.  Available only on TelviRix devices that have 5 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch5,
		/// <summary>
		/// Port B will be connected to Ch6.  Available only on TelviRix devices that have 6 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch6,
		/// <summary>
		/// Port B will be connected to Ch7.  Available only on TelviRix devices that have 7 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch7,
		/// <summary>
		/// Port B will be connected to Ch8.  Available only on TelviRix devices that have 8 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch8,
		/// <summary>
		/// Port B will be connected to Ch9.  Available only on TelviRix devices that have 9 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch9,
		/// <summary>
		/// Port B will be connected to Ch10.  Available only on TelviRix devices that have 10 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch10,
		/// <summary>
		/// Port B will be connected to Ch11.  Available only on TelviRix devices that have 11 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch11,
		/// <summary>
		/// Port B will be connected to Ch12.  Available only on TelviRix devices that have 12 or more analog inputs that are switchable to port B.
		/// </summary>
		Ch12,
		/// <summary>
		/// Port B will be connected to all channels except Ch1.  Only available on TelviRix devices that have 4 or more analog inputs.
		/// </summary>
		AllButChA,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	/// <summary>
	/// Specifies the PSIO master clock source.
	/// </summary>
	public enum PSIOMasterClockSource
	{
		/// <summary>
		/// The master clock is derived from the analyzer.
		/// </summary>
		Internal,
		/// <summary>
		/// The master clock is derived from the connected external device.
		/// </summary>
		External


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	/// <summary>
	/// Specifies the type of refsync clock source.
	/// </summary>
	public enum RefSyncOutputRate
	{
		/// <summary>
		/// The refsync clock output rate is equal to the output sample rate specified for the generator.
		/// </summary>
		TrackOutputSampleRate,
		/// <summary>
		/// The refsync clock output rate is specified by the user.
		/// </summary>
		Custom


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	/// <summary>
	/// Specifies the refsync output parameter.
	/// </summary>
	public enum RefSyncUI
	{
		/// <summary>
		/// The reference sync output of corresponding index port mapping.
		/// </summary>
		RefOut,
		/// <summary>
		/// The main sync output of corresponding index port mapping.
		/// </summary>
		SyncOut,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		RefTerminal,
		SyncTerminal,
	}

	/// <summary>
	/// Specifies the digital input sampling to scale the ouput frequency by.
	/// </summary>
	public enum ScaleDigitalOutputFreqBy
	{
		/// <summary>
		/// The frequency is scaled based on the output sample rate and expressed relative to full scale.
		/// </summary>
		OutputRate,
		/// <summary>
		/// The frequency usually shown relative to the input sample rate will be expressed in absolute terms.
		/// </summary>
		FixedRate


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	/// <summary>
	/// Specifies the way in which seq_transmit resourse will scale the output of frequency related results.
	/// </summary>
	public enum ScalePdmOutputFreqBy
	{
		/// <summary>
		/// The frequency is expressed in absolute terms.
		/// </summary>
		FixedRate,
		/// <summary>
		/// The frequency is scaled based on the decimated clock rate and expressed relative to full scale.
		/// </summary>
		DecimatedRate


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	///<summary>
	///This result type is obsolete. Use <see cref="MeasurementResultType.DataRateRatio"/> instead. 
	///</summary>
	[Obsolete("This result type is obsolete. Use MeasurementResultType.FileMos instead.", true)]
	[ObsoleteInVersion("4.2")]
	public enum ScaleSerialOutputFreqBy
	{
		///<summary>
		///Data rate in Hz (DataRateMeasured).
		///</summary>
		FixedRate,
		///<summary>
		///DataRateMeasured relative to DataRateNominal. (DataRateRatio).
		///</summary>
		MeasuredRate,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Fixed32FS,
	}

	// Settling
	/// <summary>
	/// Specifies the settler algorithm to use when checking for settling.
	/// </summary>
	public enum SettlingAlgorithm
	{
		/// <summary>
		/// The most recent measurement must fall with tolerance.
		/// </summary>
		Flat,
		/// <summary>
		///  The average of the measurements must fall within the tolerance.
		/// </summary>
		Average,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Instantaneous,
	}

	/// <summary>
	/// Specifies the settler algorithm to use when checking for settling.
	/// </summary>
	public enum SettlingMode
	{
		/// <summary>
		/// The AC voltage portion of the settling meter is checked for settling.
		/// </summary>
		AC,
		/// <summary>
		/// The DC voltage portion of the settling meter is checked for settling.
		/// </summary>
		DC,
		/// <summary>
		/// The Phase portion of the settling meter is checked for settling.
		/// </summary>
		Phase,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Degrees,
	}

	/// <summary>
	/// Specifies the available oracle signal sources for a splitsine generator.
	/// </summary>
	public enum SplitSineGeneratorType
	{
		/// <summary>
		/// Standard sine is used as main signal and as the oracle source.
		/// </summary>
		Sine,
		/// <summary>
		/// SplitIndex is used as the oracle source.
		/// </summary>
		SplitFrequency,
		/// <summary>
		/// SplitIndex is used as the oracle source.
		/// </summary>
		SplitPhase,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		SineType,
		SpectrumPhaseType,
		SpectrumType,
	}

	/// <summary>
	/// Specifies the available oracle signal sources for a splitsine with file generator.
	/// </summary>
	public enum SplitSineWithFileGeneratorType
	{
		/// <summary>
		/// Standard sine is used as main signal and as the oracle source.
		/// </summary>
		Sine,
		/// <summary>
		/// SplitIndex is used as the oracle source.
		/// </summary>
		SplitFrequency,
		/// <summary>
		/// SplitIndex is used as the oracle source.
		/// </summary>
		SplitPhase,
		/// <summary>
		/// Oracle is derived from the custom wave file. This is used to measure against the wave file with the most accuracy.
		/// </summary>
		File


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	/// <summary>
	/// Specifies the available waveform types the squarewave generator can generate.
	/// </summary>
	public enum SquarewaveGeneratorType
	{
		/// <summary>
		/// Standard sine without subbands is generated.
		/// </summary>
		None,
		/// <summary>
		/// Standard sine is generated.
		/// </summary>
		Sine,
		/// <summary>
		/// Standard square wave is generated.
		/// </summary>
		Square,
		/// <summary>
		/// Two Sine waveforms are generated.
		/// This can be useful for tests supporting Dual Sine functionality.
		/// <para/>
		/// Use <see cref="Generator.DualSineFrequencyRatioB"/> and <see cref="Generator.DualSineLevelRatioB"/> properties to specify the second sine's frequency and level.
		/// </summary>
		SineDual,
		/// <summary>
		/// Multitone waveform is generated. Use the DifferentialFreq and CarrierFreq properties to specify the two sine frequencies of the multitone to be generated.
		/// </summary>
		SineDualImd,
		/// <summary>
		/// The generator is able to generate two sines, the primary output and the delay output. The primary output has a constant phase with the frequency defined. The delay output also has a constant phase to the frequency defined but the difference between those remains constant.
		/// </summary>
		SineVarPhase,
		/// <summary>
		/// Hidden from IntelliSense but still counted, so Sinad_400Hz is 6 and Sinad_1kHz is 7,
		/// which keeps IMD at 8. Deleting either member would shift IMD and every later member,
		/// breaking the end-only rule below.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		Sinad_400Hz,
		[EditorBrowsable(EditorBrowsableState.Never)]
		Sinad_1kHz,
		/// <summary>
		/// Multitone waveform is generated. Use the DifferentialFreq and CarrierFreq properties to specify the two sine frequencies of the multitone to be generated.
		/// </summary>
		IMD,
		/// <summary>
		/// Digital signals representing a series of decreasing powers of two.  For example, for a 4 byte format, the digital signals are (binary values): 1000 0000, 0100 0000, 0010 0000, 0001 0000, 0000 1000, 0000 0100, 0000 0010, 0000 0001. Both channels will generate identical data.
		/// <para/>
		/// Use <see cref="Generator.BitSequenceLength"/> to specify wheter the sequence is repeated after 8 or 16 or other amount of words.
		/// </summary>
		WalkingZeros,
		/// <summary>
		/// Digital signals representing a series of increasing powers of two.  For example, for a 4 byte format, the digital signals are (binary values): 0000 0001, 0000 0010, 0000 0100, 0000 1000, 0001 0000, 0010 0000, 0100 0000, 1000 0000. Both channels will generate identical data.
		/// <para/>
		/// Use <see cref="Generator.BitSequenceLength"/> to specify wheter the sequence is repeated after 8 or 16 or other amount of words.
		/// </summary>
		WalkingOnes,
		/// <summary>
		/// Digital signals representing a constant value.  Both channels will generate identical data.
		/// <para/>
		/// Use <see cref="Generator.ConstantWordValue"/> to specify the constant value repeated on all bits.
		/// </summary>
		ConstantValue,
		/// <summary>
		/// Random bits in a specifiable format.  Both channels will generate identical data so it can be used for Serial-to-Digital loop through or PsioHTIStandard measurements bit error testing.
		/// <para/>
		/// Use <see cref="Generator.BitRandomSeed"/> property to specify the seed value.
		/// </summary>
		BittestRandom,
		/// <summary>
		/// White noise is generated. This can be useful for tests supporting Dynamic Range functionality.
		/// </summary>
		Noise,
		/// <summary>
		/// Sine burst waveform is generated. Using this generator requires TelviRix555 B40, TelviRix555 B23 or TelviRix555 B20 hardware option.
		/// </summary>
		SineBurst,
		/// <summary>
		/// Custom waveform is generated. The properties defining the waveforms depend on the actual custom waveform definition.
		/// </summary>
		Custom,
		/// <summary>
		/// Audio file can be imported to the sequence and used as the generator output. Use the generator's FileName property to specify the audio file to be used.
		/// </summary>
		File,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AddOne,
		ArbWfm,
		BatchSinesSweptLevelType,
		BrowseForFile,
		Burst,
		Constant,
		ConstantValues,
		Dc,
		Dim,
		FastSinad,
		GroupDelaySineSweptLevelType,
		Linear_Ramp,
		LogNoiseSweptLevelType,
		Mono,
		NarrowBand,
		Normal,
		Pulse_Burst,
		Pulse_Single_Burst,
		PulseTrain50,
		PWM_Square_Burst,
		SamplesPerStep,
		ShortPulse,
		SignalAnalyzerWithCustomSignal,
		Sinad,
		SineSweptLevelType,
		SpectrumSinesSweptLevelType,
		Split,
		Square_Alternate_Burst,
		Square_Burst,
		Square_Burst_Dual,
		Square_Single_Burst,
		SquareBasic,
		Stereo,
		TwoSineSpectrumSweptLevelType,
		BitTestRandom = BittestRandom,
		Sine_Burst = SineBurst,
	}

	/// <summary>
	/// Specifies the available oracle signal sources for a squarewave generator.
	/// </summary>
	public enum WaveformSource
	{
		/// <summary>
		/// The oracle signal will be a pure sine tone. This is the default oracle source for all generators except <see cref="SquarewaveGeneratorType.Square"/> , <see cref="SquarewaveGeneratorType.File"/> and custom waveforms generators.
		/// </summary>
		Sine,
		/// <summary>
		/// The oracle signal will be a square wave. This is appropriate when:
		/// <list type="bullet">
		/// <item>
		/// <description>self-measuring a <see cref="SquarewaveGeneratorType.Square"/> waveform</description>
		/// </item>
		/// <item>
		/// <description> testing senders of S/PDIF and AES projects (e.g. O8), to prevent measurement of lock clocks or the parasitic ADC sampling component.</description>
		/// </item>
		/// </list>
		/// </summary>
		Square,
		/// <summary>
		/// The oracle signal will match the file signal. This is appropriate when:
		/// <list type="bullet">
		/// <item>
		/// <description> testing audio compression algorithms where wanted and unwanted sounds are to be compared</description>
		/// </item>
		/// <item>
		/// <description> testing senders of S/PDIF and AES projects (e.g. O8), to prevent measurement of lock clocks or the parasitic ADC sampling component.</description>
		/// </item>
		/// </list>
		/// </summary>
		File,
		/// <summary>
		/// PN Sequence 15 bits in length
		/// </summary>
		PN15,
		/// <summary>
		/// PN Sequence 23 bits in length
		/// </summary>
		PN23


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}


	/// <summary>
	/// Specifies the selection for the generator in digital-to-analog loopback.
	/// </summary>

	public enum LoopbackType
	{
		/// <summary>
		/// Native Loopback, which is the traditional loopback scheme.
		/// </summary>
		NativeLoopback,
		/// <summary>
		/// Digital 2 Analog Loopback.
		/// </summary>
		D2ALoopback
	}


	/// <summary>
	/// Specifies the selection for the generator in digital-to-analog loopback.
	/// </summary>

	public enum DigitalGenerataorLoopbackControlSource
	{
		/// <summary>
		/// Disable the digital generator loopback control
		/// </summary>
		OFF,
		/// <summary>
		/// Only control by gpio session
		/// </summary>
		GPIO,
		/// <summary>
		/// Both control by gpio and digital IO session
		/// </summary>
		ALL
	}


	/// <summary>
	/// Specifies the available generators
	/// </summary>
	public enum GeneratorList
	{
		/// <summary>
		/// Generator 1.
		/// </summary>
		Generator1,
		/// <summary>
		/// Generator 2.
		/// </summary>
		Generator2
	}
	

	/// <summary>
	/// Specifies the relative trigger point within a sine burst sequence.
	/// </summary>
	public enum SineBurstLengthType
	{
		/// <summary>
		/// The sine burst length is equal to the number of cycles.
		/// </summary>
		Cycles,
		/// <summary>
		/// The sine burst length is equal to the number of seconds.
		/// </summary>
		Seconds


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	#endregion // GenSettingsData.h




	// ***********************
	//  GraphSettingsData.h
	// ***********************

	#region GraphSettingsData.h

	/// <summary>
	/// Specifies the type to use when indicating smoothed/unsmoothed point status
	/// </summary>
	public enum ShowIndicatorsType
	{
		/// <summary>
		/// Never indicate smoothed/unsmoothed points.
		/// </summary>
		Never,
		/// <summary>
		/// Indicate smoothed/unsmoothed points above the graph (but below the sequence). Point number 0 is above the left-most region. All other smoothed points are calculated for the first point of the smoothed region. Unsmoothed points are numbered above all other smoothed points.
		/// </summary>
		Top,
		/// <summary>
		/// Indicate smoothed/unsmoothed points immediately after the region number in the user trace titles located inside the graph when in Graph Settings view. Point number 0 is above the left-most region. All other smoothed points are calculated for the first point of the smoothed region. Unsmoothed points are numbered above all other smoothed points.
		/// </summary>
		OnTraces,
		/// <summary>
		/// Indicate smoothed/unsmoothed points above the graph (but below the sequence). Point number 0 is below the left-most region. All other smoothed points are calculated for the first point of the smoothed region. Unsmoothed points are numbered below all other smoothed points.
		/// </summary>
		Bottom,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		None,
		TraceX,
	}
	#endregion // GraphSettingsData.h

	// ***********************
	//  InputSettingsData.h
	// ***********************

	#region InputSettingsData.h

	public enum RecorderReadingRate
	{
		/// <summary>
		/// Reading rate forcibly set to 1.
		/// <para/>
		/// Only supported by EBU1/2 and IEC standards.
		/// </summary>
		ReadingRate_1,
		/// <summary>
		/// Reading rate forcibly set to 2.
		/// <para/>
		/// Only supported by EBU3/4 standards.
		/// </summary>
		ReadingRate_2,
		/// <summary>
		/// Reading rate forcibly set to 4.
		/// <para/>
		/// Only supported by EBU3/4 standard.
		/// </summary>
		ReadingRate_4,
		/// <summary>
		/// Reading rate forcibly set to 8.
		/// <para/>
		/// Only supported by EBU3/4 standard.
		/// </summary>
		ReadingRate_8,
		/// <summary>
		/// Reading rate forcibly set to 16.
		/// <para/>
		/// Only supported by EBU3/4 standard.
		/// </summary>
		ReadingRate_16,
		/// <summary>
		/// Reading rate forcibly set to 32.
		/// <para/>
		/// Only supported by EBU3/4 standard.
		/// </summary>
		ReadingRate_32,
		/// <summary>
		/// Reading rate forcibly set to 64.
		/// <para/>
		/// Only supported by TIME1096 standard.
		/// </summary>
		ReadingRate_64,
		/// <summary>
		/// Reading rate forcibly set to 125.
		/// <para/>
		/// Only supported by TIME1096 standard.
		/// </summary>
		ReadingRate_125,
		/// <summary>
		/// Reading rate forcibly set to 250.
		/// <para/>
		/// Only supported by TIME1096 standard.
		/// </summary>
		ReadingRate_250
	}

	#endregion // InputSettingsData.h

	// ***********************
	//  AnalysisSettingsData.h
	// ***********************

	#region AnalysisSettingsData.h

	/// <summary>
	/// Specifies the scale to use for harmonic and crosstalk traces.
	/// </summary>
	public enum ResidualDisplay
	{
		/// <summary>
		/// No scaling is applied.
		/// </summary>
		None,
		/// <summary>
		/// Residual display scale multiplied (or divided) by 1
		/// </summary>
		x1,
		/// <summary>
		/// Residual display scale multiplied (or divided) by 10
		/// </summary>
		x10,
		/// <summary>
		/// Residual display scale multiplied (or divided) by 100
		/// </summary>
		x100,
		/// <summary>
		/// Residual display scale multiplied (or divided) by 1K
		/// </summary>
		x1K,
		/// <summary>
		/// Residual display scale multiplied (or divided) by 10K
		/// </summary>
		x10K,
		/// <summary>
		/// Residual display scale multiplied (or divided) by 100K
		/// </summary>
		x100K


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	};

	/// <summary>
	/// Specifies the digital or analog signal source that the A-weighting filter provides an estimate for.
	/// </summary>
	public enum WeightingFilterSourceType

	{
		/// <summary>
		/// The A-weighted measurement will be analog or digitally derived analog.
		/// </summary>
		Analog,

		/// <summary>
		/// The A-weighted measurement originates from the digital signal.
		/// </summary>

		Digital
	}

	/// <summary>
	/// Specifies the mode in which to lock the dynamic scale of graphs, including VerticalBar and Meter.
	/// </summary>
	public enum DynamicLockMode
	{
		/// <summary>
		/// The dynamic scale is not locked.
		/// </summary>
		Off,
		/// <summary>
		/// The dynamic scale will always include 0 (zero) on the low side.
		/// </summary>
		Dynamic,
		/// <summary>
		/// The dynamic scale will be locked based on the magnitude of the dynamic value; both the upper and lower bounds of the dynamic scale equal positive and negative the dynamic value.
		/// </summary>
		Symmetric,
		/// <summary>
		/// The upper and lower bounds of the dynamic scale equal positive and negative infinity.
		/// </summary>
		SymmetricInfinity
	}

	#endregion // AnalysisSettingsData.h

	// ***********************
	//  MeasurementSettingsData.h 
	// ***********************

#region MeasurementSettingsData.h

	/// <summary>
	/// Specifies the analysis request mode
	/// </summary>
	public enum AnalysisMode
	{
		/// <summary>
		/// No analysis request is requested by the corresponding measurement.
		/// </summary>
		None,
		/// <summary>
		/// Spectrum fast fourier transformation (FFT) measurement analysis request type.
		/// </summary>
		Spectrum,
		/// <summary>
		/// Multitone analysis request type.
		/// </summary>
		Multitone,
	}

	/// <summary>
	/// Specifies the bandwidth type to use when measuring.
	/// </summary>
	public enum SignalAnalyzerBandwidthType
	{
		/// <summary>
		/// 3 kHz bandpass.  Available on all TelviRix devices.
		/// </summary>
		Bw3k,
		/// <summary>
		/// 3.5 kHz bandpass.  Available on FenmeVio and TelviRix2600.
		/// </summary>
		Bw3p5k,
		/// <summary>
		/// 5 kHz bandpass.  Available on FenmeVio and TelviRix2600.
		/// </summary>
		Bw5k,
		/// <summary>
		/// 7 kHz bandpass.  Available on UPx, FenmeVio and TelviRix2600.
		/// </summary>
		Bw7k,
		/// <summary>
		/// 10 kHz bandpass.  Available on all TelviRix devices.
		/// </summary>
		Bw10k,
		/// <summary>
		/// 22 kHz bandpass.  Available on TelviRix2600 and FenmeVio.
		/// </summary>
		Bw20k44kHz,
		/// <summary>
		/// 22 kHz bandpass.  Available on all TelviRix devices.
		/// </summary>
		Bw20k,
		/// <summary>
		/// 44 kHz bandpass.  Available on TelviRix2600 and FenmeVio.
		/// </summary>
		Bw40k88kHz,
		/// <summary>
		/// 44 kHz bandpass.  Available on all TelviRix devices.
		/// </summary>
		Bw40k,
		/// <summary>
		/// 88 kHz bandpass.  Available on TelviRix2600 and FenmeVio.
		/// </summary>
		Bw80k176kHz,
		/// <summary>
		/// 88 kHz bandpass.  Available on all TelviRix devices.
		/// </summary>
		Bw80k,
		/// <summary>
		/// 250 kHz bandpass.  Available on TelviRix2600 and FenmeVio.
		/// </summary>
		Bw250k,
		/// <summary>
		/// 500 kHz bandpass.  Available on TelviRix2600 and FenmeVio.
		/// </summary>
		Bw500k,
		/// <summary>
		/// 1.0 MHz bandpass. Available on TelviRix2600 and FenmeVio.
		/// </summary>
		Bw1M,
		/// <summary>
		/// This is automatically set by the TelviRix application and it cannot be set via API.
		/// </summary>
		TrackSetup,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		MinSampleRate,
	}

	/// <summary>
	/// Specifies the lower limit of the measurment bandwidth.
	/// <para/>
	/// All values are expressed as a ratio of the upper limit to the lower limit. Ex: 1.414 = 1022 Hz to 1444 Hz, 32.00 = 20 Hz to 640 Hz
	/// </summary>
	public enum MaskMeasurementBandwidthLowerLimit
	{
		/// <summary>
		/// Values are positions 0–13, not ratios; the ratio is in the name, with the underscore in
		/// the place of the decimal point. x32_00 is 12 and stands for 32:1, e.g. 20 Hz to 640 Hz.
		/// </summary>
		x1_25,
		x1_414,
		x2_00,
		x2_83,
		x3_16,
		x3_87,
		x4_00,
		x5_66,
		x7_07,
		x8_00,
		x8_50,
		x16_00,
		x32_00,
		x64_00
	}


	/// <summary>
	/// Specifies the C-weighting filter type to use when measuring.
	/// </summary>
	public enum SignalPathWeightingFilterType
	{
		/// <summary>
		/// No weighting filter.
		/// </summary>
		wt_None,
		/// <summary>
		/// A weighting filter.
		/// </summary>
		wt_A,
		/// <summary>
		/// B weighting filter.
		/// </summary>
		wt_B,
		/// <summary>
		/// C weighting filter.
		/// </summary>
		wt_C,
		/// <summary>
		/// CCIR weighting filter.
		/// </summary>
		wt_Ccir,
		/// <summary>
		/// Dolby_2K weighting filter.
		/// </summary>
		wt_Dolby2k,
		/// <summary>
		/// CCITT weighting filter.
		/// </summary>
		wt_Ccitt,
		/// <summary>
		/// C message weighting filter.
		/// </summary>
		wt_CMessage,
		/// <summary>
		/// 50 us deemphasis filter , without A-weighting.
		/// </summary>
		wt_Deemph50us,
		/// <summary>
		/// 75 us deemphasis filter , without A-weighting.
		/// </summary>
		wt_Deemph75us,
		/// <summary>
		/// 50 us deemphasis filter , with A-weighting.
		/// </summary>
		wt_Deemph50usA,
		/// <summary>
		/// 75 us deemphasis filter , with A-weighting.
		/// </summary>
		wt_Deemph75usA


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	#endregion // MeasurementSettingsData.h

	// ***********************
	//  ReportExportSettingsData.h
	// ***********************

#region ReportExportSettingsData.h

	/// <summary>
	/// Specifies the report export format type.
	/// </summary>
	public enum ReportExportFormat
	{
		/// <summary>
		/// Pdf is 0 and the default. Counting the hidden Xls, Matlab is 6.
		/// </summary>
		Pdf,
		Html,
		Rtf,
		Xlsx,
		/// <summary>
		/// With the error flag set, any use of Xls fails to compile, yet Xls still holds 4. That
		/// keeps Text at 5 and Matlab at 6, and removing it would renumber both.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This enum is obsolete.", true)]
		[ObsoleteInVersion("6.0")]
		Xls,
		Text,
		Matlab,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Model,
	}

	/// <summary>
	/// Specifies the type of report to use for the report APIs.
	/// </summary>
	public enum ReportType
	{
		/// <summary>
		/// The default report.
		/// </summary>
		TelviRixDefault,
		/// <summary>
		/// The report that uses Microsoft Word.
		/// </summary>
		MsWord,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		CustomResultLayout,
		CustomWordDocument,
		Standard,
	}
	public enum ReportUpdateBehavior
	{
		/// <summary>
		/// MakeNew is 0, so it is the default behavior.
		/// </summary>
		MakeNew,
		Replace,
		Append,
		Update,

		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		ExportAndAppendCumulative,
		ExportAsSeparateReports,
	}

	/// <summary>
	/// Specifies the scaling mode to use when exporting relative data.
	/// </summary>
	public enum RelativeDataMode
	{
		Normalized,
		CenterLimits


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
	}

	/// <summary>
	/// Specifies the scale or offset of the export data.
	/// </summary>
	public enum OffsetResultType
	{
		/// <summary>
		/// The data will exported after scaling by the relative data mode.
		/// </summary>
		Scale,
		/// <summary>
		/// The data will exported after offsetting by the relative data mode.
		/// </summary>
		Offset,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Dbu,
		Gain,
		GainAsReference,
		OffsetAsReference,
	}

	#endregion // ReportExportSettingsData.h

	// ***********************
	//  ResultSortSettingsData.h
	// ***********************

	#region ResultSortSettingsData.h

	/// <summary>
	/// Specifies the sort order type to use when rearranging the order of the results.
	/// </summary>
	public enum ResultSortType
	{
		/// <summary>
		/// The results will remain in the same order as when they were run.
		/// </summary>
		Default,
		/// <summary>
		/// The results will be alphabetically sorted.
		/// </summary>
		Alphabetical,
		/// <summary>
		/// The results will be alphabetically sorted by input and then measurement.
		/// </summary>
		InputThenAlphabetical,

		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		DefaultUI,
		Importance,
		Alpha = Alphabetical,
		InputThenAlpha = InputThenAlphabetical,
		InputThenAlphab = InputThenAlphabetical,
	}

	#endregion // ResultSortSettingsData.h

	// ***********************
	//  SavedAcquisitionSettingsData.h
	// ***********************

	#region SavedAcquisitionSettingsData.h

	/// <summary>
	/// Specifies the analyzer bit depth to use when loading a saved acquisition.
	/// </summary>
	public enum SavedAcquisitionBitDepthType
	{
		/// <summary>
		/// The analyzer bit depth will be set to 16.
		/// </summary>
		BitDepth16,
		/// <summary>
		/// The analyzer bit depth will be set to 24.
		/// </summary>
		BitDepth24,
		/// <summary>
		/// The analyzer bit depth will be automatically set based on the bit depth in the calibration zip results file (.aptzip).
		/// </summary>
		BitDepthAuto,

		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AllBits,
		Audio32BitIntAes3,
		FloatingPoint,
		Max,
		SixteenBit = BitDepth16,
		Bit16 = BitDepth16,
		TwentyFourBit = BitDepth24,
		Bits24 = BitDepth24,
	}

	#endregion // SavedAcquisitionSettingsData.h

	// ***********************
	//  TransducerSettingsData.h
	// ***********************

	#region TransducerSettingsData.h

	/// <summary>
	/// Specifies the activation method of sequence-based transducer control.
	/// </summary>

	public enum TransducerControlActivationMethod
	{
		/// <summary>
		/// Manual, user is required to toggle ENABLE OUTPUT on transducer output channel
		/// </summary>
		Manual,
		/// <summary>
		/// Enable output at first sequence step
		/// </summary>
		OnFirstStep,
		/// <summary>
		/// Enable output at GE
		/// </summary>
		OnStart
	}

	/// <summary>
	/// Specifies the selection for the generator in transducer (thiele) mode.
	/// 
	/// </summary>
	[Obsolete("This configuration in transudcer is not supported.",true)]
	public enum TransducerGenDuringThieleControlMode
	{
		/// <summary>
		/// Speaker generator will be disabled during transducer control.
		/// 
		/// </summary>
		NONE,
		/// <summary>
		/// Speaker generator will be corresponding to sequence speaker step if step exist.
		/// Otherwise, generator channel value will be fixed at the first step.
		/// </summary>
		ACTIVE_STEP,
		/// <summary>
		/// Speaker generator channel value will be fixed at the first step.
		/// Otherwise, generator settings are the same as the transducer output channel.
		/// 
		/// </summary>
		FIRST_STEP,
	}

	/// <summary>
	/// Specifies the type of generator in transducer (thiele) mode.
	/// </summary>
	public enum TransducerGenTypeDuringThieleControl
	{
		/// <summary>
		/// Speaker generator will be disabled during transducer control.
		/// </summary>
		NONE,
		/// <summary>
		/// Speaker generator parameters will be corresponding to sequence speaker step if step exist.
		/// Otherwise, generator parameters will be fixed at the first step.
		/// </summary>
		ACTIVE_STEP,
		/// <summary>
		/// Speaker generator parameters will be fixed at the first step.
		/// Otherwise, generator settings are the same as the transducer output channel.
		/// 
		/// </summary>
		FIRST_STEP,
	}

	/// <summary>
	/// Specifies the input source type.
	/// </summary>

	public enum TransducerInputSourceType
	{
		/// <summary>
		/// Windows A
		/// </summary>
		WindowsAudioA,
		/// <summary>
		/// Windows B
		/// </summary>
		WindowsAudioB,
		/// <summary>
		/// Analog Strain Gauge Ch1
		/// </summary>
		AnalogStrainGaugeCh1,
		/// <summary>
		/// Analog Strain Gauge Ch3
		/// </summary>
		AnalogStrainGaugeCh3
	}

	/// <summary>
	/// Specifies the output source type.
	/// </summary>

	public enum TransducerOutputSourceType
	{
		/// <summary>
		/// Windows Audio A
		/// </summary>
		WindowsAudioA,
		/// <summary>
		/// Windows Audio B
		/// </summary>
		WindowsAudioB,
		/// <summary>
		/// Analog Strain Gauge Ch5
		/// </summary>
		AnalogStrainGaugeCh5
	}

	/// <summary>
	/// Specifies the parse methodology to use when running transducer multi frequency control.
	/// </summary>
	public enum TransducerMultiFreqControlParseMethodology
	{
		/// <summary>
		/// Use distortion level
		/// </summary>
		UseDistortionLevel,
		/// <summary>
		/// Use only fundamental N2 frequency
		/// </summary>
		UseOnlyFundamentalN2,
		/// <summary>
		/// Use fundamental N2 and N3 frequency
		/// </summary>
		UseFundamentalN2N3
	}

	/// <summary>
	/// Specifies the load method to use when running sequence-based transducer control.
	/// </summary>
	public enum TransducerControlLoadMethod
	{
		/// <summary>
		/// Load control active step only
		/// </summary>
		LoadActiveStepOnly,
		/// <summary>
		/// Load control from SG channel if exist
		/// </summary>
		LoadFromSg,
		/// <summary>
		/// Load control from throughout the whole sequence
		/// </summary>
		LoadFromSeq
	}

	#endregion // TransducerSettingsData.h

	// ***********************
	//  DalleVexSettingsData.h
	// ***********************

	#region DalleVexSettingsData.h

	/// <summary>
	/// Specifies the color depth to use when custom exporting UI stimulus response graph images.
	/// </summary>
	public enum ColorDepth
	{
		/// <summary>
		/// Color is measured in 24-bits per pixel: one byte for each of R, G, and B.
		/// </summary>
		_24bits,
		/// <summary>
		/// Color is measured in 16-bits per pixel: five bits for R and B, and 6 bits for G.
		/// </summary>
		_16bits,
		/// <summary>
		/// Color is measured in 8-bits per pixel: three bits for R and G, and two bits for B.
		/// </summary>
		_8bits,
		/// <summary>
		/// Color is measured in 4-bits per pixel: one bit for each of R, G, B, and I.
		/// </summary>
		_4bits
	}

	/// <summary>
	/// Starts at 2 so each value equals its settling count: _2 is 2 and _10 is 10. 0, 1 and
	/// anything above 10 have no member, and default(AverageMinimumValue) is 0, which is not a
	/// named value.
	/// </summary>
	public  enum AverageMinimumValue
	{
		/// <summary>
		/// averaging will stop after 2 settlings within limits
		/// </summary>
		_2 = 2,
		/// <summary>
		/// averaging will stop after 3 settlings within limits
		/// </summary>
		_3,
		/// <summary>
		/// averaging will stop after 4 settlings within limits
		/// </summary>
		_4,
		/// <summary>
		/// averaging will stop after 5 settlings within limits
		/// </summary>
		_5,
		/// <summary>
		/// averaging will stop after 6 settlings within limits
		/// </summary>
		_6,
		/// <summary>
		/// averaging will stop after 7 settlings within limits
		/// </summary>
		_7,
		/// <summary>
		/// averaging will stop after 8 settlings within limits
		/// </summary>
		_8,
		/// <summary>
		/// averaging will stop after 9 settlings within limits
		/// </summary>
		_9,
		/// <summary>
		/// averaging will stop after 10 settlings within limits
		/// </summary>
		_10
	}
	#endregion //DalleVexSettingsData.h

	// ***********************
	//  TelviRixConverterResultsAPI.h
	// ***********************

	#region TelviRixConverterResultsAPI.h

	public enum ResultDisplayType
	{
		/// <summary>
		/// Xy is 0, so it is the default display.
		/// </summary>
		Xy,
		Meter,
		VerticalBar,
		DataTable,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Pictorial,
	}

	#endregion // TelviRixConverterResultsAPI.h

	// ***********************
	//  IProgram_API.h
	// ***********************

	#region IProgram_API.h

	public enum PassFailRunMode
	{
		/// <summary>
		/// Upon completion of the test sequence, a window will appear indicating the result of the program.
		/// </summary>
		ShowPrompt,
		/// <summary>
		/// Upon completion of the test sequence, the result of the program will be written to the output file defined in IProgram_API.SetOutputFile and the main application window will remain open.
		/// </summary>
		RunProgram,
		/// <summary>
		/// Upon completion of the test sequence, the result of the program will be written to the output file defined in IProgram_API.SetOutputFile and the application will quit.
		/// </summary>
		ReadFile,

		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AfterMeasurement,
		AsProgramStep,
		Program,
		ReadAsTextOrCsvFile,
		Text,
		TextFile,
	}


	/// <summary>
	/// Specifies the wait behavior after run step and continues out to the next step.
	/// </summary>
	public enum ProgramStepWaitBehavior
	{
		/// <summary>
		/// Not waiting for the external program to exit.
		/// </summary>
		DoNotWait,
		/// <summary>
		/// Waiting for the external program to exit, but ignore the result as long as it exits normally.
		/// </summary>
		WaitForExitIgnoreResponse,
		/// <summary>
		/// Waiting for the external program to exit, but the program must exits normally.
		/// </summary>
		WaitForExitValidateResponse,
		/// <summary>
		/// Waiting for the external program to exit, and the program must exits normally and have to return 1 string.
		/// </summary>
		WaitForExitStoreOutputInVariable,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		WaitForExit = WaitForExitIgnoreResponse,
		WaitForExitAndValidate = WaitForExitValidateResponse,
	}

	#endregion // IProgram_API.h

	// ***********************
	//  ProjectAPI_DataTypes.h
	// ***********************

	#region ProjectAPI_DataTypes.h

	/// <summary>
	/// Specifies the trigger mode for pre-trigger data capturing. Named PreTriggerType because
	/// TriggerType is the trigger source of an acquisition (EnumsSToX.cs).
	/// </summary>
	public enum PreTriggerType
	{
		/// <summary>
		/// Pre-trigger capturing is enabled only for each sequence step.
		/// Trigger mode becomes ModifiedRetroTrigger with Pre-Trigger capturing during this sequence.
		/// </summary>
		ModifiedPreTrigger,
		/// <summary>
		/// Pre-trigger capturing is enabled for the entire sequence.
		/// Trigger mode becomes ModifiedRetroTrigger with Pre-Trigger capturing throughout the sequence.
		/// </summary>
		ModifiedRetroTrigger,
		/// <summary>
		/// No pre-trigger capturing. Trigger mode becomes DigitcyleTia.
		/// This option needs to be selected if:
		/// <list type="bullet">
		/// <item>the TelviRix applicaiton mode is digital,</item>
		/// <item>the input/output protocol is USR, or</item>
		/// <item>the TelviRix application mode is digital and sequence include the ImportSignal or ExportSignal step.</item>
		/// </list>
		/// <para/>
		/// If pre-trigger capturing is required for digital test scenarios, selecting
		/// this option opens the possibility of setting an external trigger trhrough setttings like
		/// <see cref="MeasurementAPI.BitTest.SetTriggerExternal"/>.
		/// </summary>
		DigitcyleTia
	}

	/// <summary>
	/// Specifies the edge type on which the trigger should operate
	/// </summary>
	public enum Edge
	{
		/// <summary>
		/// Rising is 0 here, 1 in PdmControlCodeEdge and 2 in PdmDataEdge, where the Both members
		/// come first. Convert edges by name.
		/// </summary>
		Rising,
		Falling
	}

	/// <summary>
	/// Specifies the type of test file. Print 1 for LabVIEW.
	/// </summary>
	public enum TestFileVersion
	{
		/// <summary>
		/// Zero-based: Version1 is 0 and Version2 is 1, so (int)value is one less than the number
		/// in the name.
		/// </summary>
		Version1,
		Version2
	}

#endregion // ProjectAPI_DataTypes.h


	//  MeasurmentAPI.h

#region MeasurmentAPI.h


	public enum RegulationTarget
	{
		/// <summary>
		/// Holds the same names as SettlingMeterType in a different order. DigitalInterfaceLevel is
		/// 5 here and 0 there, and BitError is 6 here and 3 there, so map between them by name.
		/// </summary>
		AverageJitterLevel,
		BandpassLevel,
		CrestFactor,
		DcLevel,
		DcxVolts,
		DigitalInterfaceLevel,
		BitError,
		Frequency,
		Gain,
		ImdRatio,
		SampleRate,
		PeakLevel,
		Phase,
		DcxOhms,
		RmsLevel,
		LevelRatio,
		SinadRatio,
		ThdNLevel,
		ThdNRatio
	}

	public enum RegulationSource
	{
		/// <summary>
		/// Same names and order as SweepSourceParameterType but without ExternalFrequency, so each
		/// value is one lower than there.
		/// </summary>
		GeneratorFrequency,
		DualSineFrequencyA,
		DualSineFrequencyB,
		ImdFrequency1,
		ImdFrequency2,
		DfdMeanFrequency,
		DfdDiffFrequency,
		GeneratorPhase,
		GeneratorLevel,
		GeneratorOffset,
		OutputSampleRate,
		RefSyncOutputRate,
		JitterFrequency,
		JitterLevelUi,
		JitterLevelSec,
		DcxDcv1Level,
		DcxDcv2Level,
		VBias,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AcLevel,
		CurrentJitterTune,
		CurrentTune11M,
		Da2,
		DBiasLevel,
		Dcv1,
		Dcv1Level,
		Dcv2,
		Dcv2Level,
		DigitalOutputSampleRate,
		DigitalOutSampleRate,
		FreqB_FreqA,
		FreqFixedRatio,
		FreqFixedRatio2,
		FreqFixedRatioGeneral,
		Frequency,
		FrequencyBSetting,
		FrequencyGeneral,
		FrequencyRatio,
		FrequencyRatioInverse,
		FrequencySetting,
		FrequencySum,
		Hfg,
		ImdSetAmplCh1,
		ImdSetF21Hz,
		ImdSetF21kHz,
		ImdSetF21rHz,
		ImdSetF22Hz,
		ImdSetF22kHz,
		ImdSetF22rHz,
		ImdSetK2,
		ImdSetOffsetCh1,
		Input1Ratio,
		Input2Ratio,
		InternalMeasuringDevice,
		InverseFrequency,
		Level,
		MaximumLevelSetting,
		Measurement,
		MeasurementB,
		MeasuringDevice,
		None,
		Offset,
		OffsetSetting,
		PhaseDifference,
		StartLevel,
		TuneExtSync,
		TuneOutputFs,
	}

	/// <summary>
	/// Fixed is 0, so it is the default level type.
	/// </summary>
	public enum OutputLevelType
	{
		/// <summary>
		/// Default output level in absolute unit.
		/// </summary>
		Fixed,
		/// <summary>
		/// Custom output level in argument unit.
		/// </summary>
		Custom
	}

	public enum Pdm16DecimationRatio
	{
		/// <summary>
		/// X32 is 0 here, unlike in PdmDecimationRatio, so map between the two by name.
		/// </summary>
		X32,
		X64,
		X128,
		X256,
		X512
	}

	/// <summary>
	/// Specifies the control code send type
	/// </summary>
	public enum PdmControlCodeSendType
	{
		/// <summary>
		/// Control codes are sent continuously in a series until all codes are sent.
		/// </summary>
		Series,
		/// <summary>
		/// The first control code is sent indefinitely until SendPdmControlCodeIndefinitely is run.
		/// </summary>
		SingleCodeIndefinitely,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Continuously,
		SingleBurst,
	}
	
	public enum PdmControlCodeEdge
	{
		Both,
		Rising,
		Falling
	}

	public enum PdmDataEdge
	{
		BothLR,
		BothRL,
		Rising,
		Falling
	}

	public enum PdmDecimationRatio
	{
		/// <summary>
		/// Values are positions, not ratios: X1 is 0 and X32 is 16. The same name carries other
		/// numbers elsewhere: X32 is 0 in Pdm16DecimationRatio and 5 in PdmInterpolationRatio.
		/// </summary>
		X1,
		X3,
		X4,
		X6,
		X8,
		X8p33,
		X10,
		X12,
		X15,
		X16,
		X17,
		X19,
		X21,
		X24,
		X25,
		X31,
		X32,
		X33,
		X37,
		X42,
		X46,
		X48,
		X50,
		X62,
		X64,
		X66,
		X75,
		X85,
		X96,
		X100,
		X125,
		X128,
		X150,
		X192,
		X200,
		X250,
		X256,
		X300,
		X384,
		X400,
		X500,
		X512,
		X600,
		X768,
		X800
	}

	public enum PdmInterpolationRatio
	{
		/// <summary>
		/// Positions again: X16 is 0 here but 9 in PdmDecimationRatio.
		/// </summary>
		X16,
		X17,
		X21,
		X24,
		X25,
		X32,
		X33,
		X37,
		X42,
		X48,
		X50,
		X62,
		X64,
		X66,
		X75,
		X85,
		X96,
		X100,
		X125,
		X128,
		X150,
		X192,
		X200,
		X250,
		X256,
		X300,
		X384,
		X400,
		X500,
		X512,
		X600,
		X768,
		X800
	}

	public enum PdmModulatorOrder
	{
		/// <summary>
		/// Order4 is 0 and Order5 is 1, so the number in the name is not the value.
		/// </summary>
		Order4,
		Order5
	}

	public enum PdmModulatorOsr
	{
		/// <summary>
		/// OsrAuto takes 0 and is the default, so Osr64 is 1 and Osr512 is 4.
		/// </summary>
		OsrAuto,
		Osr64,
		Osr128,
		Osr256,
		Osr512
	}

	public enum PdmSignalSource
	{
		DecimatedAudio,
		PdmBitstream
	}

	public enum PdmVddSelection
	{
		PDM,
		PDM16
	}

	public enum PesqAnalysisMode
	{
		Narrowband,
		Wideband
	}

	public enum PesqAnalysisRegion
	{
		All,
		ActiveSpeech,
		Silence
	}

	public enum PhaseMode
	{
		Difference,
		Absolute,
		AbsWrapped,
		Excess
	}

	public enum PolqaAnalysisMode
	{
		Narrowband,
		Wideband,
		SuperWideband,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		NarrowBand = Narrowband,
		SuperWideBand = SuperWideband,
		WideBand = Wideband,
	}

	public enum PolqaItuVersion
	{
		Polqa_1_1,
		Polqa_2_4
	}

	public enum PowerAmpFaultStatus
	{
		/// <summary>
		/// Okay is 0, so an unset or zero-filled status reads as Okay.
		/// </summary>
		Okay,
		DriverProtect,
		DriverOvl,
		DriverTemp
	}

	public enum PowerAmplifierOutput
	{
		SpeakOnA,
		SpeakOnB
	}


	/// <summary>
	/// Shares I2S at 0 and Custom at 2 with SerialFormat; only the middle member differs.
	/// </summary>
	public enum PsioFormat
	{
		I2S,
		TDM,
		Custom
	}

	/// <summary>
	/// Left is 0 and Right is 1, the same numbers as SerialCustomDataJustification, which has no
	/// Custom member.
	/// </summary>
	public enum PsioJustification
	{
		Left,
		Right,
		Custom
	}

	public enum PsioMonitorSignal
	{
		/// <summary>
		/// Off takes 0, so DataLine1 is 1 here but 0 in SerialDataLine.
		/// </summary>
		Off,
		DataLine1,
		DataLine2,
		DataLine3,
		DataLine4,
		MasterClock,
		BitClock,
		ChannelClock,
		FrameClock
	}

	public enum PsioMonitorSource
	{
		Tx,
		Rx
	}

	public enum PsioVoltage
	{
		/// <summary>
		/// ThreePointThree is 0 and the default; Custom is 4.
		/// </summary>
		ThreePointThree,
		TwoPointFive,
		OnePointEight,
		OnePointTwo,
		Custom
	}

	public enum PsrGeneratorType
	{
		Sine,
		Square,
		Pulse125,
		Pulse250,
		Pulse375,
		Pulse625,
		Pulse750,
		Pulse875,
		Noise
	}

	/// <summary>
	/// Output Recorded Audio Type.
	/// </summary>

	public enum RecordedAudioType
	{
		/// <summary>
		/// LPCM MONO
		/// </summary>
		LinearPcmMono,
		/// <summary>
		/// LPCM
		/// </summary>
		LinearPcm,
		/// <summary>
		/// LPCM MULTI
		/// </summary>
		LinearPcmMulti,
		/// <summary>
		/// DOLBY DIGITAL
		/// </summary>
		DolbyDigital,
		/// <summary>
		/// DOLBY DIGITAL PLUS
		/// </summary>
		DolbyDigitalPlus,
		/// <summary>
		/// DTS COMPACT
		/// </summary>
		DtsCompact,
		/// <summary>
		/// DTS
		/// </summary>
		Dts,
		/// <summary>
		/// DTS HD 
		/// </summary>
		DtsHD,
		/// <summary>
		/// MLP
		/// </summary>
		Mlp,
		/// <summary>
		/// Auto Encoded
		/// </summary>
		AutoEncoded,
		/// <summary>
		/// RAW Encoded Bitstream
		/// </summary>
		RawEncodedBitStream,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Analog,
		MultiChannel,
	}

	public enum RegulatedFrequencySweepMode
	{
		RegulateDistortion,
		RegulateLevel
	}

	public enum RegulationTargetChannel
	{
		/// <summary>
		/// HighestMeasuredValue is 0 and the default; SpecificChannel is 2.
		/// </summary>
		HighestMeasuredValue,
		LowestMeasuredValue,
		SpecificChannel
	}

	public enum RegulationTargetValueType
	{
		/// <summary>
		/// Target is 0 and the default; Maximum and Minimum follow.
		/// </summary>
		Target,
		Maximum,
		Minimum
	}

	public enum RegulationToleranceType
	{
		/// <summary>
		/// Auto is 0, so it is the default tolerance type.
		/// </summary>
		Auto,
		Custom
	}

	/// <summary>
	/// Specifies the available sweep sources for the TelviRix.
	/// </summary>

	public enum SweepSourceParameterType
	{
		/// <summary>
		/// ExternalFrequency takes 0, so every shared name sits one higher than in
		/// RegulationSource: GeneratorFrequency is 1 here and 0 there. A numeric cast between the
		/// two is off by one.
		/// </summary>
		ExternalFrequency,
		GeneratorFrequency,
		DualSineFrequencyA,
		DualSineFrequencyB,
		ImdFrequency1,
		ImdFrequency2,
		DfdMeanFrequency,
		DfdDiffFrequency,
		GeneratorPhase,
		GeneratorLevel,
		GeneratorOffset,
		OutputSampleRate,
		RefSyncOutputRate,
		JitterFrequency,
		JitterLevelUi,
		JitterLevelSec,
		DcxDcv1Level,
		DcxDcv2Level,
		VBias,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		ExternalAnalog,
		RmsMeter,
	}

	/// <summary>
	/// Specifies the available types of settling
	/// </summary>

	public enum SettlingMeterType
	{
		/// <summary>
		/// Same names as RegulationTarget in a different order; the numbers do not line up with
		/// that enum.
		/// </summary>
		DigitalInterfaceLevel,
		AverageJitterLevel,
		BandpassLevel,
		BitError,
		CrestFactor,
		DcLevel,
		DcxOhms,
		DcxVolts,
		Frequency,
		Gain,
		ImdRatio,
		LevelRatio,
		PeakLevel,
		Phase,
		RmsLevel,
		SampleRate,
		SinadRatio,
		ThdNLevel,
		ThdNRatio
	}

	/// <summary>
	/// Positions again. The Source members start at 10 with SourceSamplingRate, right after
	/// Encrypted at 9.
	/// </summary>
	public enum StreamInfoType
	{
		SamplingRate,
		Codec,
		StreamType,
		FrameDuration,
		Octets,
		Pdel,
		MaxLat,
		BroadId,
		TransLat,
		Encrypted,
		SourceSamplingRate,
		SourceFrameDuration,
		SourceOctets,
		SourceRtn,
		SourcePdel,
		SourceMaxLat

	}

	/// <summary>
	/// Specifies the trnasducer generator tha will be used for generator and monitor.
	/// </summary>
	public enum SwitcherAddress  
	{
		/// <summary>
		/// Address 0 trnasducer generator.
		/// </summary>
		Switcher0,
		/// <summary>
		/// Address 1 trnasducer generator.
		/// </summary>
		Switcher1,
		/// <summary>
		/// Address 2 trnasducer generator.
		/// </summary>
		Switcher2,
		/// <summary>
		/// Address 3 trnasducer generator.
		/// </summary>
		Switcher3,
		/// <summary>
		/// Address 4 trnasducer generator.
		/// </summary>
		Switcher4,
		/// <summary>
		/// Address 5 trnasducer generator.
		/// </summary>
		Switcher5,
		/// <summary>
		/// Address 6 trnasducer generator.
		/// </summary>
		Switcher6,
		/// <summary>
		/// Address 7 trnasducer generator.
		/// </summary>
		Switcher7,
		/// <summary>
		/// Address 8 trnasducer generator.
		/// </summary>
		Switcher8,
		/// <summary>
		/// Address 9 trnasducer generator.
		/// </summary>
		Switcher9,
		/// <summary>
		/// Address A trnasducer generator.
		/// </summary>
		Switcher10, 
		/// <summary>
		/// Address B trnasducer generator.
		/// </summary>
		Switcher11, 
		/// <summary>
		/// Address C trnasducer generator.
		/// </summary>
		Switcher12, 
		/// <summary>
		/// Address D trnasducer generator.
		/// </summary>
		Switcher13,
		/// <summary>
		/// Address E trnasducer generator.
		/// </summary>
		Switcher14,
		/// <summary>
		/// Address F trnasducer generator.
		/// </summary>
		Switcher15
	}

	/// <summary>
	/// Specifies the channel that the Switcher will use
	/// </summary>

	public enum SwitcherChannelSelection
	{
		/// <summary>
		/// NONE Channel doesn't output any voltage.
		/// </summary>
		None,
		/// <summary>
		/// Ch1 to Switcher generator Channel
		/// </summary>
		Ch1,
		/// <summary>
		/// Ch2 to Switcher generator Channel
		/// </summary>
		Ch2,
		/// <summary>
		/// Ch3 to Switcher generator Channel
		/// </summary>
		Ch3,
		/// <summary>
		/// Ch4 to Switcher generator Channel
		/// </summary>
		Ch4,
		/// <summary>
		/// Ch5 to Switcher generator Channel
		/// </summary>
		Ch5,
		/// <summary>
		/// Ch6 to Switcher generator Channel
		/// </summary>
		Ch6,
		/// <summary>
		/// Ch7 to Switcher generator Channel
		/// </summary>
		Ch7,
		/// <summary>
		/// Ch8 to Switcher generator Channel
		/// </summary>
		Ch8,
		/// <summary>
		/// Ch9 to Switcher generator Channel
		/// </summary>
		Ch9,
		/// <summary>
		/// Ch10 to Switcher generator Channel
		/// </summary>
		Ch10,
		/// <summary>
		/// Ch11 to Switcher generator Channel
		/// </summary>
		Ch11,
		/// <summary>
		/// Ch12 to Switcher generator Channel
		/// </summary>
		Ch12
	}



	public enum SwitcherSweepChannelType
	{
		/// <summary>
		/// AB is 2, after the single channels A and B.
		/// </summary>
		A,
		B,
		AB
	}

	public enum SwitcherSweepType
	{
		Output,
		Input,
		InputOutput
	}

#endregion // MeasurmentAPI.h

	/// <summary>
	/// Specifies a generator output channel.
	/// </summary>
	public enum OutputChannelIndex
	{
		/// <summary>
		/// Zero-based: Ch1 is 0 and Ch16 is 15, so channel number n is (OutputChannelIndex)(n - 1).
		/// </summary>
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
		Ch13,
		Ch14,
		Ch15,
		Ch16,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Channel1 = Ch1,
		Channel2 = Ch2,
	}

	/// <summary>
	/// Specifies the range in which phase readings are displayed.
	/// </summary>
	public enum PhaseMeterRange
	{
		/// <summary>
		/// ZeroTo360 is 0, so it is the default range.
		/// </summary>
		ZeroTo360,
		Minus90To270,
		Minus180To180
	}

	/// <summary>
	/// Specifies the rise time of the digital output.
	/// </summary>
	public enum RiseTimeType
	{
		/// <summary>
		/// Minimum is 0, so it is the default rise time.
		/// </summary>
		Minimum,
		CableSim,
		Custom
	}

	/// <summary>
	/// Specifies how a Bluetooth device is selected.
	/// </summary>
	public enum SelectBluetoothDeviceType
	{
		/// <summary>
		/// UseConnectedDevice is 0, so it is the default.
		/// </summary>
		UseConnectedDevice,
		AlwaysChooseNewDevice,
		AutoConnect,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		UseCustomDevice,
	}

	/// <summary>
	/// Specifies the status in which a sequence has completed.
	/// </summary>
	public enum SequenceCompletedStatus
	{
		/// <summary>
		/// SequenceNotStarted is 0, so a status never assigned reads as not started rather than
		/// completed.
		/// </summary>
		SequenceNotStarted,
		SequenceCompleted,
		SequenceCancelledByUser,
		SequenceAbortedByLimitFailure,
		SequenceAbortedByError,
		SequenceCompletedWithErrors,
		SequenceAbortedByRegulationFailure,
		SequenceFailedByUser,
		SequenceFailedToSetReferences,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Aborted,
		Error,
		FailedMaximumLimit,
		FailedMinimumLimit,
		GoToMeasurementRequested,
		InvalidSequenceSelection,
		SequenceFailedTest,
		SequenceSetupFailure,
		Stopped,
		Timeout,
		// The sequencer's statuses under the names the program's windows read them by: a run the user stopped is a plain
		// abort, a completed run and one not started keep the values the API reports.
		Abort = SequenceCancelledByUser,
		Completed = SequenceCompleted,
		NotCompleted = SequenceNotStarted,
	}

	/// <summary>
	/// Specifies the behavior when a sequence fails.
	/// </summary>
	public enum SequenceFailBehavior
	{
		/// <summary>
		/// EndSequence is 0 here and in SequencePassBehavior, so both behaviors default to ending
		/// the sequence.
		/// </summary>
		EndSequence,
		AllowRetry
	}

	/// <summary>
	/// Specifies the behavior when a sequence passes.
	/// </summary>
	public enum SequencePassBehavior
	{
		EndSequence,
		WaitForNextDevice,
		AutomaticallyRestartSequence
	}

	/// <summary>
	/// Specifies a sequence statistic.
	/// </summary>
	public enum SequenceStatisticType
	{
		/// <summary>
		/// Values are positions, from CycleCount at 0 to AvgRunTime at 14. Inserting a member
		/// renumbers those after it.
		/// </summary>
		CycleCount,
		PassedCount,
		FailedCount,
		FailedDeviceCount,
		PassedOnFirstCycleCount,
		DevicesTested,
		FirstPassYield,
		Yield,
		DeviceRetryCount,
		TotalRetryCount,
		ErrorCount,
		TotalRunTime,
		MinRunTime,
		MaxRunTime,
		AvgRunTime
	}

	/// <summary>
	/// Specifies the type of a sequence step.
	/// </summary>
	public enum SequenceStepType
	{
		/// <summary>
		/// Values are positions: Prompt is 0 and Measurement is 3. Inserting a member renumbers
		/// every step type after it.
		/// </summary>
		Prompt,
		Input,
		Program,
		Measurement,
		AppendedMeasurement,
		Delay,
		SetAuxControlOutput,
		EnableGenerator,
		ConnectBluetoothDevice,
		DisconnectBluetoothDevice,
		A2dpSource,
		HfpAudioGateway,
		HspAudioGateway,
		A2dpSink,
		HfpHandsFree,
		HfpHandsFreeCommand,
		HspHeadset,
		HspHsAtCommand,
		HfpAgAtCommand,
		HspAgAtCommand,
		ExportResultData,
		ImportResultData,
		SendPdmControlCodes,
		SendPdmControlCodeIndefinitely,
		StopSendingPdmControlCode,
		SetSwitcherConfiguration,
		BluetoothEnableWidebandSpeech,
		LoadCustomData,
		HdmiSendCecCommand,
		ImportOutputEqCurve,
		SetVddOutput,
		ImportAmplifierCorrectionCurve,
		SetDcxControlOutput,
		SetDcxDcvOutput,
		UserEvaluationOfResultStep,
		DigitalSyncDelay,
		StartAnalogSineWaveGenerator,
		StopAnalogSineWaveGenerator,
		MakeResultVisible,
		ImportLimitsData,
		SetTransducerInput,
		SetTransducerOutput,
		CalibrateFromTeds,
		CalibrateFromTedsAcoustic,
		SetBluetoothTransmitPower,
		AvrcpSetAbsoluteVolume,
		SetDeviceDelay,
		ClearVariableValue,
		EnableVBias,
		SelectInputEqCurve,
		ImportGeneratorEqCurve,
		SaveGeneratorWaveform,
		SetPowerAmpOutput,
		SetHeadphoneAmpOutput,
		ExportWavFile,
		ClearBluetoothDeviceList,
		SetWindowsOutputDeviceVolume,
		SetWindowsInputDeviceVolume,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Invalid,
		PowerOut,
		SendAtCommand,
		SendAtIgnoreErrorCommand,
		SendAtZCommand,
		Unset,
		WaitAtCommand,
		BluetoothEnableWideBandSpeech = BluetoothEnableWidebandSpeech,
		PromptStep = Prompt,
		InputStep = Input,
		ExeStep = Program,
		MeasurementStep = Measurement,
		ExportDataStep = AppendedMeasurement,
		DelayStep = Delay,
		SetAuxControlStep = SetAuxControlOutput,
		EnableGeneratorStep = EnableGenerator,
		BluetoothConnectDevice = ConnectBluetoothDevice,
		BluetoothDisconnectDevice = DisconnectBluetoothDevice,
		BluetoothA2dpStartStopStreaming = A2dpSource,
		BluetoothAudioGateway = HfpAudioGateway,
		BluetoothHspAudioGateway = HspAudioGateway,
		BluetoothAvrcpSendCommand = A2dpSink,
		BluetoothSendHandsFreeCommand = HfpHandsFreeCommand,
		BluetoothSendHsSendResultCommand = HspHeadset,
		ExportResultDataStep = ExportResultData,
		ResultExtraction = ExportResultData,
		ImportResultDataStep = ImportResultData,
		SendDataDacStep = SendPdmControlCodes,
		SendDataDacIndefiniteStep = SendPdmControlCodeIndefinitely,
		SendDataDacIndefiniteStopStep = StopSendingPdmControlCode,
		SetSwitcherConfigurationStep = SetSwitcherConfiguration,
		LoadUserFilterData = LoadCustomData,
		SendCommandPingStep = HdmiSendCecCommand,
		CECPing = HdmiSendCecCommand,
		StepSendCECCommand = HdmiSendCecCommand,
		ImportOutputEqCurveStep = ImportOutputEqCurve,
		SetVddOutputStep = SetVddOutput,
		ImportAmplifierCorrectionEqCurveStep = ImportAmplifierCorrectionCurve,
		SetDcxAuxOut = SetDcxControlOutput,
		SetDcxDcOut = SetDcxDcvOutput,
		PassFail = UserEvaluationOfResultStep,
		DigitalSyncDelayStep = DigitalSyncDelay,
		AnalogSineWaveGeneratorStep = StartAnalogSineWaveGenerator,
		AnalogSineWaveGeneratorStopStep = StopAnalogSineWaveGenerator,
		ShowAdwResultStep = MakeResultVisible,
		ImportLimitsDataStep = ImportLimitsData,
		SetAtaInputStep = SetTransducerInput,
		SetAtaOutputStep = SetTransducerOutput,
		MicSensiivityElectricalTestStep = CalibrateFromTeds,
		MicSensivityAcousticTestStep = CalibrateFromTedsAcoustic,
		SetBluetoothTransmitPowerStep = SetBluetoothTransmitPower,
		BluetoothAvrcpSetAbsoluteVolumeCommand = AvrcpSetAbsoluteVolume,
		SetDeviceDelayStep = SetDeviceDelay,
		VariableClearValueStep = ClearVariableValue,
		EnablevBiasStep = EnableVBias,
		SelectInputEqCurveStep = SelectInputEqCurve,
		ImportGeneratorEqCurveStep = ImportGeneratorEqCurve,
		SaveGeneratorWaveformStep = SaveGeneratorWaveform,
		SetPowerAmpOutputStep = SetPowerAmpOutput,
		SetHeadphoneAmpOutputStep = SetHeadphoneAmpOutput,
		ExportResultToWavStep = ExportWavFile,
		BluetoothClearDeviceList = ClearBluetoothDeviceList,
		SetWindowsOutputDeviceVolumeStep = SetWindowsOutputDeviceVolume,
		SetWindowsInputDeviceVolumeStep = SetWindowsInputDeviceVolume,
	}

	/// <summary>
	/// Specifies the number of serial channels.
	/// </summary>
	public enum SerialChannels
	{
		/// <summary>
		/// Each value equals its channel count, so (int)value gives the count directly. The set is
		/// sparse: casting 3, 5 or 7 gives an unnamed value, and value + 1 does not reach the next
		/// member.
		/// </summary>
		One = 1,
		Two = 2,
		Four = 4,
		Six = 6,
		Eight = 8,
		Sixteen = 16,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		MonoChannel = One,
		SixteenChannel = Sixteen,
	}

	public enum SerialCustomDataJustification
	{
		LeftJustified,
		RightJustified,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		LSBFirst,
	}

	public enum SerialDataLine
	{
		/// <summary>
		/// DataLine1 is 0 here, one lower than in PsioMonitorSignal.
		/// </summary>
		DataLine1,
		DataLine2,
		DataLine3,
		DataLine4,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Slot1,
		Slot2,
		Slot3,
		Slot4,
	}

	public enum SerialFormat
	{
		I2S,
		DSP,
		Custom
	}

	public enum SerialLogicLevel
	{
		V1p8,
		V2p5,
		V3p3
	}

	/// <summary>
	/// Specifies the state of a settler.
	/// </summary>
	public enum SettlerState
	{
		/// <summary>
		/// default(SettlerState) is NotSettled, and NotMeasured (3) must be set explicitly. A
		/// zero-filled state therefore cannot tell not measured apart from not settled.
		/// </summary>
		NotSettled,
		Settled,
		Timeout,
		NotMeasured,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		SettlerTimeout = Timeout,
	}

	public enum SettlingAlgorithmEx
	{
		/// <summary>
		/// None takes 0, so here Flat is 1 and Average is 2, while in SettlingAlgorithm they are 0
		/// and 1. Convert between the two by name, not by cast.
		/// </summary>
		None,
		Flat,
		Average
	}

	/// <summary>
	/// Specifies a signal path setup output channel.
	/// </summary>
	public enum SignalPathSetupOutputChannelIndex
	{
		/// <summary>
		/// AllChannels takes -1 so that Ch1 can stay at 0, and ChN is N - 1. These are the same
		/// numbers OutputChannelIndex uses, so a cast between the two keeps Ch1–Ch16. AllChannels
		/// has no counterpart there.
		/// </summary>
		AllChannels = -1,
		Ch1 = 0,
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
		Ch13,
		Ch14,
		Ch15,
		Ch16
	}

	public enum SinadGeneratorType
	{
		/// <summary>
		/// Numbered on its own: Sinad400Hz is 0 here but Sinad_400Hz is 6 in
		/// SquarewaveGeneratorType.
		/// </summary>
		Sinad400Hz,
		Sinad1Khz,
		File,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		NarrowBand,
		Normal,
		ShortPulse,
	}

	public enum SingleInputChannelIndex
	{
		/// <summary>
		/// Zero-based like OutputChannelIndex but only eight members, so casting 8 or more gives an
		/// unnamed value.
		/// </summary>
		Ch1,
		Ch2,
		Ch3,
		Ch4,
		Ch5,
		Ch6,
		Ch7,
		Ch8
	}

	public enum SmpteGeneratorLevelRatio
	{
		OneToOne,
		FourToOne,
		TenToOne
	}

	public enum SoneTracDecimation
	{
		/// <summary>
		/// Shares names with OctaveSmoothingType but not numbers, because that enum also has
		/// Octave9. Octave6 is 3 here and 4 there, and Octave3 is 4 here and 5 there.
		/// </summary>
		None,
		Octave24,
		Octave12,
		Octave6,
		Octave3
	}

	public enum SoneTracWindowType
	{
		Hanning,
		Tukey
	}

	public enum SourceDataType
	{
		Measured,
		Imported,
		CustomData,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Abort,
		AbsMagnitude,
		CurrentData,
		Display,
		FreeRunOutput,
		FreqResponseAmplitude,
		FreqResponseDb,
		FreqResponseDeg,
		FreqResponsePhase,
		FreqResponseRadians,
		Harmonic,
		Harmonics,
		Input,
		MostRecent,
		NonAveragedIndividualBlocks,
		Overall,
		Sample,
		Table,
		XYData,
	}

	public enum StatusBitsAlignmentLevel
	{
		/// <summary>
		/// Declared out of numeric order: EbuR68 holds 1 although it is listed after SmpteRP155
		/// (2). The default is NotIndicated.
		/// </summary>
		NotIndicated = 0,
		SmpteRP155 = 2,
		EbuR68 = 1,
		Reserved = 3
	}

	public enum StatusBitsApplication
	{
		Consumer,
		Professional
	}

	public enum StatusBitsAudioMode
	{
		Audio,
		NonAudio,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AudioMode,
		NonAudioMode,
		PcmPcm,
		Professional,
	}

	public enum StatusBitsAuxSampleBit
	{
		/// <summary>
		/// Only 0, 1, 2, 4 and 6 are named; a cast from 3, 5 or 7 yields a value with no name.
		/// </summary>
		NotDefined = 0,
		MainAudio = 4,
		Coord = 2,
		UserDefined = 6,
		Reserved = 1,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Aux0to3 = MainAudio,
		AuxNotUsed = NotDefined,
		Sample24BitMSBs = MainAudio,
	}

	public enum StatusBitsCategoryCode
	{
		General,
		LaserOptical,
		DDConverter,
		Magnetic,
		DigitalBroadcast,
		MusicalInstrument,
		DVD,
		PresentADConverter,
		FutureADConverter,
		SolidStateMemory,
		Experimental,
		Unknown
	}

	public enum StatusBitsCgmsA
	{
		/// <summary>
		/// OneCopyPermitted is 1 and Unused is 2, although Unused is declared first. The default is
		/// CopyPermitted.
		/// </summary>
		CopyPermitted = 0,
		Unused = 2,
		OneCopyPermitted = 1,
		CopyNotPermitted = 3
	}

	public enum StatusBitsChannelMode
	{
		/// <summary>
		/// Explicit and out of order. Every value from 0 to 15 that is not listed (5, 6, 7, 11, 13)
		/// has no member. The default is NotIndicated.
		/// </summary>
		NotIndicated = 0,
		TwoChannel = 8,
		SingleChannel = 4,
		PrimarySecondary = 12,
		Stereophonic = 2,
		UserReserved = 10,
		SCDSRByte3 = 14,
		SCDSRLeft = 1,
		SCDSRRight = 9,
		Multichannel = 15,
		Reserved = 3
	}

	public enum StatusBitsChannelNumber
	{
		/// <summary>
		/// DontCare takes 0, so NumberN has the value N, from 1 to 15. No member reaches 16.
		/// </summary>
		DontCare,
		Number1,
		Number2,
		Number3,
		Number4,
		Number5,
		Number6,
		Number7,
		Number8,
		Number9,
		Number10,
		Number11,
		Number12,
		Number13,
		Number14,
		Number15
	}

	public enum StatusBitsChannelStatusMode
	{
		Mode0,
		Reserved
	}

	public enum StatusBitsClockAccuracy
	{
		/// <summary>
		/// Level2 holds 0, so default(StatusBitsClockAccuracy) and any zero-filled field read as
		/// Level2, not Level1.
		/// </summary>
		Level1 = 1,
		Level2 = 0,
		Level3 = 2,
		Reserved = 3
	}

	public enum StatusBitsCopyright
	{
		Copyright,
		NonCopyright
	}

	public enum StatusBitsDars
	{
		/// <summary>
		/// Grade1 holds 2 and Grade2 holds 1, so a higher grade number is not a higher value. The
		/// default is NotReference.
		/// </summary>
		NotReference = 0,
		Grade1 = 2,
		Grade2 = 1,
		Reserved = 3
	}

	public enum StatusBitsEmphasisConsumerAudio
	{
		/// <summary>
		/// Only 0, 4 and 7 are named. Any other cast value has no name, and ToString prints the
		/// number.
		/// </summary>
		NoPreEmphasis = 0,
		Pre_50_15us = 4,
		Reserved = 7
	}

	public enum StatusBitsEmphasisConsumerNonAudio
	{
		Default
	}

	public enum StatusBitsEmphasisProfessional
	{
		/// <summary>
		/// NotIndicated (0) and NoEmphasis (1) are distinct, so an unset field reads as not
		/// indicated rather than as no emphasis.
		/// </summary>
		NotIndicated = 0,
		NoEmphasis = 1,
		Pre_50_15us = 3,
		J17 = 7,
		Reserved = 5
	}

	public enum StatusBitsLock
	{
		/// <summary>
		/// NotIndicated is 0, so it is the default.
		/// </summary>
		NotIndicated,
		Unlocked
	}

	public enum StatusBitsMultichannelMode
	{
		/// <summary>
		/// Undefined is -1, so it is never the default; an unset field reads as Mode0. Values 4–6
		/// and 8–14 have no member, and Enum.IsDefined returns false for them.
		/// </summary>
		Undefined = -1,
		Mode0 = 0,
		Mode1 = 1,
		Mode2 = 2,
		Mode3 = 3,
		UserDefined = 7,
		Reserved = 15
	}

	public enum StatusBitsOriginalSamplingFrequency
	{
		/// <summary>
		/// Members are declared out of numeric order, and only the explicit numbers count.
		/// Reordering the lines changes nothing, but editing a number changes what every cast maps
		/// to. The default is NotIndicated (0), declared last.
		/// </summary>
		Frequency44k = 15,
		Frequency88k = 7,
		Frequency22k = 11,
		Frequency176k = 3,
		Frequency48k = 13,
		Frequency96k = 5,
		Frequency24k = 9,
		Frequency192k = 1,
		Reserved15 = 14,
		Frequency8k = 6,
		Frequency11k = 10,
		Frequency12k = 2,
		Frequency32k = 12,
		Reserved4 = 4,
		Frequency16k = 8,
		NotIndicated = 0
	}

	public enum StatusBitsReliability
	{
		Reliable,
		Unreliable
	}

	public enum StatusBitsSampleFrequencyScaling
	{
		NoScaling,
		Scaling
	}

	/// <summary>
	/// default(StatusBitsSamplingFrequencyConsumer) is Frequency44k, because that member holds 0.
	/// NotIndicated is 1, so an unset or zero-filled field reads as 44k, not as not indicated.
	/// </summary>
	public enum StatusBitsSamplingFrequencyConsumer
	{
		Frequency22k = 4,
		Frequency44k = 0,
		Frequency88k = 8,
		Frequency176k = 12,
		Frequency24k = 6,
		Frequency48k = 2,
		Frequency96k = 10,
		Frequency192k = 14,
		Frequency32k = 3,
		Frequency768k = 9,
		Frequency64k = 11,
		Frequency128k = 139,
		Frequency256k = 75,
		Frequency512k = 203,
		/// <summary>
		/// Values above 15 share their low four bits with another member. 139 = 128 + 11, 75 = 64 +
		/// 11 and 203 = 192 + 11 all match Frequency64k. 197 and 69 match Frequency384k (5). 141
		/// and 77 match Frequency352k (13). Masking with 0x0F merges them.
		/// </summary>
		Frequency1024k = 197,
		Frequency352k = 13,
		Frequency705k = 141,
		Frequency1411k = 77,
		Frequency384k = 5,
		Frequency1536k = 69,
		NotIndicated = 1,
		Reserved = 15
	}

	public enum StatusBitsSamplingFrequencyProfessional
	{
		/// <summary>
		/// From 16 upward the members step by 16 up to 240, leaving the low four bits zero; only
		/// 1–3 use those bits. The default is NotIndicated.
		/// </summary>
		NotIndicated = 0,
		Frequency44k = 1,
		Frequency48k = 2,
		Frequency32k = 3,
		Frequency24k = 16,
		Frequency96k = 32,
		Frequency192k = 48,
		Frequency384k = 64,
		Reserved5 = 80,
		Reserved6 = 96,
		Reserved7 = 112,
		ReservedForVectoring = 128,
		Frequency22k = 144,
		Frequency88k = 160,
		Frequency176k = 176,
		Frequency352k = 192,
		ReservedD = 208,
		ReservedE = 224,
		UserDefined = 240
	}

	public enum StatusBitsSourceNumber
	{
		/// <summary>
		/// Same layout as StatusBitsChannelNumber: DontCare is 0 and NumberN is N.
		/// </summary>
		DontCare,
		Number1,
		Number2,
		Number3,
		Number4,
		Number5,
		Number6,
		Number7,
		Number8,
		Number9,
		Number10,
		Number11,
		Number12,
		Number13,
		Number14,
		Number15
	}

	public enum StatusBitsUserBitsManagement
	{
		/// <summary>
		/// Declared out of numeric order. The default is NotIndicated and 15 is Reserved; odd
		/// values below 15 have no member.
		/// </summary>
		NotIndicated = 0,
		Block192 = 8,
		ReservedAes18 = 4,
		UserDefined = 12,
		PerIec60958 = 2,
		ReservedMetadata = 10,
		Reserved = 15
	}

	public enum StatusBitsWordLength
	{
		/// <summary>
		/// Bits20 is 0, so it is the default.
		/// </summary>
		Bits20,
		Bits24,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Bits16Or20,
		Use20BitWordLength = Bits20,
		Use24BitWordLength = Bits24,
	}

	public enum StatusBitsWordLength20Bits
	{
		/// <summary>
		/// The lengths are not numbered in bit order: Bits17 is 6 and Bits19 is 4. 3 and 7–254 have
		/// no member, and Reserved is 255.
		/// </summary>
		NotIndicated = 0,
		Bits16 = 1,
		Bits18 = 2,
		Bits19 = 4,
		Bits20 = 5,
		Bits17 = 6,
		Reserved = 255
	}

	public enum StatusBitsWordLength24Bits
	{
		/// <summary>
		/// Same numbers as StatusBitsWordLength20Bits with other names: 1 is Bits20 here and Bits16
		/// there. A raw value must be cast to the right one of the two.
		/// </summary>
		NotIndicated = 0,
		Bits20 = 1,
		Bits22 = 2,
		Bits23 = 4,
		Bits24 = 5,
		Bits21 = 6,
		Reserved = 255
	}

	/// <summary>
	/// Specifies the reading rate of a sweep.
	/// </summary>
	public enum SweepReadingRate
	{
		/// <summary>
		/// ReadingRate_Auto takes 0, so the number in a name is not its value. ReadingRate_1 is 1,
		/// ReadingRate_4 is 3 and ReadingRate_32 is 6, whereas in RecorderReadingRate ReadingRate_1
		/// is 0.
		/// </summary>
		ReadingRate_Auto,
		ReadingRate_1,
		ReadingRate_2,
		ReadingRate_4,
		ReadingRate_8,
		ReadingRate_16,
		ReadingRate_32
	}

	/// <summary>
	/// Specifies the spacing of sweep steps.
	/// </summary>
	public enum SweepStepType
	{
		/// <summary>
		/// Log is 0, so it is the default step spacing.
		/// </summary>
		Log,
		Lin,
		Custom,
		ISO_R,
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		// Crosstalk and Freeform come last: the multitone editor (006) lists the others as rows of their values.
		Decade,
		EqualLogTones,
		External,
		SubjectivelyOptimized,
		UserDefined,
		Crosstalk,
		Freeform,
		IsoR = ISO_R,
		Linear = Lin,
		LinearSteps = Lin,
		Logarithmic = Log,
		Table = Custom,
		UserTable = Custom,
		IsoSpacing = ISO_R,
	}
}
