using DalleVex.API;

namespace DalleVex.API
{
	/// <summary>
	/// Measures impedance vs. frequency.  In API, use Sys.Generator.ImpedanceThieleSmallMeasurement.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class ImpedanceThieleSmallMeasurement
	{
		internal readonly IImpedanceThieleSmallMeasurement Instance;

		internal ImpedanceThieleSmallMeasurement(IImpedanceThieleSmallMeasurement instance)
		{
			this.Instance = instance;
		}

		/// <summary> Gets impedance magnitude graph. </summary>
		public ImpedanceXYGraph Magnitude
		{
			get
			{
				return new ImpedanceXYGraph(Instance.Magnitude);
			}
		}

		/// <summary> Gets impedance phase graph. </summary>
		public ImpedanceXYGraph Phase
		{
			get
			{
				return new ImpedanceXYGraph(Instance.Phase);
			}
		}

		/// <summary> Gets impedance real part graph. </summary>
		public ImpedanceXYGraph Real
		{
			get
			{
				return new ImpedanceXYGraph(Instance.Real);
			}
		}

		/// <summary> Gets impedance imaginary part graph. </summary>
		public ImpedanceXYGraph Imaginary
		{
			get
			{
				return new ImpedanceXYGraph(Instance.Imaginary);
			}
		}

		/// <summary> Gets the Thiele/Small results. </summary>
		public ThieleSmallResult ThieleSmall
		{
			get
			{
				return new ThieleSmallResult(Instance.ThieleSmall);
			}
		}

		/// <summary> Gets or sets whether to measure impedance magnitude, phase or real and imaginary parts. </summary>
		public ImpedanceMeasurementType Measure
		{
			get
			{
				return Instance.Measure;
			}
			set
			{
				Instance.Measure = value;
			}
		}

		/// <summary> Gets the optional amplifier gain. </summary>
		public DoubleSetting AmplifierGain
		{
			get
			{
				return new DoubleSetting(Instance.AmplifierGain);
			}
		}

		/// <summary> Gets or sets the optional amplifier correction curve to use. Available curves can be discovered via the AmplifierCorrectionCurves property. </summary>
		public string AmplifierCorrectionCurve
		{
			get
			{
				return Instance.AmplifierCorrectionCurve;
			}
			set
			{
				Instance.AmplifierCorrectionCurve = value;
			}
		}

		/// <summary> Gets available amplifier correction curves for the driver impedance measurement. </summary>
		public string[] AmplifierCorrectionCurves
		{
			get
			{
				return Instance.AmplifierCorrectionCurves;
			}
		}

		/// <summary> Gets or sets the analyzer input connected to the driver terminals. </summary>
		public InputChannelIndex VdrvrChannel
		{
			get
			{
				return Instance.VdrvrChannel;
			}
			set
			{
				Instance.VdrvrChannel = value;
			}
		}

		/// <summary> Gets or sets the analyzer input connected across the external sense resistor, if used, or the driver if no external sense resistor is connected. </summary>
		public InputChannelIndex VsenseChannel
		{
			get
			{
				return Instance.VsenseChannel;
			}
			set
			{
				Instance.VsenseChannel = value;
			}
		}

		/// <summary> Gets or sets the external sense resistor, if used. If a value is specified, the Vsense Channel must be connected to the analyzer inputs. The Vdrvr channel must be connected to the generator output and the driver. </summary>
		public double ExternalSenseResistance
		{
			get
			{
				return Instance.ExternalSenseResistance;
			}
			set
			{
				Instance.ExternalSenseResistance = value;
			}
		}

		/// <summary> Gets or sets whether to compensate the measurement to extract the Thiele/Small parameters. </summary>
		public bool CalculateTsParameters
		{
			get
			{
				return Instance.CalculateTsParameters;
			}
			set
			{
				Instance.CalculateTsParameters = value;
			}
		}

		/// <summary> Gets or sets whether to measure small signal or free cone motion in measuring Fs and Vas. </summary>
		public ThieleSmallMeasurementMode ThieleSmallMode
		{
			get
			{
				return Instance.ThieleSmallMode;
			}
			set
			{
				Instance.ThieleSmallMode = value;
			}
		}

		/// <summary> Gets the mass to use for free cone measurement of Fs and Vas. </summary>
		public DoubleSetting AddedMass
		{
			get
			{
				return new DoubleSetting(Instance.AddedMass);
			}
		}

		/// <summary> Gets the volume to use for free cone measurement of Fs and Vas. </summary>
		public DoubleSetting Volume
		{
			get
			{
				return new DoubleSetting(Instance.Volume);
			}
		}

		/// <summary> Gets the driver mass. </summary>
		public DoubleSetting Mmd
		{
			get
			{
				return new DoubleSetting(Instance.Mmd);
			}
		}

		/// <summary> Gets or sets the model used to fit Thiele/Small data. </summary>
		public ThieleSmallModelFit ModelFit
		{
			get
			{
				return Instance.ModelFit;
			}
			set
			{
				Instance.ModelFit = value;
			}
		}

		/// <summary> Gets or sets the DC resistance re, used or calculated for response curve fitting. </summary>
		public ThieleSmallReType ReType
		{
			get
			{
				return Instance.ReType;
			}
			set
			{
				Instance.ReType = value;
			}
		}

		/// <summary> Gets or sets the fixed DC resistance re. </summary>
		public double FixedDcr
		{
			get
			{
				return Instance.FixedDcr;
			}
			set
			{
				Instance.FixedDcr = value;
			}
		}

		/// <summary> Gets the driver diameter, used for calculating driver efficiency. </summary>
		public DoubleSetting DriverDiameter
		{
			get
			{
				return new DoubleSetting(Instance.DriverDiameter);
			}
		}

		/// <summary> Gets or sets how to select the range of the response curve used in curve fitting. </summary>
		public CurveFitRangeType FitRangeType
		{
			get
			{
				return Instance.FitRangeType;
			}
			set
			{
				Instance.FitRangeType = value;
			}
		}

		/// <summary> Gets the start frequency of the response curve to use in curve fitting, when FitRangeType selects a specified range. </summary>
		public DoubleSetting FitMinimumFrequency
		{
			get
			{
				return new DoubleSetting(Instance.FitMinimumFrequency);
			}
		}

		/// <summary> Gets the stop frequency of the response curve to use in curve fitting, when FitRangeType selects a specified range. </summary>
		public DoubleSetting FitMaximumFrequency
		{
			get
			{
				return new DoubleSetting(Instance.FitMaximumFrequency);
			}
		}

		/// <summary> Gets driver table configuration. </summary>
		public DriverCollection Drivers
		{
			get
			{
				return new DriverCollection(Instance.Drivers);
			}
		}

		/// <summary> Loads an amplifier correction curve from a text file. The file contains ASCII characters consisting of a header line followed by records of X-Y data separated by horizontal tab characters. </summary>
		/// <param name="fileName"> The file to load. </param>
		/// <param name="replaceIfExists"> If true and a curve with the specified name already exists, it is replaced. </param>
		public void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists)
		{
			Instance.LoadAmplifierCorrectionCurveFromFile(fileName, replaceIfExists);
		}

