namespace DalleVex.API
{
	using System;
	using System.IO;
	using System.CodeDom.Compiler;

	/// <summary>
	/// A node in the Signal Path Setup dialog and its settings.
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalPathSetup
	{
		internal readonly ISignalPathSetup Instance;

		internal SignalPathSetup(ISignalPathSetup instance)
		{
			Instance = instance;
		}

		public SignalPathSetupGenerator Generator
		{
			get
			{
				return new SignalPathSetupGenerator(Instance.Generator);
			}
		}

		public MeterGraph Level
		{
			get
			{
				return new MeterGraph(Instance.Level);
			}
		}

		public MeterGraph RmsLevelAcPlusDc
		{
			get
			{
				return new MeterGraph(Instance.RmsLevelAcPlusDc);
			}
		}

		public MeterGraph Gain
		{
			get
			{
				return new MeterGraph(Instance.Gain);
			}
		}

		public MeterGraph ThdNRatio
		{
			get
			{
				return new MeterGraph(Instance.ThdNRatio);
			}
		}

		public MeterGraph Frequency
		{
			get
			{
				return new MeterGraph(Instance.Frequency);
			}
		}

		public BitsGraph Bits
		{
			get
			{
				return new BitsGraph(Instance.Bits);
			}
		}

		public MeterGraph ErrorRate
		{
			get
			{
				return new MeterGraph(Instance.ErrorRate);
			}
		}

		public ReferenceLevelsSequenceSettings SequenceSettings
		{
			get
			{
				return new ReferenceLevelsSequenceSettings(Instance.SequenceSettings);
			}
		}

		/// <summary>
		/// Makes the Verify Connections dialog appear when Generator.On is set to true.
		/// </summary>
		/// <remarks>
		/// Only supported by the console or sequencer.
		/// </remarks>
		public bool VerifyConnectionsVisible
		{
			get
			{
				return Instance.VerifyConnectionsVisible;
			}
			set
			{
				Instance.VerifyConnectionsVisible = value;
			}
		}

		public AnalogInputRanges AnalogInputRanges
		{
			get
			{
				return new AnalogInputRanges(Instance.AnalogInputRanges);
			}
		}

		/// <remarks>
		/// This setting is the peak amplitude (FS based) of a signal which directly corresponds to the dBr(FS) peak value.
		///
		/// Generating and analyzing an FS-based digital signal are two examples of what this setting is used for.
		/// This setting may also be used when DigitalOutput.ReferenceLevel is Internal.
		/// </remarks>
		public double DigitalInterfaceLevel
		{
			get
			{
				return Instance.DigitalInterfaceLevel;
			}
		}

		/// <summary>
		/// All the settling parameters.
		/// </summary>
		public SignalPathSetupSettlingParametersCollection Settling
		{
			get
			{
				return new SignalPathSetupSettlingParametersCollection(Instance.Settling);
			}
		}

		/// <summary>
		/// Gets a settings object for configuring the device control extension. This setting is read-only.
		/// </summary>
		public DcxSettings Dcx
		{
			get
			{
				return new DcxSettings(Instance.Dcx);
			}
		}

		public OutputConnector OutputConnector
		{
			get
			{
				return new OutputConnector(((ISignalPathSettings)Instance).OutputConnector);
			}
		}

		public SpdifDigitalOutputSettings DigitalOutput
		{
			get
			{
				return new SpdifDigitalOutputSettings(((ISignalPathSettings)Instance).DigitalOutput);
			}
		}

		public DigitalInputSettings DigitalInput
		{
			get
			{
				return new DigitalInputSettings(((ISignalPathSettings)Instance).DigitalInput);
			}
		}

		/// <remarks>
		/// Determines whether the signal generator is looped back internally or over the output path (cable) to the input path for analog, digital and Bluetooth devices. The setting defaults to Internal unless an interposer port appears on the Output Signal Path node in the Device view. (None available in Console).
		/// </remarks>
		public bool Loopback
		{
			get
			{
				return ((ISignalPathSettings)Instance).Loopback;
			}
			set
			{
				((ISignalPathSettings)Instance).Loopback = value;
			}
		}

		public bool UseOutputSwitcher
		{
			get
			{
				return ((ISignalPathSettings)Instance).UseOutputSwitcher;
			}
			set
			{
				((ISignalPathSettings)Instance).UseOutputSwitcher = value;
			}
		}

		public bool UseInputSwitcher
		{
			get
			{
				return ((ISignalPathSettings)Instance).UseInputSwitcher;
			}
			set
			{
				((ISignalPathSettings)Instance).UseInputSwitcher = value;
			}
		}

		/// <summary>
		/// Gets the switcher configuration.
		/// </summary>
		public OutputSwitcherConfigurationCollection OutputSwitcherConfiguration
		{
			get
			{
				return new OutputSwitcherConfigurationCollection(((ISignalPathSettings)Instance).OutputSwitcherConfiguration);
			}
		}

		/// <summary>
		/// Gets the switcher configuration.
		/// </summary>
		public InputSwitcherConfigurationCollection InputSwitcherConfiguration
		{
			get
			{
				return new InputSwitcherConfigurationCollection(((ISignalPathSettings)Instance).InputSwitcherConfiguration);
			}
		}

		public HdmiOutputSettings HdmiOutput
		{
			get
			{
				return new HdmiOutputSettings(((ISignalPathSettings)Instance).HdmiOutput);
			}
		}

		public HdmiArcOutputSettings HdmiArcOutput
		{
			get
			{
				return new HdmiArcOutputSettings(((ISignalPathSettings)Instance).HdmiArcOutput);
			}
		}

		public HdmiInputSettings HdmiInput
		{
			get
			{
				return new HdmiInputSettings(((ISignalPathSettings)Instance).HdmiInput);
			}
		}

		public HdmiArcInputSettings HdmiArcInput
		{
			get
			{
				return new HdmiArcInputSettings(((ISignalPathSettings)Instance).HdmiArcInput);
			}
		}

		public Hdmi2OutputSettings Hdmi2Output
		{
			get
			{
				return new Hdmi2OutputSettings(((ISignalPathSettings)Instance).Hdmi2Output);
			}
		}

		public Hdmi2EArcOutputSettings Hdmi2EArcOutput
		{
			get
			{
				return new Hdmi2EArcOutputSettings(((ISignalPathSettings)Instance).Hdmi2EArcOutput);
			}
		}

		public Hdmi2ArcOutputSettings Hdmi2ArcOutput
		{
			get
			{
				return new Hdmi2ArcOutputSettings(((ISignalPathSettings)Instance).Hdmi2ArcOutput);
			}
		}

		public Hdmi2InputSettings Hdmi2Input
		{
			get
			{
				return new Hdmi2InputSettings(((ISignalPathSettings)Instance).Hdmi2Input);
			}
		}

		public Hdmi2eArcInputSettings Hdmi2EArcInput
		{
			get
			{
				return new Hdmi2eArcInputSettings(((ISignalPathSettings)Instance).Hdmi2EArcInput);
			}
		}

		public Hdmi2ArcInputSettings Hdmi2ArcInput
		{
			get
			{
				return new Hdmi2ArcInputSettings(((ISignalPathSettings)Instance).Hdmi2ArcInput);
			}
		}

		public SerialDigitalReceiverSettings SerialDigitalReceiver
		{
			get
			{
				return new SerialDigitalReceiverSettings(((ISignalPathSettings)Instance).SerialDigitalReceiver);
			}
		}

		public SerialDigitalTransmitterSettings SerialDigitalTransmitter
		{
			get
			{
				return new SerialDigitalTransmitterSettings(((ISignalPathSettings)Instance).SerialDigitalTransmitter);
			}
		}

		public PsioTxSettings ProgrammableSerialTransmitter
		{
			get
			{
				return new PsioTxSettings(((ISignalPathSettings)Instance).ProgrammableSerialTransmitter);
			}
		}

		public PsioRxSettings ProgrammableSerialReceiver
		{
			get
			{
				return new PsioRxSettings(((ISignalPathSettings)Instance).ProgrammableSerialReceiver);
			}
		}

		public BluetoothLeOutputSettings BluetoothLeOutput
		{
			get
			{
				return new BluetoothLeOutputSettings(((ISignalPathSettings)Instance).BluetoothLeOutput);
			}
		}

		public BluetoothLeInputSettings BluetoothLeInput
		{
			get
			{
				return new BluetoothLeInputSettings(((ISignalPathSettings)Instance).BluetoothLeInput);
			}
		}

		/// <summary>
		/// The variable scales the analog output file.
		/// </summary>
		/// <remarks>
		/// The analog output file is modified by this setting to reach the same full scale value as the analog input. For example, the WAV files use full scale as 1 and the analog input may use a different full scale voltage based on the range.
		/// </remarks>
		public double AnalogFileInputFullScaleVoltageRatio
		{
			get
			{
				return ((ISignalPathSettings)Instance).AnalogFileInputFullScaleVoltageRatio;
			}
			set
			{
				((ISignalPathSettings)Instance).AnalogFileInputFullScaleVoltageRatio = value;
			}
		}

		public BluetoothSignalPathSettings Bluetooth
		{
			get
			{
				return new BluetoothSignalPathSettings(((ISignalPathSettings)Instance).Bluetooth);
			}
		}

		public DoubleSetting DeviceDelay
		{
			get
			{
				return new DoubleSetting(((ISignalPathSettings)Instance).DeviceDelay);
			}
		}

		public int OutputChannelCount
		{
			get
			{
				return ((ISignalPathSettings)Instance).OutputChannelCount;
			}
		}

		public PdmOutputSettings PdmOutput
		{
			get
			{
				return new PdmOutputSettings(((ISignalPathSettings)Instance).PdmOutput);
			}
		}

		public PdmInputSettings PdmInput
		{
			get
			{
				return new PdmInputSettings(((ISignalPathSettings)Instance).PdmInput);
			}
		}

		public AsioSettings Asio
		{
			get
			{
				return new AsioSettings(((ISignalPathSettings)Instance).Asio);
			}
		}

		public WindowsAudioOutputSettings WindowsAudioOutput
		{
			get
			{
				return new WindowsAudioOutputSettings(((ISignalPathSettings)Instance).WindowsAudioOutput);
			}
		}

		public WindowsAudioInputSettings WindowsAudioInput
		{
			get
			{
				return new WindowsAudioInputSettings(((ISignalPathSettings)Instance).WindowsAudioInput);
			}
		}

		/// <summary>
		/// Gets a settings object for setting the analog output.
		/// </summary>
		public AnalogOutputSettings AnalogOutput
		{
			get
			{
				return new AnalogOutputSettings(((ISignalPathSettings)Instance).AnalogOutput);
			}
		}

		public AnalogInputSettings AnalogInput
		{
			get
			{
				return new AnalogInputSettings(((ISignalPathSettings)Instance).AnalogInput);
			}
		}

		public PDM16InputSettings PDM16Input
		{
			get
			{
				return new PDM16InputSettings(((ISignalPathSettings)Instance).PDM16Input);
			}
		}

		public bool MicBiasVoltageOn
		{
			get
			{
				return ((ISignalPathSettings)Instance).MicBiasVoltageOn;
			}
			set
			{
				((ISignalPathSettings)Instance).MicBiasVoltageOn = value;
			}
		}

		/// <summary>
		/// Configures whether the DalleVex device is powered directly by a battery.
		/// </summary>
		public bool BatteryPowerOn
		{
			get
			{
				return ((ISignalPathSettings)Instance).BatteryPowerOn;
			}
			set
			{
				((ISignalPathSettings)Instance).BatteryPowerOn = value;
			}
		}

		/// <summary>
		/// Configures the voltage of the battery power supply.
		/// </summary>
		public DoubleSetting BatteryVoltage
		{
			get
			{
				return new DoubleSetting(((ISignalPathSettings)Instance).BatteryVoltage);
			}
		}

		public EqSettings OutputEq
		{
			get
			{
				return new EqSettings(((ISignalPathSettings)Instance).OutputEq);
			}
		}

		public bool AcousticOutput
		{
			get
			{
				return ((ISignalPathSettings)Instance).AcousticOutput;
			}
			set
			{
				((ISignalPathSettings)Instance).AcousticOutput = value;
			}
		}

		public AdvancedDigitalOutputSettings AdvancedDigitalOutput
		{
			get
			{
				return new AdvancedDigitalOutputSettings(((ISignalPathSettings)Instance).AdvancedDigitalOutput);
			}
		}

		public ClockSyncSettings Clocks
		{
			get
			{
				return new ClockSyncSettings(((ISignalPathSettings)Instance).Clocks);
			}
		}

		public ExternalTriggerSettings Triggers
		{
			get
			{
				return new ExternalTriggerSettings(((ISignalPathSettings)Instance).Triggers);
			}
		}

		public BatteryCurrentInputSettings BatteryCurrentInput
		{
			get
			{
				return new BatteryCurrentInputSettings(((ISignalPathSettings)Instance).BatteryCurrentInput);
			}
		}

		public References References
		{
			get
			{
				return new References(((ISignalPathSettings)Instance).References);
			}
		}

		public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel
		{
			get
			{
				return new ReferenceLevelsAutoGeneratorLevelSetter(((ISignalPathSettings)Instance).AutoGeneratorLevel);
			}
		}

		public bool IsAnalogLoopbackSupported
		{
			get
			{
				return ((ISignalPathSettings)Instance).IsAnalogLoopbackSupported;
			}
		}

		public TransducerInputSetting TransducerInput
		{
			get
			{
				return new TransducerInputSetting(((ISignalPathSettings)Instance).TransducerInput);
			}
		}

		public TransducerOutputSetting TransducerOutput
		{
			get
			{
				return new TransducerOutputSetting(((ISignalPathSettings)Instance).TransducerOutput);
			}
		}

		public AdcTestSettings AdcTest
		{
			get
			{
				return new AdcTestSettings(((ISignalPathSettings)Instance).AdcTest);
			}
		}

		public PowerAmplifierSettings PowerAmplifier
		{
			get
			{
				return new PowerAmplifierSettings(((ISignalPathSettings)Instance).PowerAmplifier);
			}
		}

		public HeadphoneAmplifierSettings HeadphoneAmplifier
		{
			get
			{
				return new HeadphoneAmplifierSettings(((ISignalPathSettings)Instance).HeadphoneAmplifier);
			}
		}

		public MicInputSettings MicInput
		{
			get
			{
				return new MicInputSettings(((ISignalPathSettings)Instance).MicInput);
			}
		}

		public SignalPathInputSettings InputSettings(TelviRixInputSelection input)
		{
			return new SignalPathInputSettings(((ISignalPathSettings)Instance).InputSettings(input));
		}

		public IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules()
		{
			return ((ISignalPathSettings)Instance).ScanMicrophonePowerModules();
		}

		public TelviRixInputSelection Input
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).Input;
			}
		}

		public bool IsApplicable
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).IsApplicable;
			}
		}

		/// <summary>
		/// Determines the input connector to use for the input.
		/// </summary>
		public InputConnector InputConnector
		{
			get
			{
				return new InputConnector(((ISignalPathInputSettings)Instance).InputConnector);
			}
		}

		/// <summary>
		/// Determines if the highpass filter setting is forced off, automatically selected, or specified in Highpass Filter Frequency.
		/// </summary>
		public HighpassFilterMode HighpassFilter
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).HighpassFilter;
			}
			set
			{
				((ISignalPathInputSettings)Instance).HighpassFilter = value;
			}
		}

		/// <summary>
		/// Highpass filter -3 dB cutoff frequency when the filter is enabled.
		/// </summary>
		public double HighpassFilterFrequency
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).HighpassFilterFrequency;
			}
			set
			{
				((ISignalPathInputSettings)Instance).HighpassFilterFrequency = value;
			}
		}

		/// <summary>
		/// Determines if the analog lowpass filter is off, automatically selected, or specified by the Analog Lowpass Filter Frequency.
		/// </summary>
		public LowpassFilterModeAnalog LowpassFilterAnalog
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).LowpassFilterAnalog;
			}
			set
			{
				((ISignalPathInputSettings)Instance).LowpassFilterAnalog = value;
			}
		}

		/// <summary>
		/// Analog lowpass filter -3 dB cutoff frequency when Lowpass Filter Analog is set to Manual. (AP134-X4 only).
		/// </summary>
		public double LowpassFilterFrequencyAnalog
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyAnalog;
			}
			set
			{
				((ISignalPathInputSettings)Instance).LowpassFilterFrequencyAnalog = value;
			}
		}

		/// <summary>
		/// Analog lowpass filter -3 dB cutoff frequency group setting when LowpassFilterAnalog is set to Manual. (AP134-X4 only).
		/// </summary>
		public AdcBandwidth LowpassFilterAnalogBandwidth
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).LowpassFilterAnalogBandwidth;
			}
			set
			{
				((ISignalPathInputSettings)Instance).LowpassFilterAnalogBandwidth = value;
			}
		}

		/// <summary>
		/// Determines if the digital lowpass filter is forced off, automatically selected or specified by the LowpassFilterFrequency.
		/// </summary>
		/// <remarks>
		/// This setting applies to sampled data only. It takes effect only after Device.ADC input ranges has been set. On many devices, this setting cannot be disabled and doing so will result in an error, but will take effect on AUX inputs.
		///
		/// Check your specific product documentation to see which settling parameters are available.
		/// </remarks>
		public LowpassFilterModeDigital LowpassFilterDigital
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).LowpassFilterDigital;
			}
			set
			{
				((ISignalPathInputSettings)Instance).LowpassFilterDigital = value;
			}
		}

		/// <summary>
		/// Digital lowpass filter -3 dB cutoff frequency when LowpassFilterDigital is set to Manual.
		/// </summary>
		public double LowpassFilterFrequencyDigital
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).LowpassFilterFrequencyDigital;
			}
			set
			{
				((ISignalPathInputSettings)Instance).LowpassFilterFrequencyDigital = value;
			}
		}

		/// <summary>
		/// Sets the weighting filter.
		/// </summary>
		/// <remarks>
		/// The C-Message weighting filter behaves like the DBrnC weighting filter with a 1 kHz frequency lock.
		/// </remarks>
		public SignalPathWeightingFilterType WeightingFilter
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).WeightingFilter;
			}
			set
			{
				((ISignalPathInputSettings)Instance).WeightingFilter = value;
			}
		}

		/// <summary>
		/// The number of input analysis channels.
		/// </summary>
		/// <remarks>
		/// Most products have 1 unless they have multiple input connectors.
		/// </remarks>
		public int InputChannelCount
		{
			get
			{
				return ((ISignalPathInputSettings)Instance).InputChannelCount;
			}
		}

		public InputEqSettingsCollection InputEqChannels
		{
			get
			{
				return new InputEqSettingsCollection(((ISignalPathInputSettings)Instance).InputEqChannels);
			}
		}

		/// <summary>
		/// Determines if the measurement should measure all, or only certain detected input channels.
		/// </summary>
		public bool AutoChannels
		{
			get
			{
				return ((ISignalPathMeasurandSettings)Instance).AutoChannels;
			}
			set
			{
				((ISignalPathMeasurandSettings)Instance).AutoChannels = value;
			}
		}

		/// <summary>
		/// The measurand type being measured on Swept or Arbitrary Response measurements.
		/// </summary>
		public MeasurandType Measure
		{
			get
			{
				return ((ISignalPathMeasurandSettings)Instance).Measure;
			}
			set
			{
				((ISignalPathMeasurandSettings)Instance).Measure = value;
			}
		}

		/// <summary>
		/// All the measurand channels for this measurement type
		/// </summary>
		public SignalPathMeasurandChannelCollection Channels
		{
			get
			{
				return new SignalPathMeasurandChannelCollection(((ISignalPathMeasurandSettings)Instance).Channels);
			}
		}

		/// <summary>
		/// Gets the settings object for configuring Transducer Electronic Data Sheets calibration.
		/// </summary>
		public TedsCalibration TedsCalibration
		{
			get
			{
				return new TedsCalibration(((ISignalPathMeasurandSettings)Instance).TedsCalibration);
			}
		}

		public bool PassedLimitChecks
		{
			get
			{
				return ((IMeasurement)Instance).PassedLimitChecks;
			}
		}

		public bool IsValid
		{
			get
			{
				return ((IMeasurement)Instance).IsValid;
			}
		}

		public MeasurementType MeasurementType
		{
			get
			{
				return ((IMeasurement)Instance).MeasurementType;
			}
		}

		public string Name
		{
			get
			{
				return ((IMeasurement)Instance).Name;
			}
			set
			{
				((IMeasurement)Instance).Name = value;
			}
		}

		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
			}
		}

		/// <summary>
		/// Returns or sets whether the selector is visible.
		/// </summary>
		public bool SelectorVisible
		{
			get
			{
				return ((IMeasurement)Instance).SelectorVisible;
			}
			set
			{
				((IMeasurement)Instance).SelectorVisible = value;
			}
		}

		/// <summary>
		/// Gets or sets the visibility of the Data Sets tab.
		/// </summary>
		public bool DataSetsGridVisible
		{
			get
			{
				return ((IMeasurement)Instance).DataSetsGridVisible;
			}
			set
			{
				((IMeasurement)Instance).DataSetsGridVisible = value;
			}
		}

		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
			}
		}

		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
		}

		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(((IMeasurementBase)Instance).Graphs);
			}
		}

		public void ShowGraph(int index)
		{
			((IMeasurementBase)Instance).ShowGraph(index);
		}

		public void ShowGraph(string name)
		{
			((IMeasurementBase)Instance).ShowGraph(name);
		}

		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
		}

		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
		}

		/// <summary>
		/// Sets the user notes to display for the specified trace.
		/// </summary>
		/// <param name="dataType">Specifies the type of trace.</param>
		/// <param name="dataIndex">The trace index (zero-based).</param>
		/// <param name="notes">If not null or empty, a note string to be displayed in the Notes column of the data sets grid. The default is an empty string.</param>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}

		/// <summary>
		/// Gets the user notes for the specified trace.
		/// </summary>
		/// <remarks>
		/// Notes are displayed in the "Notes" column of the Data Sets grid.
		/// </remarks>
		/// <param name="dataType">Specifies the type of trace.</param>
		/// <param name="dataIndex">The trace index (zero-based).</param>
		/// <returns>Returns a note string if set. The default is an empty string.</returns>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
		}

		/// <summary>
		/// Gets the data timestamp for the specified trace.
		/// </summary>
		/// <param name="dataType">Specifies the type of trace.</param>
		/// <param name="dataIndex">The trace index (zero-based).</param>
		/// <returns>Returns a date/time string. The default is the time the data set/trace started.</returns>
		public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
		}

		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}

		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}

		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}

		/// <summary>
		/// Exports sweep data to a file.
		/// </summary>
		/// <param name="fileName">Path to the resulting file.</param>
		/// <param name="numberOfGraphPoints">Type of export, full data vs specifying a number of points.</param>
		/// <param name="pointCount">Number of points.</param>
		/// <param name="appendIfExists">Specify if the data is to be appended to an existing file (always checked for .txt files).</param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}

		/// <summary>
		/// Saves swept measurement data to a file.
		/// </summary>
		/// <param name="fileName">Full or relative path to the destination file.</param>
		/// <param name="settings">
		/// Sweep export settings. Determines how the sweep data is stored and how much data is
		/// stored (e.g. only ten points per sweep).
		/// </param>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}

		/// <summary>
		/// Creates a new instance of sweep export settings (i.e. parameters on how to save measurement data to a file).
		/// </summary>
		/// <returns>Sweep conversion settings.</returns>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}
	}
}
