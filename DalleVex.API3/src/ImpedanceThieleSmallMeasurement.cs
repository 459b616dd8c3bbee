using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// ImpedanceThieleSmall sweep measurement class.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImpedanceThieleSmallMeasurement
    {
        /// <summary>
        /// This is the underlying impedance measurement that every member forwards to. It is not
        /// checked for null.
        /// </summary>
        internal IImpedanceThieleSmallMeasurement Instance { get; }
        /// <summary>
        /// The constructor is internal, so COM clients get this wrapper only through other objects
        /// of the API.
        /// </summary>
        internal ImpedanceThieleSmallMeasurement(IImpedanceThieleSmallMeasurement instance) { Instance = instance; }

        /// <summary>
        /// Gets the impedance magnitude graph, if present.
        /// </summary>
        public ImpedanceXYGraph Magnitude
        {
            // The wrapper is always built, even though the graph may be absent. Whether an absent
            // graph yields null is decided by the underlying object, and ImpedanceXYGraph receives
            // it as is.
            get { return new ImpedanceXYGraph(Instance.Magnitude); }
        }
        
        /// <summary>
        /// Gets the impedance phase graph, if present.
        /// </summary>
        public ImpedanceXYGraph Phase
        {
            get { return new ImpedanceXYGraph(Instance.Phase); }
        }
        
        /// <summary>
        /// Gets the real part graph, if present.
        /// </summary>
        public ImpedanceXYGraph Real
        {
            get { return new ImpedanceXYGraph(Instance.Real); }
        }
        
        /// <summary>
        /// Gets the imaginary part graph, if present.
        /// </summary>
        public ImpedanceXYGraph Imaginary
        {
            get { return new ImpedanceXYGraph(Instance.Imaginary); }
        }

        /// <summary>
        /// Thiele/Small Results.
        /// </summary>
        public ThieleSmallResult ThieleSmall
        {
            // A new ThieleSmallResult wrapper is built on every read, so earlier references do not
            // update themselves. Read the property again after a new measurement.
            get { return new ThieleSmallResult(Instance.ThieleSmall); }
        }

        /// <summary>
        /// Gets or sets the measured output.
        /// </summary>
        public ImpedanceMeasurementType Measure
        {
            get { return (ImpedanceMeasurementType)Instance.Measure; }
            set { Instance.Measure = (DalleVex.API.ImpedanceMeasurementType)value; }
        }
        
        /// <summary>
        /// Gets the generator amplifier gain, used to convert the calibrated Vdrive voltage to the
        /// actual driver input voltage.
        /// </summary>
        public DoubleSetting AmplifierGain
        {
            // Per the documented contract, this gain converts the calibrated Vdrive voltage to the
            // voltage at the driver input. A change to it alters derived impedance values.
            get { return new DoubleSetting(Instance.AmplifierGain); }
        }
        
        /// <summary>
        /// Gets or sets the name of the generator amplifier correction filter to use.
        /// </summary>
        /// <exception cref="HardwareException">Thrown on set if input is an unknown filter name.</exception>
        /// <exception cref="ArgumentNullException">If input is null or empty.</exception>
        public string AmplifierCorrectionCurve
        {
            get { return Instance.AmplifierCorrectionCurve; }
            // The value is passed unchanged. The documented contract is that null or empty raises
            // ArgumentNullException and an unknown name raises HardwareException, both from the
            // underlying measurement.
            set { Instance.AmplifierCorrectionCurve = value; }
        }
        
        /// <summary>
        /// An array of strings for the available correction filter(s) to apply 
        /// to the output of the amplifier.
        /// </summary>
        public string[] AmplifierCorrectionCurves
        {
            // These names are the valid values for AmplifierCorrectionCurve.
            get { return Instance.AmplifierCorrectionCurves; }
        }
        
        /// <summary>
        /// Gets or sets the channel for Vdrive.
        /// </summary>
        public InputChannelIndex VdrvrChannel
        {
            get { return (InputChannelIndex)Instance.VdrvrChannel; }
            // Vdrive and Vsense channels are set separately. This wrapper does not stop them from
            // being set to the same channel.
            set { Instance.VdrvrChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Gets or sets VSense.
        /// </summary>
        public InputChannelIndex VsenseChannel
        {
            get { return (InputChannelIndex)Instance.VsenseChannel; }
            set { Instance.VsenseChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Gets or sets the external sense resistance.
        /// </summary>
        public double ExternalSenseResistance
        {
            get { return Instance.ExternalSenseResistance; }
            // This value is passed straight through, so any check on its range happens in the
            // underlying measurement.
            set { Instance.ExternalSenseResistance = value; }
        }
        
        /// <summary>
        /// Gets or sets whether to automatically calculate Thiele/Small parameters.
        /// </summary>
        public bool CalculateTsParameters
        {
            get { return Instance.CalculateTsParameters; }
            set { Instance.CalculateTsParameters = value; }
        }
        
        /// <summary>
        /// Gets or sets the Thiele-Small measurement mode.
        /// </summary>
        public ThieleSmallMeasurementMode ThieleSmallMode
        {
            get { return (ThieleSmallMeasurementMode)Instance.ThieleSmallMode; }
            set { Instance.ThieleSmallMode = (DalleVex.API.ThieleSmallMeasurementMode)value; }
        }

        /// <summary>
        /// Gets the added mass for the measurement.
        /// </summary>
        public DoubleSetting AddedMass
        {
            get { return new DoubleSetting(Instance.AddedMass); }
        }
        
        /// <summary>
        /// Gets the test chamber volume setting.
        /// </summary>
        public DoubleSetting Volume
        {
            get { return new DoubleSetting(Instance.Volume); }
        }
        
        /// <summary>
        /// Gets the Mmd calculated from added mass.
        /// </summary>
        public DoubleSetting Mmd
        {
            get { return new DoubleSetting(Instance.Mmd); }
        }

        /// <summary>
        /// Gets or sets the model fitting method to use.
        /// </summary>
        public ThieleSmallModelFit ModelFit
        {
            get { return (ThieleSmallModelFit)Instance.ModelFit; }
            set { Instance.ModelFit = (DalleVex.API.ThieleSmallModelFit)value; }
        }

        /// <summary>
        /// Gets or sets the Re type to use for speaker modeling.
        /// </summary>
        public ThieleSmallReType ReType
        {
            get { return (ThieleSmallReType)Instance.ReType; }
            set { Instance.ReType = (DalleVex.API.ThieleSmallReType)value; }
        }

        /// <summary>
        /// Gets or sets the fixed value of Re for the model.
        /// </summary>
        public double FixedDcr
        {
            get { return Instance.FixedDcr; }
            // This value is passed straight through, so any check on its range happens in the
            // underlying measurement.
            set { Instance.FixedDcr = value; }
        }
        
        /// <summary>
        /// Gets the driver diameter used for Sd calculations.
        /// </summary>
        public DoubleSetting DriverDiameter
        {
            get { return new DoubleSetting(Instance.DriverDiameter); }
        }
        
        /// <summary>
        /// Gets or sets the range type used for the curve fit region.
        /// </summary>
        public CurveFitRangeType FitRangeType
        {
            get { return (CurveFitRangeType)Instance.FitRangeType; }
            set { Instance.FitRangeType = (DalleVex.API.CurveFitRangeType)value; }
        }
        
        /// <summary>
        /// Gets the minimum frequency used in the curve fit.
        /// </summary>
        public DoubleSetting FitMinimumFrequency
        {
            get { return new DoubleSetting(Instance.FitMinimumFrequency); }
        }
        
        /// <summary>
        /// Gets maximum frequency used in curve fit.
        /// </summary>
        public DoubleSetting FitMaximumFrequency
        {
            get { return new DoubleSetting(Instance.FitMaximumFrequency); }
        }

        /// <summary>
        /// The collection of drivers for this measurement.
        /// </summary>
        public DriverCollection  Drivers
        {
            get { return new DriverCollection(Instance.Drivers); }
        }

        /// <summary>
        /// Loads the Vdrvr Channel Correction Curve from a file.
        /// </summary>
        /// <param name="fileName">File name to read settings from.</param>
        /// <param name="replaceIfExists">If true, replace setting value if the correction curve already exists in dropdown list.</param>
        public void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists)
        {
            // replaceIfExists decides what happens when a curve of the same name is already in the
            // list.
            Instance.LoadAmplifierCorrectionCurveFromFile(fileName, replaceIfExists);
        }
        
        /// <summary>
        /// Exports the amplifier correction curve in the specified format.
        /// </summary>
        /// <param name="fileName">The path and filename for the export file.</param>
        /// <param name="xUnit">The X units string.</param>
        /// <param name="gainUnit">The gain units string.</param>
        /// <param name="phaseUnit">The phase units string if present.</param>
        public void ExportAmplifierCorrectionCurve(string fileName, string xUnit, string gainUnit, string phaseUnit)
        {
            // All four unit strings are passed unchanged to the underlying export.
            Instance.ExportAmplifierCorrectionCurve(fileName, xUnit, gainUnit, phaseUnit);
        }
        
        /// <summary>
        /// Gets channel name.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <returns>Channel name.</returns>
        public string GetChannelName(InputChannelIndex ch)
        {
            return Instance.GetChannelName((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Measure Added Masses for a range of frequencies
        /// </summary>
        public void MeasureAddedMassKnownVolume()
        {
            // This forwards to the underlying measurement and returns nothing. Any failure
            // surfaces only as an exception from that call.
            Instance.MeasureAddedMassKnownVolume();
        }
        
        /// <summary>
        /// Gets the input ranges for this sweep measurement.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
		{
        	get { return new AnalogInputRanges(Instance.AnalogInputRanges); }
		}
		
		/// <summary>
		/// Gets the continuous sweep generator for the measurement.
		/// </summary>
        public ContinuousSweepGenerator Generator
		{
        	// A new ContinuousSweepGenerator wrapper is built on every read, over the
        	// measurement's own generator.
        	get { return new ContinuousSweepGenerator(Instance.Generator); }
		}
		
        /// <summary>
        /// Gets or sets whether the measurement should append to existing data.
        /// </summary>
        public bool Append
        {
            get { return Instance.Append; }
            set { Instance.Append = value; }
        }
        
        /// <summary>
        /// Starts the measurement.
        /// </summary>
        /// <returns>True if the measurement was started, otherwise false.</returns>
        public bool Start()
        {
            // The result of the underlying Start is returned as is. False means it did not start.
            return Instance.Start();
        }
        
        /// <summary>
        /// Gets the results of evaluation of the collected data against the limit checks
        /// </summary>
        public bool PassedLimitChecks
        {
            get { return Instance.PassedLimitChecks; }
        }
        
        /// <summary>
        /// Gets if there is any data acquired by this measurement.
        /// </summary>
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }
        
        /// <summary>
        /// Gets the MeasurementType for this measurement.
        /// </summary>
        public API.MeasurementType MeasurementType
        {
            get { return Instance.MeasurementType; }
        }
        
        /// <summary>
        /// Gets or sets the name of this measurement.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        /// <summary>
        /// Gets the FileAnalysisSettings object.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); }
        }
        
        /// <summary>
        /// GGets or sets if the measurement selector is visible in the GUI.
        /// </summary>
        public bool SelectorVisible
        {
            get { return Instance.SelectorVisible; }
            set { Instance.SelectorVisible = value; }
        }
        
        /// <summary>
        /// Gets or sets if the data sets grid is visible in the GUI.
        /// </summary>
        public bool DataSetsGridVisible
        {
            get { return Instance.DataSetsGridVisible; }
            set { Instance.DataSetsGridVisible = value; }
        }
        
        /// <summary>
        /// Gets the SequenceMeasurement object.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); }
        }
        
        /// <summary>
        /// Analyzes files in the collection.
        /// </summary>
        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }
        
        /// <summary>
        /// Gets the collection of graph objects associated with the measurement.
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(Instance.Graphs); }
        }
        
        /// <summary>
        /// Displays the specified graph in the plot window.
        /// </summary>
        /// <param name="index">The index of the graph to display.</param>
        public void ShowGraph(int index)
        {
            // The index is not range-checked here.
            Instance.ShowGraph(index);
        }
        
        /// <summary>
        /// Displays the specified graph in the plot window.
        /// </summary>
        /// <param name="name">The name of the graph to display.</param>
        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }
        
        /// <summary>
        /// Sets data visibility.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <param name="show">True to visible, false otherwise.</param>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }
        
        /// <summary>
        /// Gets data visibility.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>True if data is visible, false otherwise.</returns>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Sets data notes.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <param name="notes">Data notes.</param>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }
        
        /// <summary>
        /// Gets data notes.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>Data notes.</returns>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Gets data timestamp.
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>Data timestamp.</returns>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Clears data at the specified index for the indicated datatype.
        /// </summary>
        /// <param name="dataType">Data type to clear.</param>
        /// <param name="dataIndex">Index to clear.</param>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Clears collected data for this measurement.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }
        
        /// <summary>
        /// Exports the measurement data to the specified file.
        /// </summary>
        /// <param name="fileName">The name of the file on disk to export data to.</param>
        /// <param name="numberOfGraphPoints">NumberOfGraphPoints specification for how many points to export.</param>
        /// <param name="appendIfExists">If true and fileName exists, append the data with a timestamp.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }
        
        /// <summary>
        /// Exports the measurement data to the specified file.
        /// </summary>
        /// <param name="fileName">The name of the file on disk to export data to.</param>
        /// <param name="numberOfGraphPoints">NumberOfGraphPoints specification for how many points to export.</param>
        /// <param name="pointCount">Point count.</param>
        /// <param name="appendIfExists">If true and fileName exists, append the data with a timestamp.</param>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }
        
        /// <summary>
        /// Exports the measurement data to the specified file.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <param name="settings">Export format and other settings.</param>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            // settings is dereferenced here. A null settings throws NullReferenceException before
            // the underlying export runs.
            Instance.ExportData(fileName, settings.Instance);
        }
        
        /// <summary>
        /// Initializes export data settings and returns the initialized object.
        /// </summary>
        /// <returns>Settings object.</returns>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }

        /// <summary>
        /// Gets or sets the fast sweep sweep type (Discrete FFT or Integration).
        /// </summary>
        public FastFrequencyResponseSweepType SweepType
        {
            get { return (FastFrequencyResponseSweepType)Instance.SweepType; }
            set { Instance.SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value; }
        }
        
        /// <summary>
        /// Gets the Delay THD/FastSweep generator sweep settings.
        /// </summary>
        public FrequencySweepParameters FastSweepGeneratorSettings
        {
            get { return new FrequencySweepParameters(Instance.FastSweepGeneratorSettings); }
        }
        
        /// <summary>
        /// Indicates whether to automatically include a 1.5-cycle delay compensation tone at the start
        /// of and disard period before the sweep.
        /// </summary>
        public bool AutoDelayCompensation
        {
            get { return Instance.AutoDelayCompensation; }
            // Turning this on ties FastSweepAutoDuration to true, as that property's documented
            // contract states.
            set { Instance.AutoDelayCompensation = value; }
        }
        
        /// <summary>
        /// Gets the discard period timing distribution settings.
        /// </summary>
        public TimingDistribution DiscardDistribution
        {
            // The discard, transition and measure distributions are separate underlying objects.
            // Each read builds a new wrapper.
            get { return new TimingDistribution(Instance.DiscardDistribution); }
        }
        
        /// <summary>
        /// Gets the transition period timing distribution settings.
        /// </summary>
        public TimingDistribution TransitionDistribution
        {
            get { return new TimingDistribution(Instance.TransitionDistribution); }
        }
        
        /// <summary>
        /// Gets the measure period timing distribution settings.
        /// </summary>
        public TimingDistribution MeasureDistribution
        {
            get { return new TimingDistribution(Instance.MeasureDistribution); }
        }
        
        /// <summary>
        /// Gets or sets whether automatic sweep duration is enabled. Cannot be disabled if AutoDelayCompensation is true.
        /// </summary>
        public bool FastSweepAutoDuration
        {
            get { return Instance.FastSweepAutoDuration; }
            // Per the documented contract, this cannot be turned off while AutoDelayCompensation
            // is true. That rule is enforced below this wrapper, so set AutoDelayCompensation to
            // false first.
            set { Instance.FastSweepAutoDuration = value; }
        }
        
        /// <summary>
        /// Gets or sets the noise weighting filter type.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get { return (WeightingFilterType)Instance.NoiseWeighting; }
            set { Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value; }
        }
        
        /// <summary>
        /// Gets the value of the lowpass filter corner frequency.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            // A new DoubleSetting wrapper is built on every read. The corner frequency applies
            // together with LowpassFilterType.
            get { return new DoubleSetting(Instance.LowpassFilterFrequency); }
        }
        
        /// <summary>
        /// Gets or sets the measurement lowpass filter type.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get { return (MeasurementLowpassFilterType)Instance.LowpassFilterType; }
            set { Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value; }
        }
        
        /// <summary>
        /// Gets the value of the highpass filter corner frequency.
        /// </summary>
        public DoubleSetting HighpassFilterFrequency
        {
            // A new DoubleSetting wrapper is built on every read. The corner frequency applies
            // together with HighpassFilterType.
            get { return new DoubleSetting(Instance.HighpassFilterFrequency); }
        }
        
        /// <summary>
        /// Gets or sets the highpass filter type.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; }
            set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
        }
    }
}