		/// <summary> Exports the amplifier correction curve currently selected by the AmplifierCorrectionCurve property (or if AmplifierCorrectionCurve is empty, the curve referenced by the ThieleSmallDriverCorrectionProperty entry in the Driver table) to a text file. </summary>
		/// <param name="fileName"> The file to export to. </param>
		/// <param name="xUnit"> The unit in which to express the frequency. </param>
		/// <param name="gainUnit"> The unit in which to express the magnitude. </param>
		/// <param name="phaseUnit"> The unit in which to express the phase. </param>
		public void ExportAmplifierCorrectionCurve(string fileName, string xUnit, string gainUnit, string phaseUnit)
		{
			Instance.ExportAmplifierCorrectionCurve(fileName, xUnit, gainUnit, phaseUnit);
		}

		/// <summary> Gets the name of an input channel. </summary>
		/// <param name="ch"> The channel for which to get the name. </param>
		/// <returns> The name of the input channel. </returns>
		public string GetChannelName(InputChannelIndex ch)
		{
			return Instance.GetChannelName(ch);
		}

		/// <summary> Measures added mass required to extract the Thiele/Small parameters. </summary>
		public void MeasureAddedMassKnownVolume()
		{
			Instance.MeasureAddedMassKnownVolume();
		}
		/// <summary> Gets input channel ranges. </summary>
		public AnalogInputRanges AnalogInputRanges
		{
			get
			{
				return new AnalogInputRanges(((IContinuousSweepMeasurementBase)Instance).AnalogInputRanges);
			}
		}

