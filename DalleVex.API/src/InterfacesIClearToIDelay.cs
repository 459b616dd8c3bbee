namespace DalleVex.API
{
	using System.CodeDom.Compiler;


	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IClearBluetoothDeviceListStepCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Number of items in collection
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Return item at given index
		/// </summary>
		IClearBluetoothDeviceListStep this[int index] { get; }
		
		/// <summary>
		/// Adds an item to the end of the collection
		/// </summary>
		IClearBluetoothDeviceListStep Add();
	}
	/// <summary>
	/// Sequence step to clear the value of a variable
	/// </summary>
	public interface IClearVariableValueStep : ISequenceStep
	{
		/// <summary>
		/// Determines if this step is enabled (true) or not (false)
		/// </summary>
		bool Enabled { get; set; }
		
		/// <summary>
		/// Name of variable to clear
		/// </summary>
		string VariableName { get; set; }
	}
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IClearVariableValueStepCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Number of items in collection
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Return item at given index
		/// </summary>
		IClearVariableValueStep this[int index] { get; }
		
		/// <summary>
		/// Adds an item to the end of the collection
		/// </summary>
		IClearVariableValueStep Add();
	}
	/// <summary>
	/// Describes a clock source
	/// </summary>
	public interface IClockSourceInfo
	{
		/// <summary>
		/// Name of clock source
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Index of clock source
		/// </summary>
		int Index { get; }

		/// <summary>
		/// Input channel associated to clock source (returns null if not associated to a channel)
		/// </summary>
		int AssociatedChannel { get; }
		
		/// <summary>
		/// Analyzer’s multi-channel group index number for channel group associated to clock source (returns null if not associated to a channel group). Value ranges from 1 to 16.
		/// </summary>
		int AssociatedGroup { get; }
	}
	/// <summary>
	/// Clock sync and properties settings
	/// </summary>
	public interface IClockSyncSettings
	{
		/// <summary>
		/// Clock Synchronization output rate type
		/// </summary>
		RefSyncOutputRate OutputRateType { get; set; }

		/// <summary>
		/// Custom clock sync output rate
		/// </summary>
		double CustomOutputRate { get; set; }
		
		/// <summary>
		/// Clock Synchronization output polarity option
		/// </summary>
		SyncOutPolarityMode SyncOutPolarity { get; set; }

		/// <summary>
		/// Contains setting for amplitude of the clock sync output signal
		/// </summary>
		IDoubleSetting SyncOutLevel { get; }
		
		/// <summary>
		/// Timebase reference to be used for clocking
		/// </summary>
		TimebaseReferenceType TimebaseReference { get; set; }

		/// <summary>
		/// Contains setting for allowable range for external reference rate
		/// </summary>
		IDoubleSetting ExternalReferenceRate { get; }

		/// <summary>
		/// DARS clock input termination option
		/// </summary>
		DarsInputTermination DarsTermination { get; set; }

		/// <summary>
		/// Jitter generator settings
		/// </summary>
		IJitterGeneratorSettings JitterGenerator { get; }
	}
	/// <summary>
	/// Common Mode Rejection Ratio Measurement - IEC Method
	/// </summary>
	public interface ICmrrIecMeasurement : IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Contains settings for the differential output of the audio analyzer
		/// </summary>
		ICmrrIecGenerator Generator { get; }
		
		/// <summary>
		/// Contains settings for the CMRR Pin 1 meter result 
		/// </summary>
		IMeterGraph Cmrr { get; }

		/// <summary>
		/// Contains settings for the CMRR Pin 2 meter result 
		/// </summary>
		IMeterGraph CmrrPin2 { get; }

		/// <summary>
		/// Contains settings for the CMRR Pin 3 meter result 
		/// </summary>
		IMeterGraph CmrrPin3 { get; }

		/// <summary>
		/// Contains common mode rejection settling parameters
		/// </summary>
		ICmrrSettlingParametersCollection Settling { get; }
	}
	/// <summary>
	/// Common Mode Rejection Ratio Measurement
	/// </summary>
	public interface ICmrrMeasurement : IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Contains settings for the differential output of the audio analyzer
		/// </summary>
		ICmrrGenerator Generator { get; }
		
		/// <summary>
		/// Contains settings for the CMRR meter result 
		/// </summary>
		IMeterGraph Cmrr { get; }
		
		/// <summary>
		/// Contains common mode rejection settling parameters
		/// </summary>
		ICmrrSettlingParametersCollection Settling { get; }
	}
	public interface ICmrrSettlingParametersCollection
	{
		/// <summary>
		/// Contains common mode rejection settling parameters for the signal
		/// </summary>
		ISettlingParameters Signal { get; }

		/// <summary>
		/// Contains common mode rejection settling parameters for the common mode
		/// </summary>
		ISettlingParameters CommonMode { get; }
	}
	/// <summary>
	/// Common settings used for adjusting the input sample rate for measurements involving digital input
	/// </summary>
	public interface ICommonDigitalInputSettings
	{
		/// <summary>
		/// Determines how the analyzer calculates the input sample rate for the digital input
		/// </summary>
		InputFrequencyScalingType ScaleFreqBy { get; set; }

		/// <summary>
		/// User defined input sample rate (in Hertz) for the digital input
		/// </summary>
		double FixedInputSampleRate { get; set; }
	}
	/// <summary>
	/// Settings for displaying a prompt when using Compare Encoded Bitstream Measurement
	/// </summary>
	public interface ICompareEncodeBitstreamPromptSettings
	{
		/// <summary>
		/// Text to display in the variables selection section of the prompt dialog
		/// </summary>
		string Text { get; set; }
		
		/// <summary>
		/// The RTF source to display in the variables selection section of the prompt dialog
		/// </summary>
		string RTF { get; set; }
		
		/// <summary>
		/// The image to display the dialog
		/// </summary>
		string ImageName { get; set; }
		
		/// <summary>
		/// Names of all images associated with measurement
		/// </summary>
		string[] ImageNames { get; }
		
		/// <summary>
		/// Associates an image (png, jpg, or bmp format) associated with the dialog
		/// </summary>
		/// <param name="fileName">Path to image</param>
		/// <param name="replaceIfExists">Replace existing image, if it exists</param>
		void LoadImage(string fileName, bool replaceIfExists);
		
		/// <summary>
		/// Clears the image associated with the dialog
		/// </summary>
		void ClearImage();
		
		/// <summary>
		/// Determines whether or not to display cancel button 
		/// </summary>
		bool ShowCancel { get; set; }

		/// <summary>
		/// Determines whether or not to play an alert sound when displaying the dialog
		/// </summary>
		bool PlayAlertSound { get; set; }

		/// <summary>
		/// Determines whether or not the dialog should automatically close after a specified timeout
		/// </summary>
		bool TimeoutEnabled { get; set; }

		/// <summary>
		/// Timeout period in seconds
		/// </summary>
		double TimeoutInSeconds { get; set; }
	}
	/// <summary>
	/// Compare Encoded Bitstream error thrown when a frame doesn't match the reference file
	/// </summary>
	public interface ICompareEncodedBitstreamError
	{
		/// <summary>
		/// Comparison frame index when the error occurred. Note: The default initial frame received from the DUT is always index 0.
		/// </summary>
		int ErrorFrame { get; }
		
		/// <summary>
		/// Word offset that produced the error
		/// </summary>
		int ErrorFrameWordOffset { get; }
		
		/// <summary>
		/// Comparison words and corresponding word offset that did not match the reference signal
		/// </summary>
		short[] ErrorData { get; }
		
		/// <summary>
		/// Referenced words and corresponding word offset that did not match the comparison signal
		/// </summary>
		short[] ReferenceData { get; }
		
		/// <summary>
		/// Error message associated with the word offset
		/// </summary>
		string ErrorMessage { get; }
	}
	public interface ICompareEncodedBitstreamErrorCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Return item at given index
		/// </summary>
		ICompareEncodedBitstreamError this[int index] { get; }
		
		/// <summary>
		/// Number of items in collection
		/// </summary>
		int Count { get; }
	}
	/// <summary>
	/// IEC Digital Encoded Bitstream Generator settings
	/// </summary>
	public interface ICompareEncodedBitstreamGenerator : IArbitraryGenerator, IGenerator, IWaveformGenerator
	{
		/// <summary>
		/// The total number of PCM encoded IEC frames contained in the waveform
		/// </summary>
		int TotalFrameCount { get; }

		/// <summary>
		/// The number of PCM encoded IEC frames contained in the waveform marked usable.
		/// This value is always less than or equal to the total frame count.
		/// The usable frames are always found in the center of the waveform and all filler frames are on each end.
		/// </summary>
		int UsableFrameCount { get; }
	}
	/// <summary>
	/// Compares Encoded Bitstream against reference file.
	/// 
	/// Note: The analyzer must be capable of measuring digital encoded bitstreams
	/// for the measurement to function.
	/// </summary>
	public interface ICompareEncodedBitstreamMeasurement : IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// The maximum number of invalid frames in the incoming signal before the measurement fails to synchronize
		/// </summary>
		int InitialSyncFrameLimit { get; set; }
		
		/// <summary>
		/// The maximum number of invalid frames in the incoming signal before the measurement fails to synchronize.
		/// This setting is computed automatically from initial sync frame limit setting.
		/// </summary>
		double InitialSyncLimitInSeconds { get; }

		/// <summary>
		/// The maximum number of sync frame failures allowed in the signal after audio analyzer is synchronized.
		/// Note: Prior to synchronization, any frame failure contributes to the number of failures 
		/// before the measurement fails to synchronize.
		/// </summary>
		int LossOfSyncFrameLimit { get; set; }

		/// <summary>
		/// The maximum number of sync frame failures allowed in the signal after audio analyzer is synchronized.
		/// This setting is computed automatically from beginning sync frame limit setting.
		/// </summary>
		double LossOfSyncLimitInSeconds { get; }

		/// <summary>
		/// The maximum amount of time to wait between data decoding errors
		/// </summary>
		int TimeoutSeconds { get; set; }

		/// <summary>
		/// The number of frames in the loaded reference file.
		/// If no reference file is loaded, this value will be 0.
		/// </summary>
		int ReferenceFrameCount { get; }

		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		ICompareEncodedBitstreamGenerator Generator { get; }

		/// <summary>
		/// Loads reference file for comparison
		/// </summary>
		/// <param name="fileName">The name of the file to load</param>
		/// <param name="replaceIfExists">Replace existing file properties, if it exists</param>
		void LoadReferenceFile(string fileName, bool replaceIfExists);

		/// <summary>
		/// Full path to currently loaded file
		/// </summary>
		string ReferenceFile { get; set; }

		/// <summary>
		/// Names of all reference files associated with measurement
		/// </summary>
		string[] ReferenceFileNames { get; }

		/// <summary>
		/// Determines whether or not to prompt the end user for changes prior to measurement run step
		/// </summary>
		bool ShowPrompt { get; set; }

		/// <summary>
		/// Prompt display settings. Used when ShowPrompt = true
		/// </summary>
		ICompareEncodeBitstreamPromptSettings PromptSettings { get; }

		/// <summary>
		/// Results of bitstream comparison.
		/// 
		/// The audio analyzer must have the Comparison (Xavi16MRef) language feature installed
		/// to access this property.
		/// </summary>
		ICompareEncodedBitstreamResult CompareBitstream { get; }
	}
	/// <summary>
	/// Contains Compare Encoded Bitstream test results
	/// </summary>
	public interface ICompareEncodedBitstreamResult : IGraph, ISequenceResultGraph, IDockableWindowBase
	{
		/// <summary>
		/// The number of PCM encoded IEC frames received from the DUT
		/// during measurement
		/// </summary>
		int ReceivedFrameCount { get; }
		
		/// <summary>
		/// Frame index of first IEC valid synchronization burst found
		/// </summary>
		int FirstSyncFrame { get; }

		/// <summary>
		/// Frame index of last IEC valid synchronization burst found
		/// </summary>
		int LastSyncFrame { get; }

		/// <summary>
		/// Result of bitstream comparsion.  True indicates comparison passed.
		/// </summary>
		bool Passed { get; }

		/// <summary>
		/// Returns the first error encountered while comparing.
		/// If no errors occurred, this method will return null
		/// </summary>
		ICompareEncodedBitstreamError Error { get; }
		
		/// <summary>
		/// Collection of invalid frames affecting comparison result
		/// </summary>
		ICompareEncodedBitstreamErrorCollection InvalidFrames { get; }
		
		/// <summary>
		/// Collection of skipped valid frames affecting comparison result
		/// </summary>
		ICompareEncodedBitstreamErrorCollection SkippedFrames { get; }
	}
	/// <summary>
	/// Used for CompareLevelAndDistortion test results (at DataSetType properties etc and dsXY index)
	/// </summary>
	public interface ICompareLevelAndDistortionDataElement
	{
		/// <summary>
		/// Channel specifying which curve (dataset) to retrieve
		/// </summary>
		InputChannelIndex Channel { get; set; }
		
		/// <summary>
		/// MeterDataSetType specifing the data used 
		/// </summary>
		MeterDataSetType DataSetType { get; set; }
		
		/// <summary>
		/// Source data set curve index used
		/// </summary>
		int SourceDataSet { get; set; }

		/// <summary>
		/// If DataSetType is dsTimeDomain, this value should be equal to dsTimeDomain.  If DataSetType is dsFrequencyDomain,
		/// this value should be equal to dsFrequencyDomain.  If DataSetType is dsXY, then this value should be the appropriate
		/// value that contains more descriptive information about the source data
		/// </summary>
		SourceDataType SourceDataSetType { get; set; }

		/// <summary>
		/// Harmonic index (fund, 2nd, 3rd etc) used if the curve is not a valid level trace type
		/// </summary>
		DistortionHarmonicIndex HarmonicIndex { get; set; }
	}
	/// <summary>
	/// Used to represent the properties of a trace produced by a compare level and
	/// distortion measurement.
	/// </summary>
	public interface ICompareLevelAndDistortionDataTrace : IDerivedDataTrace
	{
		/// <summary>
		/// Trace properties for the reference trace in the comparison
		/// </summary>
		ICompareLevelAndDistortionDataElement Reference { get; }

		/// <summary>
		/// Trace properties for the trace that is being compared against the reference trace
		/// </summary>
		ICompareLevelAndDistortionDataElement CompareTo { get; }
	}
	/// <summary>
	/// A collection of ICompareLevelAndDistortionDataTrace objects.
	/// </summary>
	public interface ICompareLevelAndDistortionDataTraceCollection : IDerivedDataTraceCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// Return item at given index
		/// </summary>
		ICompareLevelAndDistortionDataTrace this[int index] { get; }

		/// <summary>
		/// Adds a new trace to the trace collection.
		/// </summary>
		new ICompareLevelAndDistortionDataTrace Add();
	}
	/// <summary>
	/// Used to compare level and distortion data against the level and distortion data
	/// produced by another test.  This measurement is useful for automatically failing
	/// audio products if distortion data increases above a certan threshold
	/// </summary>
	public interface ICompareLevelAndDistortionResult : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
	{
		/// <summary>
		/// Traces that were created
		/// </summary>
		ICompareLevelAndDistortionDataTraceCollection Traces { get; }
	}
	/// <summary>
	/// Test result used for comparisons on MeterGraph data (level and distortion)
	/// </summary>
	public interface ICompareMeterResult : IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase, IDerivedResult
	{
		/// <summary>
		/// Type of reference value
		/// </summary>
		CompareMeterReference ReferenceType { get; set; }

		/// <summary>
		/// Levels, gain, level error etc.  Source data depends on the ReferenceType
		/// property.
		/// </summary>
		IDoubleSetting ComparisonValue { get; }
	}
	/// <summary>
	/// Used for CompareXY results (at DataSetType properties etc and dsXY index)
	/// </summary>
	public interface ICompareXYDataElement
	{
		/// <summary>
		/// Channel specifying which curve (dataset) to retrieve
		/// </summary>
		InputChannelIndex Channel { get; set; }
		
		/// <summary>
		/// MeterDataSetType specifing the data used 
		/// </summary>
		MeterDataSetType DataSetType { get; set; }
		
		/// <summary>
		/// Source data set curve index used
		/// </summary>
		int SourceDataSet { get; set; }

		/// <summary>
		/// If DataSetType is dsTimeDomain, this value should be equal to dsTimeDomain.  If DataSetType is dsFrequencyDomain,
		/// this value should be equal to dsFrequencyDomain.  If DataSetType is dsXY, then this value should be the appropriate
		/// value that contains more descriptive information about the source data
		/// </summary>
		SourceDataType SourceDataSetType { get; set; }
	}
	/// <summary>
	/// Used to represent the properties of a trace produced by a compare XY
	/// measurement.
	/// </summary>
	public interface ICompareXYDataTrace : IDerivedDataTrace
	{
		/// <summary>
		/// Trace properties for the reference trace in the comparison
		/// </summary>
		ICompareXYDataElement Reference { get; }

		/// <summary>
		/// Trace properties for the trace that is being compared against the reference trace
		/// </summary>
		ICompareXYDataElement CompareTo { get; }
	}
	/// <summary>
	/// A collection of ICompareXYDataTrace objects.
	/// </summary>
	public interface ICompareXYDataTraceCollection : IDerivedDataTraceCollection, System.Collections.IEnumerable
	{
		/// <summary>
		/// Return item at given index
		/// </summary>
		ICompareXYDataTrace this[int index] { get; }

		/// <summary>
		/// Adds a new trace to the trace collection.
		/// </summary>
		new ICompareXYDataTrace Add();
	}
	/// <summary>
	/// Used to compare XY data against the XY data produced by another test.  This
	/// measurement is useful for automatically failing audio products if XY responses
	/// change above a certain threshold
	/// </summary>
	public interface ICompareXYResult : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
	{
		/// <summary>
		/// Traces that were created
		/// </summary>
		ICompareXYDataTraceCollection Traces { get; }
	}
	public interface IConnectBluetoothDeviceSettings
	{
		/// <summary>
		/// Amount of time (in seconds) to search for Bluetooth devices
		/// </summary>
		int ScanDuration { get; set; }
		
		/// <summary>
		/// Indicates whether the engine should append all devices found in the most recent discovery process to the list of previously discovered devices, or only those found in the most recent discovery
		/// </summary>
		bool FindAllDevicesInInquiry { get; set; }
		
		/// <summary>
		/// The maximum number of devices to find in the discovery period.
		/// Use 0 to instruct the analyzer to find as many devices as possible within the specified length of time.
		///  Note this value is only used when FindAllDevicesInInquiry is true
		/// </summary>
		int MaxDevicesInInquiry { get; set; }
		
		/// <summary>
		/// If set to a non-empty value, the analyzer will only search for Bluetooth devices that match the given class. 
		/// The class is specified as a hexadecimal number in string format
		/// </summary>
		string InquiryDeviceClass { get; set; }
		
		/// <summary>
		/// Type of connection to use for connecting to a Bluetooth device
		/// </summary>
		BluetoothDeviceAutoConnectType ConnectType { get; set; }

		/// <summary>
		/// Determines if the analyzer selects the first device in the list of scanned devices
		/// </summary>
		bool SelectFirstDevice { get; set; }
		
		/// <summary>
		/// The 12-digit hexadecimal partial address of the Bluetooth device to search for.
		/// For example, if you specify the address 001800 all the devices whose addresses 
		/// end with the string '001800' will be returned by the analyzer.
		/// Overrides SpecificAddress, if it is set
		/// </summary>
		string PartialAddress { get; set; }
			
		/// <summary>
		/// The 12-digit hexadecimal address of a specific Bluetooth device to connect to.
		/// For example, a specific address might appear as: 001806000F04
		/// </summary>
		string SpecificAddress { get; set; }
		
		/// <summary>
		/// The name of the analyzer variable that will contain the address of the scanned
		/// Bluetooth device
		/// </summary>
		string DeviceAddressVariable { get; set; }
		
		/// <summary>
		/// Determines if an analyzer will require a PIN number to access a Bluetooth device
		/// </summary>
		bool PinRequired { get; set; }

		/// <summary>
		/// The PIN number that is required to access a Bluetooth device.  Note: this field
		/// is used if PinRequired = True
		/// </summary>
		string Pin { get; set; }
		
		/// <summary>
		/// Determines if a device will be paired prior to connecting
		/// </summary>
		bool ForcePairing { get; set; }

		/// <summary>
		/// Indicates which A2DP or HSP/HFP profile to use when connecting a to device
		/// </summary>
		BluetoothConnectProfile Profile { get; set; }

		/// <summary>
		/// Type of sample rate to use for transport codec
		/// </summary>
		[System.Obsolete("This property is obsolete. Use CodecSettings.Sbc or CodecSettings.Aptx instead.", false)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.5")]
		BluetoothA2dpSampleRate A2dpSampleRate { get; set; }
		
		/// <summary>
		/// Type of channel mode to use with a transport codec
		/// </summary>
		[System.Obsolete("This property is obsolete. Use CodecSettings.Sbc instead.", false)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.5")]
		BluetoothSbcChannelMode SbcChannelMode { get; set; }
		
		/// <summary>
		/// The codec to use when establishing a connection to a Bluetooth device that is using the Advanced Audio Distribution Profile (A2DP)
		/// </summary>
		[System.Obsolete("This property is obsolete. Use CodecSettings instead.", false)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.5")]
		BluetoothA2dpCodec A2dpCodec { get; set; }

		/// <summary>
		/// Contains settings for various A2DP codecs
		/// </summary>
		IBluetoothCodecSettings CodecSettings { get; }
	}
	public interface IConnectBluetoothDeviceStep : ISequenceStep, IConnectBluetoothDeviceSettings
	{
		/// <summary>
		/// Determines if this step is enabled (true) or not (false)
		/// </summary>
		bool Enabled { get; set; }
	}
	[GeneratedCode("APICodeGenerator", "1.0.0.0")]
	public interface IConnectBluetoothDeviceStepCollection : System.Collections.IEnumerable
	{
		/// <summary>
		/// Number of items in collection
		/// </summary>
		int Count { get; }

		/// <summary>
		/// Return item at given index
		/// </summary>
		IConnectBluetoothDeviceStep this[int index] { get; }
		
		/// <summary>
		/// Adds an item to the end of the collection
		/// </summary>
		IConnectBluetoothDeviceStep Add();
	}
	public interface IConstantValues
	{
		/// <summary>
		/// If true, the analyzer will merge settings channel 1 and channel 2 producing
		/// balanced output for mono audio
		/// </summary>
		bool TrackFirstChannel { get; set; }

		/// <summary>
		/// Returns the number of current sample rate channels, not physical channels,
		/// representing DigitalPcmGenerator class output as 1 to 8
		/// </summary>
		int Count { get; }
	
		/// <summary>
		/// Sets the current digital output value for the specified channel. Value depends
		/// on sample bit resolution (16-bit = 65535, 20-bit = 1048575, 24bit = 16777215). 
		/// Value will be clamped to this maximum value
		/// </summary>
		/// <param name="ch">Current sample rate channel (not physical channel)</param>
		/// <param name="constantValue">dBFS value to output for channel ch</param>
		void SetValue(OutputChannelIndex ch, int constantValue);
		
		/// <summary>
		/// Gets the current digital output level in dBFS for the specified
		/// current sample rate channel. Value depends
		/// on sample bit resolution (16-bit = 65535, 20-bit = 1048575, 24bit = 16777215). 
		/// Value will be clamped to this maximum value
		/// </summary>
		/// <param name="ch">Current sample rate channel (not physical channel)</param>
		/// <returns>dBFS value</returns>
		int GetValue(OutputChannelIndex ch);
	}
	public interface IConsumerStatusBitsSettings
	{
		/// <summary>
		/// Type of digital audio reference signal
		/// </summary>
		StatusBitsAudioMode AudioMode { get; set; }

		/// <summary>
		/// Copyright status flag indicating whether the AES-3 signal is copyrighted or not
		/// </summary>
		StatusBitsCopyright Copyright { get; set; }
		
		/// <summary>
		/// Pre-emphasis status flag for a Consumer Audio-encoded reference signal
		/// </summary>
		StatusBitsEmphasisConsumerAudio Emphasis { get; set; }
		
		/// <summary>
		/// Emphasis control bits status flag for a Consumer Non-Audio-encoded reference signal
		/// </summary>
		StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio { get; set; }
		
		/// <summary>
		/// Digital audio reference signal channel status bits mode status flag
		/// </summary>
		StatusBitsChannelStatusMode ChannelStatusMode { get; set; }
		
		/// <summary>
		/// Category code status flag indicates a class of the D/A conversion signal
		/// </summary>
		StatusBitsCategoryCode CategoryCode { get; set; }
		
		/// <summary>
		/// Source number status flag indicating a 4-bit number assigned to the AES-3 source of the channel status data block.
		/// This status flag is combined with the category code. The combination of these two items constitutes a increased
		/// header together with any additional bits as needed
		/// </summary>
		StatusBitsSourceNumber SourceNumber { get; set; }
		
		/// <summary>
		/// Channel number status flag indicating a 4-bit number assigned distinguishing the left and right channels of a specific
		/// source or function in a multi-channel application
		/// </summary>
		StatusBitsChannelNumber ChannelNumber { get; set; }
		
		/// <summary>
		/// Transmitted sampling frequency status flag indicating the consumer audio-encoded reference signal’s intended sampling frequency
		/// </summary>
		StatusBitsSamplingFrequencyConsumer SamplingFrequency { get; set; }
		
		/// <summary>
		/// Clock accuracy status flag indicating the consumer audio-encoded reference signal’s clock accuracy of the intended sampling frequency
		/// </summary>
		StatusBitsClockAccuracy ClockAccuracy { get; set; }
		
		/// <summary>
		/// Audio sample word length status flag indicating the maximum number of bits in the audio sample word for performance reasons
		/// </summary>
		StatusBitsWordLength WordLength { get; set; }
		
		/// <summary>
		/// Audio sample word length status flag indicating whether the maximum audio sample word length is 20-bits or not
		/// </summary>
		StatusBitsWordLength20Bits SampleWordLength20Bits { get; set; }
		
		/// <summary>
		/// Audio sample word length status flag indicating whether the maximum audio sample word length is 24-bits or not
		/// </summary>
		StatusBitsWordLength24Bits SampleWordLength24Bits { get; set; }
		
		/// <summary>
		/// Original sampling frequency status flag indicating the consumer audio-encoded reference signal’s original sampling frequency
		/// </summary>
		StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency { get; set; }

		/// <summary>
		/// CGMS-A status flag indicating whether Copy Generation Management System (CGMS) or Cryptographic Serial Number Copy Management
		/// (CSN-CMS) are enabled or not
		/// </summary>
		StatusBitsCgmsA CgmsA { get; set; }
	}
	public interface IConsumerStatusBitsValues
	{
		/// <summary>
		/// Type of digital audio reference signal
		/// </summary>
		StatusBitsAudioMode AudioMode { get; }

		/// <summary>
		/// Copyright status flag indicating whether the AES-3 signal is copyrighted or not
		/// </summary>
		StatusBitsCopyright Copyright { get; }

		/// <summary>
		/// Pre-emphasis status flag for a Consumer Audio-encoded reference signal
		/// </summary>
		StatusBitsEmphasisConsumerAudio Emphasis { get; }

		/// <summary>
		/// Emphasis control bits status flag for a Consumer Non-Audio-encoded reference signal
		/// </summary>
		StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio { get; }

		/// <summary>
		/// Digital audio reference signal channel status bits mode status flag
		/// </summary>
		StatusBitsChannelStatusMode ChannelStatusMode { get; }

		/// <summary>
		/// Category code status flag indicates a class of the D/A conversion signal
		/// </summary>
		StatusBitsCategoryCode CategoryCode { get; }

		/// <summary>
		/// Source number status flag indicating a 4-bit number assigned to the AES-3 source of the channel status data block.
		/// This status flag is combined with the category code. The combination of these two items constitutes a increased
		/// header together with any additional bits as needed
		/// </summary>
		StatusBitsSourceNumber SourceNumber { get; }

		/// <summary>
		/// Channel number status flag indicating a 4-bit number assigned distinguishing the left and right channels of a specific
		/// source or function in a multi-channel application
		/// </summary>
		StatusBitsChannelNumber ChannelNumber { get; }

		/// <summary>
		/// Transmitted sampling frequency status flag indicating the consumer audio-encoded reference signal’s intended sampling frequency
		/// </summary>
		StatusBitsSamplingFrequencyConsumer SamplingFrequency { get; }

		/// <summary>
		/// Clock accuracy status flag indicating the consumer audio-encoded reference signal’s clock accuracy of the intended sampling frequency
		/// </summary>
		StatusBitsClockAccuracy ClockAccuracy { get; }

		/// <summary>
		/// Audio sample word length status flag indicating the maximum number of bits in the audio sample word for performance reasons
		/// </summary>
		StatusBitsWordLength WordLength { get; }

		/// <summary>
		/// Audio sample word length status flag indicating whether the maximum audio sample word length is 20-bits or not
		/// </summary>
		StatusBitsWordLength20Bits SampleWordLength20Bits { get; }

		/// <summary>
		/// Audio sample word length status flag indicating whether the maximum audio sample word length is 24-bits or not
		/// </summary>
		StatusBitsWordLength24Bits SampleWordLength24Bits { get; }

		/// <summary>
		/// Original sampling frequency status flag indicating the consumer audio-encoded reference signal’s original sampling frequency
		/// </summary>
		StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency { get; }

		/// <summary>
		/// CGMS-A status flag indicating whether Copy Generation Management System (CGMS) or Cryptographic Serial Number Copy Management
		/// (CSN-CMS) are enabled or not
		/// </summary>
		StatusBitsCgmsA CgmsA { get; }
	}
	/// <summary>
	/// Interface to configure Continuous Sweep Measurement settings and values.
	/// </summary>
	public interface IContinuousSweep : IContinuousSweepSettingsWithCrosstalk, IContinuousSweepSettingsWithAdditionalAcqTimeBase, IFastFrequencyThdNSettings, IFastFrequencyResponseSettings, IContinuousSweepResults, IContinuousSweepMeasurementSettings, IBenchModeMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Method to perform generate operation on device.
		/// </summary>
		void Generate();
		/// <summary>
		/// Contains settings for the Generator Equalization feature
		/// </summary>
		IGenEqSettings EQSettings { get; }

		INestedSweepSettings NestedSweep { get; }

		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		[System.Obsolete("Generator is obsolete, use GeneratorWithPilot instead", false)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.6")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		IContinuousSweepGenerator Generator { get; }
		IContinuousSweepPilotGenerator GeneratorWithPilot { get; }
	}
	/// <summary>
	/// Interface to configure Continuous Sweep Generator settings and values.
	/// </summary>
	public interface IContinuousSweepGenerator : IContinuousSweepMeasurementSettings, IGenerator
	{
		/// <summary>
		/// Contains settings for the Generator Equalization feature
		/// </summary>
		IGenEqSettings EQSettings { get; }
	}
	/// <summary>
	/// Interface to configure Continuous Sweep Measurement settings and values.
	/// </summary>
	public interface IContinuousSweepMeasurement : IContinuousSweepSettingsWithCrosstalk, IContinuousSweepSettingsWithAdditionalAcqTimeBase, IFastFrequencyThdNSettings, IFastFrequencyResponseSettings, IContinuousSweepResults, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{
		/// <summary>
		/// Method to perform generate operation on device.
		/// </summary>
		void Generate();

		/// <summary>
		/// Method to perform analyze operation on device.
		/// </summary>
		void Analyze();

		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		INestedSweepSettings NestedSweep { get; }

		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		[System.Obsolete("Generator is obsolete, use GeneratorWithPilot instead", false)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.6")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		IContinuousSweepGenerator Generator { get; }
		IContinuousSweepPilotGenerator GeneratorWithPilot {get;}
	}
	/// <summary>
	/// Common settings used with all continuous sweep measurements
	/// </summary>
	public interface IContinuousSweepMeasurementBase : IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		IContinuousSweepGenerator Generator { get; }
	}
	/// <summary>
	/// Common settings used with continuous sweep measurement and continuous sweep generator
	/// </summary>
	public interface IContinuousSweepMeasurementSettings
	{
		/// <summary>
		/// Start frequency of sweep
		/// </summary>
		IDoubleSetting StartFrequency { get; }
			
		/// <summary>
		/// Stop frequency of sweep
		/// </summary>
		IDoubleSetting StopFrequency { get; }
			
		/// <summary>
		/// Time duration of the sweep
		/// </summary>
		IDoubleSetting Duration { get; }
			
		/// <summary>
		/// Amount of time to allow generator to settle before making measurement
		/// </summary>
		IDoubleSetting PreMeasurementDelay { get; }
	}
	/// <summary>
	/// Common settings used with all continuous sweep measurements
	/// </summary>
	public interface IContinuousSweepMeasurementWithAdditionalAcqTimeBase : IContinuousSweepMeasurementBase, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Amount of time added to the duration of recording each frequency sweep data point, where the duration is defined as the length of time that 
		/// stimulus signal is played.
		/// </summary>
		IDoubleSetting AdditionalAcquisitionTime { get; }
	}
	/// <summary>
	/// Contains continuous sweeping function generator settings and associated object
	/// </summary>
	public interface IContinuousSweepPilotGenerator
	{
		/// <summary>
		/// Number of iterations of the sweep waveform
		/// </summary>
		int Iterations { get; set; }

		/// <summary>
		/// Settings for saving the generator's waveform
		/// </summary>
		ISaveGeneratorFileSettings SaveWaveformFileSettings { get; }

		/// <summary>
		/// Saves the generator’s waveform to a file
		/// </summary>
		void SaveWaveform();

		/// <summary>
		/// Saves the generator’s waveform to a file, with a few settings
		/// </summary>
		void SaveWaveform(string folder, string filename, FileAudioType audioType, WavExportBitDepth bitdepth, bool replaceexisting);

		/// <summary>
		/// Contains settings for the Generator Equalization feature
		/// </summary>
		IGenEqSettings EQSettings { get; }

		/// <summary>
		/// Contains settings for the sequence durations of the generator
		/// </summary>
		IDurations Durations { get; }

		/// <summary>
		/// Contains settings for the frequency sequences of the generator 
		/// </summary>
		IFrequencies Frequencies { get; }

		/// <summary>
		/// Contains settings for the level sequences of the generator 
		/// </summary>
		ILevels Levels { get; }

		/// <summary>
		/// Contains settings for the waveform of the audio analyzer output
		/// </summary>
		IAudioFileSettings AudioFileSettings { get; }

		void SetChannelEnabled(OutputChannelIndex ch, bool enabled);
		void SetChannelEnabled(int ch, bool enabled);
		bool GetChannelEnabled(OutputChannelIndex ch);
		bool GetChannelEnabled(int ch);
	}
	public interface IContinuousSweepResults
	{
		/// <summary>
		/// Contains results from the level measurement task
		/// </summary>
		IXYGraph Level { get; }

		/// <summary>
		/// Contains results from the gain measurement task
		/// </summary>
		IXYGraph Gain { get; }

		/// <summary>
		/// Contains impulse response results
		/// </summary>
		IImpulseResponseGraph ImpulseResponse { get; }

		/// <summary>
		/// Contains results from the group delay measurement task
		/// </summary>
		IXYGraph GroupDelay { get; }

		/// <summary>
		/// Contains results from the total harmonic distortion level measurement task
		/// </summary>
		IXYGraph ThdLevel { get; }

		/// <summary>
		/// Contains results from the total harmonic distortion ratio measurement task
		/// </summary>
		INormalizedDistortionRatioXYGraph ThdRatio { get; }

		/// <summary>
		/// Contains results from the harmonic distortion levels measurement task
		/// </summary>
		IHarmonicXYGraph DistortionProductLevel { get; }

		/// <summary>
		/// Contains results from the total harmonic distortion ratio measurement task
		/// </summary>
		INormalizedHarmonicRatioXYGraph DistortionProductRatio { get; }

		/// <summary>
		/// Contains results from the one channel undriven crosstalk measurement task
		/// </summary>
		IXYGraph CrosstalkOneChannelUndriven { get; }

		/// <summary>
		/// Contains results from the one channel driven crosstalk measurement task
		/// </summary>
		IXYGraph CrosstalkOneChannelDriven { get; }

		/// <summary>
		/// Contains results from the phase measurement task
		/// </summary>
		IPhaseXYGraph Phase { get; }

		/// <summary>
		/// Contains the results of the acquired waveform frequency sweep for the currently selected Input Channel
		/// </summary>
		IAcquiredWaveformGraph AcquiredWaveform { get; }
				
		/// <summary>
		/// Contains results from the relative level measurement task
		/// </summary>
		IRelativeLevelXYGraph RelativeLevel { get; }

		/// <summary>
		/// Contains results from the deviation measurement task
		/// </summary>
		IDeviationMeterGraph Deviation { get; }

		/// <summary>
		/// Contains the results of the acquired crosstalk waveform frequency sweep where the non-driven channel is set as
		/// the current Input Channel. Specifically, if the driven channel is channel A, then the crosstalk waveform is acquired for the
		/// non-driven channel, which is channel B and channel B is selected as the Input Channel.
		/// </summary>
		ITimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven { get; }

		/// <summary>
		/// Contains the results of the acquired crosstalk waveform frequency sweep for the channel that isn't currently selected.
		/// Specifically, if the current Input Channel is channel A, this graph will contain channel B's acquired waveform.
		/// </summary>
		ITimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven { get; }

		/// <summary>
		/// Contains results from the frequency shift measurement task
		/// </summary>
		IMeterGraph FrequencyShift { get; }

		/// <summary>
		/// Contains the reference waveform results from all sweep measurements.
		/// </summary>
		IXYGraph ReferenceWaveform { get; }

		/// <summary>
		/// Contains the cross correlation waveform results from all sweep measurements.
		/// </summary>
		IXYGraph CrossCorrelation { get; }

		/// <summary>
		/// Contains results from the total harmonic distortion plus noise level measurement task
		/// </summary>
		IXYGraph ThdNLevel { get; }

		/// <summary>
		/// Contains results from the total harmonic distortion plus noise ratio measurement task
		/// </summary>
		IThdNRatioXyGraph ThdNRatio { get; }
	}
	/// <summary>
	/// Contains common settings for sweeping measurements
	/// </summary>
	public interface IContinuousSweepSettingsWithAdditionalAcqTimeBase
	{
		/// <summary>
		/// Amount of time added to the duration of recording each frequency sweep data point, where the duration is defined as the length of time that 
		/// stimulus signal is played.
		/// </summary>
		IDoubleSetting AdditionalAcquisitionTime { get; }

		/// <summary>
		/// Contains trigger settings
		/// </summary>
		ITriggerSettings TriggerSettings { get; }

		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		IContinuousSweepGenerator Generator { get; }

		/// <summary>
		/// When enabled, frequency corrections are not be made due to 
		/// the timebase difference between the generator and the analyzer.  This option is 
		/// useful to reduce the measurement's time when the generated waveform’s frequency 
		/// is known to be accurate; the method used to create the generator’s waveform 
		/// is typically used when this option is enabled
		/// </summary>
		bool OpenLoop { get; set; }
		
		/// <summary>
		/// When enabled, frequency measurements are resolution corrected to compensate for 
		/// sampling errors between the generator and the analyzer. Normally, this setting should be left enabled.
		/// </summary>
		bool FrequencyCorrectionEnabled { get; set; }

		/// <summary>
		/// Determines if warning information was generated during the last measurement run.
		/// </summary>
		bool HasWarnings { get; }

		/// <summary>
		/// Holds warnings encountered during last measurement run.  This string can contain multiple lines of text.
		/// </summary>
		string Warnings { get; }
	}
	/// <summary>
	/// Contains common settings associated with configuration and
	/// results for sweeping measurements.  Each continuous sweeping
	/// measurement (gain, thd, thdn, etc) provides the same interface.
	/// </summary>
	public interface IContinuousSweepSettingsWithCrosstalk : IContinuousSweepSettingsWithAdditionalAcqTimeBase, IFastFrequencyThdNSettings, IFastFrequencyResponseSettings
	{
		/// <summary>
		/// Type of crosstalk measurement to use
		/// </summary>
		ChirpCrosstalkType CrosstalkType { get; set; }
	
		/// <summary>
		/// Contains settings for channel delay used when crosstalk measurements are enabled.
		/// </summary>
		IDoubleSetting ChannelDelay { get; }
	}
	/// <summary>
	/// Crosstalk Measurement - Custom Method
	/// </summary>
	public interface ICrosstalkCustomMeasurement : IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Contains settings for the differential output of the audio analyzer
		/// </summary>
		ICrosstalkCustomGenerator Generator { get; }
		
		/// <summary>
		/// Contains settings for the crosstalk meter result 
		/// </summary>
		IMeterGraph Crosstalk { get; }

		/// <summary>
		/// Contains crosstalk settling parameters
		/// </summary>
		ICrosstalkCustomSettlingParametersCollection Settling { get; }
	}
	/// <summary>
	/// Settings for crosstalk settling parameters
	/// </summary>
	public interface ICrosstalkCustomSettlingParametersCollection
	{
		/// <summary>
		/// Contains crosstalk settling parameters
		/// </summary>
		ISettlingParameters Crosstalk { get; }
	}
	/// <summary>
	/// Contains interface for CrosstalkCustom measurement
	/// </summary>
	public interface ICrosstalkFrequencySweepCustomMeasurement : ISteppedSweepMeasurement, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		ICrosstalkFrequencySweepGenerator Generator { get; }
			
		/// <summary>
		/// Results graph
		/// </summary>
		IXYGraph Crosstalk { get; }
			
		ICrosstalkFrequencySweepSettlingParametersCollection Settling { get; }
	}
	/// <summary>
	/// Contains interface for CrosstalkCustom Generator
	/// </summary>
	public interface ICrosstalkFrequencySweepGenerator : IGenerator
	{
		/// <summary>
		/// Contains settings for the Start Frequency used in a frequency sweep.
		/// </summary>
		IDoubleSetting StartFrequency { get; }

		/// <summary>
		/// Contains settings for the Stop Frequency used in a frequency sweep.
		/// </summary>
		IDoubleSetting StopFrequency { get; }

		/// <summary>
		/// Contains settings for all other parameters used in a frequency sweep.
		/// </summary>
		IFrequencySweepParameters SweepParameters { get; }

		/// <summary>
		/// Defines the type of generator algorithm to be used when frequency sweeping in AnalogOut mode.
		/// </summary>
		AnalogSineGeneratorMode AnalogSineMode { get; set; }
		
		/// <summary>
		/// When enabled, the hardware will make a slight adjustment to the generator's rate so its exact frequency period matches the analyzer's sample rate
		/// </summary>
		bool PrecisionTune { get; set; }
	}
	/// <summary>
	/// Crosstalk Measurement - Frequency Sweep with One Channel Driven
	/// </summary>
	public interface ICrosstalkFrequencySweepOneChannelDrivenMeasurement : ISteppedSweepMeasurement, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		ICrosstalkFrequencySweepGenerator Generator { get; }
			
		/// <summary>
		/// Results graph
		/// </summary>
		ICrosstalkXYGraph Crosstalk { get; }
			
		ICrosstalkFrequencySweepSettlingParametersCollection Settling { get; }
	}
	/// <summary>
	/// Crosstalk Measurement - Frequency Sweep with One Channel Undriven
	/// </summary>
	public interface ICrosstalkFrequencySweepOneChannelUndrivenMeasurement : ISteppedSweepMeasurement, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		ICrosstalkFrequencySweepGenerator Generator { get; }
			
		/// <summary>
		/// Results graph
		/// </summary>
		IXYGraph Crosstalk { get; }
			
		ICrosstalkFrequencySweepSettlingParametersCollection Settling { get; }
	}
	/// <summary>
	/// Contains interface for CrosstalkFrequencySweep measurement
	/// </summary>
	public interface ICrosstalkFrequencySweepSettlingParametersCollection
	{
		ISettlingParameters CrosstalkSettlingParams { get; }
	}
	/// <summary>
	/// Crosstalk Measurement: One Channel Driven
	/// </summary>
	public interface ICrosstalkOneChannelDrivenMeasurement : IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Contains settings for the one channel driven crosstalk’s output
		/// </summary>
		ICrosstalkOneChannelDrivenGenerator Generator { get; }

		/// <summary>
		/// Channel that is used as the main source channel in a one to one channel test configuration
		/// </summary>
		OutputChannelIndex OneToOneSourceChannel { get; set; }

		/// <summary>
		/// Contains one channel driven crosstalk test results
		/// </summary>
		IMeterGraph Crosstalk { get; }
		
		/// <summary>
		/// Contains the crosstalk 1 Channel settling parameters
		/// </summary>
		ICrosstalkOneChannelDrivenSettlingParametersCollection Settling { get; }
	}
	public interface ICrosstalkOneChannelDrivenSettlingParametersCollection
	{
		/// <summary>
		/// Contains the crosstalk settling parameters
		/// </summary>
		ISettlingParameters Crosstalk { get; }
	}
	/// <summary>
	/// Crosstalk Measurement: One Channel Undriven
	/// </summary>
	public interface ICrosstalkOneChannelUndrivenMeasurement : IBatchMeasurement, IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Contains settings for the one channel undriven crosstalk’s output
		/// </summary>
		ICrosstalkOneChannelUndrivenGenerator Generator { get; }
			
		/// <summary>
		/// Contains the crosstalk 1 Channel test results
		/// </summary>
		IMeterGraph Crosstalk { get; }

		/// <summary>
		/// Contains the crosstalk 1 Channel settling parameters
		/// </summary>
		ICrosstalkOneChannelUndrivenSettlingParametersCollection Settling { get; }
	}
	/// <summary>
	/// Contains crosstalk one channel undriven settling parameters
	/// </summary>
	public interface ICrosstalkOneChannelUndrivenSettlingParametersCollection
	{
		/// <summary>
		/// Contains the crosstalk settling parameters
		/// </summary>
		ISettlingParameters Crosstalk { get; }
	}
	/// <summary>
	/// Graph containing crosstalk results for a particular source channel
	/// </summary>
	public interface ICrosstalkXYGraph : IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport
	{
		/// <summary>
		/// Returns the source channel used to produce the crosstalk result
		/// </summary>
		OutputChannelIndex SourceChannel { get; set; }
	}
	public interface ICurrentOutputReferences
	{
		/// <summary>
		/// Contains the reference decibel level (dBr) generator settings
		/// </summary>
		IDoubleSetting dBrG { get; }
	}
	/// <summary>
	/// Settings for a cursor object
	/// </summary>
	public interface ICursor
	{
		/// <summary>
		/// Cursor label
		/// </summary>
		string Label { get; set; }

		/// <summary>
		/// Cursor label state
		/// </summary>
		bool ShowLabel { get; set; }
		
		/// <summary>
		/// Cursor visibility state
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// Attaches cursor to MeterGraph measurement results
		/// </summary>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="axis"> Vertical axis on the graph the cursor is attached to. Valid graphs have a left axis and a right axis.</param>
		void Attach(int channel, VerticalAxis axis = VerticalAxis.Left);

		/// <summary>
		/// Attaches cursor to MeterGraph measurement results
		/// </summary>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="axis"> Vertical axis on the graph the cursor is attached to. Valid graphs have a left axis and a right axis.</param>
		void Attach(InputChannelIndex channel, VerticalAxis axis = VerticalAxis.Left);

		/// <summary>
		/// Attaches cursor to DerivedQuery measurement results
		/// </summary>
		/// <param name="dataType"> The SourceDataType enum of the DerivedXYResult.Traces object.</param>
		/// <param name="dataIndex"> Index of the value in the DataSetType enum.</param>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="axis"> Vertical axis on the graph the cursor is attached to. Valid graphs have a left axis and a right axis.</param>
		void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis = VerticalAxis.Left);

		/// <summary>
		/// Attaches cursor to DerivedQuery measurement results
		/// </summary>
		/// <param name="dataType"> The SourceDataType enum of the DerivedXYResult.Traces object.</param>
		/// <param name="dataIndex"> Index of the value in the DataSetType enum.</param>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="axis"> Vertical axis on the graph the cursor is attached to. Valid graphs have a left axis and a right axis.</param>
		void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis = VerticalAxis.Left);

		/// <summary>
		/// Detaches cursor from graph
		/// </summary>
		void Detach();
		
		/// <summary>
		/// Returns the cursor's current X value
		/// </summary>
		double XValue { get; set; }

		/// <summary>
		/// Returns the cursor's current Y value
		/// </summary>
		double YValue { get; set; }
		
		/// <summary>
		/// Moves the cursor to the center position of its horizontal scroll region without modifying the X axis units.
		/// </summary>
		void Center();

		/// <summary>
		/// Cursor line drawing style.
		/// </summary>
		System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
		
		/// <summary>
		/// Cursor line width.
		/// </summary>
		int LineWidth { get; set; }
		
		/// <summary>
		/// Cursor color.
		/// </summary>
		System.Drawing.Color Color { get; set; }
		
		/// <summary>
		/// Cursor drawing shape.
		/// </summary>
		CursorShape Shape { get; set; }
		
		/// <summary>
		/// Cursor selected state
		/// </summary>
		bool Selected { get; set; }
		
		/// <summary>
		/// Initial horizontal position of this Cursor when in Graticule.
		/// </summary>
		Graticule HorizontalGraticule { get; set; }

		/// <summary>
		/// Initial vertical position of this Cursor when in Graticule.
		/// </summary>
		Graticule VerticalGraticule { get; set; }
	}
	/// <summary>
	/// Settings for attaching a cursor to a harmonic trace
	/// </summary>
	public interface ICursorHarmonic : ICursor
	{
		/// <summary>
		/// Harmonic trace information attached to trace
		/// </summary>
		IHarmonicTraceInfo AttachedTrace { get; }
		
		/// <summary>
		/// Attaches cursor to DerivedQuery measurement results
		/// </summary>
		/// <param name="dataType"> The SourceDataType enum of the DerivedXYResult.Traces object.</param>
		/// <param name="dataIndex"> Index of the value in the DataSetType enum.</param>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="harmonicIndex"> Zero based harmonic number to retrieve</param>
		void AttachHarmonic(SourceDataType dataType, int dataIndex, int channel, int harmonicIndex);

		/// <summary>
		/// Attaches cursor to DerivedQuery measurement results
		/// </summary>
		/// <param name="dataType"> The SourceDataType enum of the DerivedXYResult.Traces object.</param>
		/// <param name="dataIndex"> Index of the value in the DataSetType enum.</param>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="harmonicIndex"> Harmonic number to retrieve</param>
		void AttachHarmonic(SourceDataType dataType, int dataIndex, InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

		/// <summary>
		/// Attaches cursor to Level and Distortion measurement results
		/// </summary>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="harmonicIndex"> Harmonic number to retrieve</param>
		void AttachHarmonic(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

		/// <summary>
		/// Attaches cursor to Level and Distortion measurement results
		/// </summary>
		/// <param name="channel"> Channel or channel group object which contains the graph the cursor is attached to.</param>
		/// <param name="harmonicIndex"> Zero based harmonic number to retrieve</param>
		void AttachHarmonic(int channel, int harmonicIndex);
		
	}
	/// <summary>
	/// Interface defining member variables and properties for custom meter graph
	/// </summary>
	public interface ICustomMeterGraph : IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase
	{
		/// <summary>
		/// The custom data file that metergraph data is being imported from
		/// </summary>
		string CustomDataFile { get; set; }
		
		/// <summary>
		/// Forces reload of the xygraph data from the custom data file
		/// </summary>
		void Refresh();
	
		/// <summary>
		/// Specifies whether the x axis should be centered at origin
		/// </summary>
		bool CenterXAxisAtOrigin { get; set; }
	}
	/// <summary>
	/// Interface representing a MeterGraph test result produced via a derived test
	/// </summary>
	public interface ICustomProcessingDerivedMeterResult : ICustomProcessingMeterResult, IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase, IDerivedResult
	{
		/// <summary>
		/// Type of data used in calculation
		/// </summary>
		CustomProcessingSourceDataType SourceDataType { get; }

		/// <summary>
		/// MeterDataSetType specifies the type of data used the calculation
		/// </summary>
		MeterDataSetType DataSetType { get; set; }

		/// <summary>
		/// Specifies the data set index
		/// </summary>
		int SourceDataSet { get; set; }

		/// <summary>
		/// Specifies the data set index associated with DataSetType
		/// </summary>
		SourceDataType SourceDataSetType { get; set; }
	}
	/// <summary>
	/// Interface representing a MeterGraph test result produced via any base tests that require input parameters
	/// </summary>
	public interface ICustomProcessingMeterResult : IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase
	{
		/// <summary>
		/// Properties used to compute trace data
		/// </summary>
		ICustomProcessingProperties Properties { get; }
	}
	/// <summary>
	/// JScript API interface responsible for testing and viewing JScript test results
	/// </summary>
	public interface ICustomProcessingProperties
	{
		/// <summary>
		/// Retrieves number from property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>The double value of input parameter</returns>
		double GetDouble(string name);
		
		/// <summary>
		/// Sets number to property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="val">Sets double value for input parameter</param>
		void SetDouble(string name, double val);
		
		/// <summary>
		/// Retrieves number from property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>The integer value of input parameter</returns>
		int GetInt(string name);
		
		/// <summary>
		/// Sets number to property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="val">Sets integer value for input parameter</param>
		void SetInt(string name, int val);
		
		/// <summary>
		/// Retrieves number from property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>The boolean value of input parameter</returns>
		bool GetBool(string name);
		
		/// <summary>
		/// Sets the value of boolean properties based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="val">Sets boolean value for input parameter</param>
		void SetBool(string name, bool val);
		
		/// <summary>
		/// Retrieves string from property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>Current text value associated with input parameter</returns>
		string GetString(string name);
		
		/// <summary>
		/// Sets the value of string based properties by property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="val">Sets text value for input parameter</param>
		void SetString(string name, string val);
		
		/// <summary>
		/// Retrieves an array of strings from property based on property name.  This version of the function
		/// does not return the current set value, only the list of possible values that can be set
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>Array of string values associated with input parameter</returns>
		string[] GetStringValues(string name);
		
		/// <summary>
		/// Retrieves enumeration value property based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>Current enumeration value associated with input parameter</returns>	
		[System.Obsolete("This function is obsolete. Use SetString instead.")]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.5.2")]
		System.Enum GetEnum(string name);
		
		/// <summary>
		/// Sets value of enum properties based on property name
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="val">Property name</param>
		[System.Obsolete("This function is obsolete. Use SetString instead.")]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.5.2")]
		void SetEnum(string name, System.Enum val);
		
		/// <summary>
		/// Array of all property names available for the object
		/// </summary>
		string[] PropertyNames {get;}
		
		/// <summary>
		/// Retrieves bool value from property based on property name that contains an array of boolean values
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="index">Array index</param>
		/// <returns>The boolean value of input parameter</returns>
		bool GetBoolArrayValue(string name, int index);
		
		/// <summary>
		/// Sets the value of a boolean value in the array to a given value
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <param name="index">Array index</param>
		/// <param name="val">New boolean value of property</param>
		void SetBoolArrayValue(string name, int index, bool val);

		/// <summary>
		/// Retrieves the property type.  This value will be one of: INT, FLOAT, BOOL, STRING, or ARRAY
		/// </summary>
		/// <param name="name">Name of input parameter</param>
		/// <returns>Property type</returns>
		string GetPropertyType(string name);
	}
	/// <summary>
	/// Interface representing a TabularResult test result produced via a derived test
	/// </summary>
	public interface ICustomProcessingTabularResult : ITabularResult, IGraph, ISequenceResultGraph, IDockableWindowBase, IDerivedResult
	{
		/// <summary>
		/// Properties used to compute trace data
		/// </summary>
		ICustomProcessingProperties Properties { get; }


		/// <summary>
		/// Type of data used to compute results
		/// </summary>
		CustomProcessingSourceDataType SourceDataType
		{
			get;
		}
	}
	/// <summary>
	/// Interface representing an XYGraph test result produced via a derived test
	/// </summary>
	public interface ICustomProcessingXyResult : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
	{
		/// <summary>
		/// Properties used to compute trace data
		/// </summary>
		ICustomProcessingProperties Properties { get; }
	}
	/// <summary>
	/// Interface definition for CustomXYGraph result
	/// </summary>
	public interface ICustomXYGraph : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport
	{
		/// <summary>
		/// The custom data file that xygraph data is being imported from
		/// </summary>
		string CustomDataFile { get; set; }
		
		/// <summary>
		/// Forces reload of the xygraph data from the custom data file
		/// </summary>
		void Refresh();
	}
	/// <summary>
	/// DC Level Measurement interface for accessing measurement control and data results
	/// </summary>
	public interface IDCLevelMeasurement : IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Contains settings that affect the input ranges of the audio analyzer
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Reults of DC level measurements
		/// </summary>
		IMeterGraph DCLevel { get; }
		
		/// <summary>
		/// Delay time before instructing analyzer to begin capturing data after rate pulse is received
		/// </summary>
		IDoubleSetting DelayTime { get; }
		
		/// <summary>
		/// Amount of time to capture data
		/// </summary>
		IDoubleSetting AcquisitionTime { get; }
		
		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		IDCLevelGenerator Generator { get; }
	}
	/// <summary>
	/// Contains interface for DC level settling parameters
	/// </summary>
	public interface IDCLevelSettlingParametersCollection
	{
		/// <summary>
		/// Contains settling parameters for DC levels
		/// </summary>
		ISettlingParameters DCLevel { get; }
	}
	/// <summary>
	/// Meter graph result describing the distribution of data from another test
	/// </summary>
	public interface IDataDistributionResult : IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase, IDerivedResult
	{
		/// <summary>
		/// Returns current deviation values as double array.  Level results are returned as dBr unit by default
		/// </summary>
		/// <returns>Results from measurement values</returns>
		double[] GetDeviation();

		/// <summary>
		/// Returns current deviation values as double array.  Level results are returned as a specified value level as a parameter to the function.  This
		/// parameter can be empty, dBr or dr
		/// </summary>
		/// <param name="unit">Type of unit that represents all the meter graph results</param>
		/// <returns>Results from measurement values</returns>
		double[] GetDeviation(string unit);

		/// <summary>
		/// Gets an array of deviation values of the current run step as a string, using the current
		/// PreferredUnitLevel and PreferredUnitFrequency units.
		/// </summary>
		string[] GetDeviationText();

		/// <summary>
		/// Gets an array of deviation values of the current run step as a string, using the current
		/// PreferredUnitLevel and PreferredUnitFrequency units.  Level results are returned as a specified value level as a parameter to the function.  This
		/// parameter can be empty, dBr or dr
		/// </summary>
		/// <param name="unit">Type of unit that represents all the meter graph results</param>
		string[] GetDeviationText(string unit);

		/// <summary>
		/// Specifies what type of data set is taking the deviation with respect to
		/// </summary>
		DataDistributionType DistributionType { get; set; }

		/// <summary>
		/// MeterDataSetType specifying the data to take the deviation
		/// </summary>
		MeterDataSetType DataSetType { get; set; }

		/// <summary>
		/// Specifies the data set index
		/// </summary>
		int SourceDataSet { get; set; }

		/// <summary>
		/// Specifies the data set index associated with DataSetType
		/// </summary>
		SourceDataType SourceDataSetType { get; set; }
	}
	/// <summary>
	/// Describnes measurement used to measure DC level measurement using an external DMM with AUXBus control
	/// </summary>
	public interface IDcLevelDcxMeasurement : IMeasurement, IMeasurementBase
	{
		/// <summary>
		/// Results represented in Lab Terminal
		/// </summary>
		IMeterGraph Volts { get; }
		
		/// <summary>
		/// Additional settings on dc meter range for results
		/// </summary>
		DcxVoltRange Range { get; set; }

		/// <summary>
		/// Amount of delay time in seconds for measuring the DC level.  Use this delay to ensure any mechanical relays have actuated before
		/// making a measurement
		/// </summary>
		IDoubleSetting DelayTime { get; }

		/// <summary>
		/// Amount of time in seconds to allow the external DMM to oversample the data level
		/// </summary>
		IDoubleSetting AveragingTime { get; }

		/// <summary>
		/// Sets the rate to which the external DMM will sample the DC level
		/// </summary>
		DcxDmmRate Rate { get; set; }

		/// <summary>
		/// Contains settings for the audio analyzers output
		/// </summary>
		IDcxGenerator Generator { get; }
	}
	/// <summary>
	/// DC Level sweep generator settings
	/// </summary>
	public interface IDcLevelSweepGenerator : IGenerator
	{
		/// <summary>
		/// Starting amplitude in volts for the sweep
		/// </summary>
		IDoubleSetting AmplitudeStart { get; }

		/// <summary>
		/// Stoping amplitude in dBV for the sweep
		/// </summary>
		IDoubleSetting AmplitudeStop { get; }

		/// <summary>
		/// Parameters for Sweep
		/// </summary>
		ISweepParameters SweepParameters { get; }
	}
	/// <summary>
	/// DC Level sweep interface for accessing measurement control and data results
	/// </summary>
	public interface IDcLevelSweepMeasurement : ISteppedSweepMeasurement, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
	{ 		
		/// <summary>
		/// Delay time before instructing analyzer to begin capturing data after rate pulse is received
		/// </summary>
		IDoubleSetting DelayTime { get; }

		/// <summary>
		/// Amount of time to capture data
		/// </summary>
		IDoubleSetting AcquisitionTime { get; }

		/// <summary>
		/// DC level results
		/// </summary>
		IXYGraph DcLevel { get; }
			
		/// <summary>
		/// Noise level results
		/// </summary>
		IXYGraph Noise { get; }

		/// <summary>
		/// Generator control
		/// </summary>
		IDcLevelSweepGenerator Generator { get; }

		/// <summary>
		/// Enables the 4 stage IEC weighting filter
		/// </summary>
		[System.Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.1")]
		bool NoiseWeightingEnabled { get; set; }
		
		/// <summary>
		/// Enables the lowpass frequency filter
		/// </summary>
		[System.Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.1")]
		bool LowpassFilterFrequencyEnabled { get; set; }
		
		/// <summary>
		/// Enables the highpass frequency filter
		/// </summary>
		[System.Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
		[DalleVex.API.Attributes.ObsoleteInVersion("4.1")]
		bool HighpassFilterFrequencyEnabled { get; set; }	
	}
	/// <summary>
	/// Defines Dcx settings for 8-bit port control
	/// </summary>
	public interface IDcxSettings
	{
		/// <summary>
		/// Returns state of a given bit for a specific port 
		/// </summary>
		/// <param name="port">Dcx 8-bit port number to read from</param>
		/// <param name="bit">Bit state to read from Dcx 8-bit port specified</param>
		/// <returns>Returns Aux bit value</returns>
		AuxControlState GetState(DcxPort port, byte bit);
		
		/// <summary>
		/// Returns current bitmask state value of a given port
		/// </summary>
		/// <param name="port">Dcx 8-bit port number to read from</param>
		/// <returns>Returns Aux bitmask value</returns>
		byte GetState(DcxPort port);
		
		/// <summary>
		/// Sets state of a given bit for a specific port 
		/// </summary>
		/// <param name="port">Dcx 8-bit port number to modify</param>
		/// <param name="bit">Bit state to set to Dcx 8-bit port specified</param>
		/// <param name="state">AuxControlState value to write as a given bit for a 8-bit port</param>
		void SetState(DcxPort port, byte bit, AuxControlState state);
		
		/// <summary>
		/// Sets state of a given port 
		/// </summary>
		/// <param name="port">Dcx 8-bit port number to modify</param>
		/// <param name="value">Bitmask value to write as a given 8-bit port</param>
		void SetState(DcxPort port, byte value);
		
		/// <summary>
		/// Sets DC level (in volts) for a specific DC channel
		/// </summary>
		/// <param name="channel">Dc channel to set</param>
		/// <param name="level">DC level in volts</param>
		void SetLevel(DcxDcvChannel channel, double level);
			
		/// <summary>
		/// Returns DC level in volts for a specific DC channel
		/// </summary>
		/// <param name="channel">Dc channel to get</param>
		/// <returns>DC level in volts</returns>
		double GetLevel(DcxDcvChannel channel);

		/// <summary>
		/// Enables or disables a DC channel output
		/// </summary>
		/// <param name="channel">DC channel to set</param>
		/// <param name="state">If true, the DC channel is enabled. Otherwise, the DC channel is disabled</param>
		void SetEnable(DcxDcvChannel channel, bool state);
		
		/// <summary>
		/// Returns whether or not a DC channel output is enabled
		/// </summary>
		/// <param name="channel">DC channel to get</param>
		/// <returns>Returns true if channel is enabled, false otherwise</returns>
		bool GetEnable(DcxDcvChannel channel);
	}
	/// <summary>
	/// Defines Dcx settings for 16-bit port control
	/// </summary>
	public interface IDcxSweepSettings
	{
		/// <summary>
		/// Gets enable status of a port entry for 16-bit port
		/// </summary>
		/// <param name="port">Dcx 16-bit port number to read from.  This value should always be between DcxPort.Port1 and DcxPort.Port16</param>
		/// <returns>True if a 16-bit value is set to the port's entry, false otherwise</returns>
		bool GetPortEnable(DcxPort port);
		
		/// <summary>
		/// Sets enable status of a port entry.  If the port's entry is not enabled, no 16-bit pattern will be written
		/// when running an DC Level Sweep measurement using Dcx channel index 6
		/// </summary>
		/// <param name="port">Dcx 16-bit port number to read from.  This value should always be between DcxPort.Port1 and DcxPort.Port16</param>
		/// <param name="state">If true, enables the port entry, false otherwise</param>
		void SetPortEnable(DcxPort port, bool state);
		
		/// <summary>
		/// Gets a single byte value of a port entry.  Two contiguous bytes are required to construct the entire value 
		/// of the 16-bit Port word
		/// </summary>
		/// <param name="port">Dcx 16-bit port number to read from. This value shoul always be between DcxPort.Port1 and DcxPort.Port16</param>
		/// <param name="index">Index in the 32-bit word to retrieve the value from.  This value must be either 0 or 1</param>
		/// <returns>A byte value of the upper or lower bits of a 16-bit Port word</returns>
		byte GetPortEntry(DcxPort port, int index);
		
		/// <summary>
		/// Sets a single byte value of a port entry.. Two contiguous bytes are required to construct the entire value 
		/// of the 16-bit Port word
		/// </summary>
		/// <param name="port">Dcx 16-bit port number to modify. This value shoul always be between DcxPort.Port1 and DcxPort.Port16</param>
		/// <param name="index">Index in the 32-bit word to write the value to. This value must be either 0 or 1</param>
		/// <param name="value">A byte value of the upper or lower bits of a 16-bit Port word to write</param>
		void SetPortEntry(DcxPort port, int index, byte value);
		
			/// <summary>
		/// Gets and sets an array of 8 16-bit values
		/// <Remarks>
		/// This property does not factor in individual port enable values when writing to the BNC and Dsub connectors 
		/// (assuming that channel 2 has been configured as the a digital port channel)
		/// </Remarks>
		/// </summary>
		byte[] PortTable {get; set;}
	}
	/// <summary>
	/// Delay generator interface allowing access to its setting and results
	/// </summary>
	public interface IDelayGenerator : IGenerator
	{
		/// <summary>
		/// Contains settings for the sequence length of the generator
		/// </summary>
		DelayStimulusSequenceLength SequenceLength { get; set; }

		/// <summary>
		/// Contains settings for the sequence type of the generator
		/// </summary>
		DelayStimulusType SequenceType { get; set; }

		/// <summary>
		/// Sets the noise shaping filter for noise stimulus only
		/// </summary>
		NoiseShape NoiseShape { get; set; }
	}
	/// <summary>
	/// Represents a sequence step which produces delays
	/// </summary>
	public interface IDelayStep : ISequenceStep
	{
		/// <summary>
		/// Value of delay in seconds
		/// </summary>
		double Delay { get; set; }

		/// <summary>
		/// Strip or keep step from sequence
		/// </summary>
		bool Enabled { get; set; }
	}
}