		/// <summary> Gets waveform sweep generator settings. </summary>
		public ContinuousSweepGenerator Generator
		{
			get
			{
				return new ContinuousSweepGenerator(((IContinuousSweepMeasurementBase)Instance).Generator);
			}
		}
		/// <summary> Gets or sets whether a measurement that is started with the Start method adds its results to a datasets already stored in the parent batch measurement. </summary>
		public bool Append
		{
			get
			{
				return ((IBatchMeasurementWithAppend)Instance).Append;
			}
			set
			{
				((IBatchMeasurementWithAppend)Instance).Append = value;
			}
		}
		/// <summary> Starts the measurement as a result collection operation. </summary>
		/// <returns> True if the operation completed without being canceled. </returns>
		public bool Start()
		{
			return ((IBatchMeasurement)Instance).Start();
		}
		/// <summary> Gets whether the measurement has passed all limit checks. </summary>
		public bool PassedLimitChecks
		{
			get
			{
				return ((IMeasurement)Instance).PassedLimitChecks;
			}
		}
		/// <summary> Gets whether the measurement is valid. </summary>
		public bool IsValid
		{
			get
			{
				return ((IMeasurement)Instance).IsValid;
			}
		}
		/// <summary> Gets the measurement type. </summary>
		public MeasurementType MeasurementType
		{
			get
			{
				return ((IMeasurement)Instance).MeasurementType;
			}
		}
		/// <summary> Gets or sets the measurement name. </summary>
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
		/// <summary> Gets file analysis settings. </summary>
		public FileAnalysisSettings FileAnalysisSettings
		{
			get
			{
				return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
			}
		}
		/// <summary> Gets or sets whether the measurement is selected as output in the measurement view. </summary>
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
		/// <summary> Gets or sets whether the data grid containing measurement datasets is shown in the measurement view. </summary>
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
		/// <summary> Gets settings that determine when the measurement is run by a sequence operation. </summary>
		public SequenceMeasurement SequenceMeasurement
		{
			get
			{
				return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
			}
		}
		/// <summary> Analyzes files according to the measurement data file settings. Returns true if completed. </summary>
		public bool AnalyzeFiles()
		{
			return ((IMeasurement)Instance).AnalyzeFiles();
		}
		/// <summary> Gets the measurement graph collection </summary>
		public GraphCollection Graphs
		{
			get
			{
				return new GraphCollection(((IMeasurementBase)Instance).Graphs);
			}
		}
		/// <summary> Shows a measurement graph. </summary>
		/// <param name="index"> The graph index. </param>
		public void ShowGraph(int index)
		{
			((IMeasurementBase)Instance).ShowGraph(index);
		}
		/// <summary> Shows a measurement graph. </summary>
		/// <param name="name"> The name of the graph. </param>
		public void ShowGraph(string name)
		{
			((IMeasurementBase)Instance).ShowGraph(name);
		}
		/// <summary> Sets the displayed visibility of a dataset. </summary>
		/// <param name="dataType"> The source data type of the dataset to set visibility. </param>
		/// <param name="dataIndex"> The index of the dataset to set visibility. </param>
		/// <param name="show"> Whether to show the dataset. </param>
		public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
		{
			((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
		}
		/// <summary> Gets the displayed visibility of a dataset. </summary>
		/// <param name="dataType"> The source data type of the dataset to get visibility. </param>
		/// <param name="dataIndex"> The index of the dataset to get visibility. </param>
		/// <returns> True of the given dataset is shown. </returns>
		public bool GetDataVisible(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
		}
		/// <summary> Sets the notes of a dataset. </summary>
		/// <param name="dataType"> The source data type of the dataset to set notes. </param>
		/// <param name="dataIndex"> The index of the dataset to set notes. </param>
		/// <param name="notes"> The notes associated with the dataset. </param>
		public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
		{
			((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
		}
		/// <summary> Gets the notes of a dataset. </summary>
		/// <param name="dataType"> The source data type of the dataset to get notes. </param>
		/// <param name="dataIndex"> The index of the dataset to get notes. </param>
		/// <returns> The notes associated with the dataset. </returns>
		public string GetDataNotes(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
		}
		/// <summary> Gets the timestamp of a dataset. </summary>
		/// <param name="dataType"> The source data type of the dataset to get timestamp. </param>
		/// <param name="dataIndex"> The index of the dataset to get the timestamp. </param>
		/// <returns> The time associated with the dataset. </returns>
		public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
		{
			return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
		}
		/// <summary> Clears a dataset. </summary>
		/// <param name="dataType"> The source data type of the dataset to clear. </param>
		/// <param name="dataIndex"> The index of the dataset to clear. </param>
		public void ClearData(SourceDataType dataType, int dataIndex)
		{
			((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
		}
		/// <summary> Clears all measurement datasets. </summary>
		public void ClearData()
		{
			((IMeasurementBase)Instance).ClearData();
		}
		/// <summary> Exports measurement data to a Comma Separated Value file. </summary>
		/// <param name="fileName"> The file to export to. </param>
		/// <param name="numberOfGraphPoints"> Used for frequency response sweeps and determines which data points to export. </param>
		/// <param name="appendIfExists"> If true and the file already exists, export measurement data to the end of the existing file. </param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
		}
		/// <summary> Exports measurement data to a Comma Separated Value file. </summary>
		/// <param name="fileName"> The file to export to. </param>
		/// <param name="numberOfGraphPoints"> Used for frequency response sweeps and determines which data points to export. </param>
		/// <param name="pointCount"> Used for dataset-per-point frequency response data. Specifies the number of points to export. </param>
		/// <param name="appendIfExists"> If true and the file already exists, export measurement data to the end of the existing file. </param>
		public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
		{
			((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
		}
		/// <summary> Exports measurement data to a Comma Separated Value file. </summary>
		/// <param name="fileName"> The file to export to. </param>
		/// <param name="settings"> Additional settings that are used when exporting data. </param>
		public void ExportData(string fileName, MeasurementExportSettings settings)
		{
			((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
		}
		/// <summary> Creates settings object that you use when exporting measurement data. </summary>
		/// <returns> Export settings. </returns>
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
		}
		/// <summary> Gets or sets the sweep mode to use with the Fast Frequency Response measurement. </summary>
		public FastFrequencyResponseSweepType SweepType
		{
			get
			{
				return ((IFastFrequencyResponseSettings)Instance).SweepType;
			}
			set
			{
				((IFastFrequencyResponseSettings)Instance).SweepType = value;
			}
		}
		/// <summary> Gets generator settings. </summary>
		public FrequencySweepParameters FastSweepGeneratorSettings
		{
			get
			{
				return new FrequencySweepParameters(((IFastFrequencyResponseSettings)Instance).FastSweepGeneratorSettings);
			}
		}
		/// <summary> Gets or sets whether the effect of analog filters and captive codec delay is automatically compensated. </summary>
		public bool AutoDelayCompensation
		{
			get
			{
				return ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation;
			}
			set
			{
				((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation = value;
			}
		}
		/// <summary> Gets distribution of discard points in the background sweep. </summary>
		public TimingDistribution DiscardDistribution
		{
			get
			{
				return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).DiscardDistribution);
			}
		}
		/// <summary> Gets distribution of transition points in the background sweep. </summary>
		public TimingDistribution TransitionDistribution
		{
			get
			{
				return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).TransitionDistribution);
			}
		}
		/// <summary> Gets distribution of noise measurement points in the background sweep. </summary>
		public TimingDistribution MeasureDistribution
		{
			get
			{
				return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).MeasureDistribution);
			}
		}
		/// <summary> Gets or sets whether any of Discard Duration, Transition Duration, or Measure Duration are automatically calculated. </summary>
		public bool FastSweepAutoDuration
		{
			get
			{
				return ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration;
			}
			set
			{
				((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration = value;
			}
		}
		/// <summary> Gets or sets a standard weighting filter to be used in addition to the analog filter to improve measurement accuracy or meet standards related to specific applications. </summary>
		public WeightingFilterType NoiseWeighting
		{
			get
			{
				return ((INoiseWeightingMeasurement)Instance).NoiseWeighting;
			}
			set
			{
				((INoiseWeightingMeasurement)Instance).NoiseWeighting = value;
			}
		}
		/// <summary> Gets lowpass filter frequency. </summary>
		public DoubleSetting LowpassFilterFrequency
		{
			get
			{
				return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);
			}
		}
		/// <summary> Gets or sets lowpass filter type. </summary>
		public MeasurementLowpassFilterType LowpassFilterType
		{
			get
			{
				return ((ILowpassFilterMeasurement)Instance).LowpassFilterType;
			}
			set
			{
				((ILowpassFilterMeasurement)Instance).LowpassFilterType = value;
			}
		}
		/// <summary> Gets highpass filter frequency. </summary>
		public DoubleSetting HighpassFilterFrequency
		{
			get
			{
				return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);
			}
		}
		/// <summary> Gets or sets highpass filter type. </summary>
		public MeasurementHighpassFilterType HighpassFilterType
		{
			get
			{
				return ((IHighpassFilterMeasurement)Instance).HighpassFilterType;
			}
			set
			{
				((IHighpassFilterMeasurement)Instance).HighpassFilterType = value;
			}
		}

	}
}
