using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of properties that provide all of the data acquisition settings for a frequency regulated sweep measurement.  A stepped tracking instrument level sweep is a combination of a generator stepped-level sweep and an instrument frequency sweep in which the signal generator is swept in level over a specified level range according to an instrument analyzing the response.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class RegulatedFrequencySweepMeasurement 
    {
        internal readonly IRegulatedFrequencySweepMeasurement Instance;
        internal RegulatedFrequencySweepMeasurement(IRegulatedFrequencySweepMeasurement instance) { Instance = instance; }
        /// <summary>An object that provides access to the generator for the frequency sweep such as its parameters, options, and modulation.
        /// The Frequency Sweep Generator Measurement Options.</summary>
        public RegulatedFrequencySweepGenerator Generator
        {
            get
            {
                return new RegulatedFrequencySweepGenerator(Instance.Generator);
            }
        }
        /// <summary>Returns the object that represents the channel-specific logarithmic level results from the analysis.
        /// Returns the level graph.</summary>
        public XYGraph Level
        {
            get
            {
                return new XYGraph(Instance.Level);
            }
        }
        /// <summary>Returns the object that represents the channel-specific RMS level results from the analysis.
        /// Returns the RMS graph.</summary>
        public XYGraph RmsLevelAcPlusDc
        {
            get
            {
                return new XYGraph(Instance.RmsLevelAcPlusDc);
            }
        }
        /// <summary>Returns the object that represents the channel-specific THD+N level results from the analysis.
        /// Returns the THD+N Level graph.</summary>
        public XYGraph ThdNLevel
        {
            get
            {
                return new XYGraph(Instance.ThdNLevel);
            }
        }
        /// <summary>Returns the object that represents the logarithmic THD+N ratio (dBr) results from the analysis.
        /// Returns the THD+N Ratio graph.</summary>
        public XYGraph ThdNRatio
        {
            get
            {
                return new XYGraph(Instance.ThdNRatio);
            }
        }
        /// <summary>Returns the object that represents the channel-specific generator level results from the analysis.
        /// Returns the generator graph.</summary>
        public XYGraph GeneratorLevel
        {
            get
            {
                return new XYGraph(Instance.GeneratorLevel);
            }
        }
        /// <summary>Returns the stepped sweep settling parameters for an instrument.
        /// Returns the Settling.</summary>
        public RegulatedFrequencySweepSettlingParametersCollection Settling
        {
            get
            {
                return new RegulatedFrequencySweepSettlingParametersCollection(Instance.Settling);
            }
        }
        /// <summary>Returns the stepped sweep level regulation parameters for stepped level generator.
        /// Returns the ability to get and set the regulation settings.</summary>
        public RegulatedFrequencySweepRegulationSettings RegulationSettings
        {
            get
            {
                return new RegulatedFrequencySweepRegulationSettings(Instance.RegulationSettings);
            }
        }
        /// <summary>Returns the ranges for the analog inputs.
        /// Returns the ranges.</summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges);
            }
        }
        /// <summary>Sets a value that specifies whether measurement data are appended to the existing data, or cleared; starts with a fresh data set.
        /// Indicates the value to use for the respective operation.</summary>
        public Boolean Append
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
        /// <summary>Used to run a batch measurement.
        /// This method is only valid for batch and bench test modes; Use Sequence mode to use Sequence.Run... to run the measurement</summary>
        public Boolean Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        /// <summary>Gets a value that indicates whether a measurement is within user configured pass / fail limits.
        /// Indicates a measurement limit pass / fail status is 'true' if within limits, or 'false' if the test limits fail.</summary>
        public Boolean PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }
        /// <summary>Value from tool indicating whether measurement results are or results are not present.
        /// value</summary>
        public Boolean IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }
        /// <summary>Gets the measurement type.
        /// Returns the measurement type.</summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IMeasurement)Instance).MeasurementType;
            }
        }
        /// <summary>Manages the display name of the measurement.
        /// The display name of the measurement.
        /// <br /><br /><b><i>Default values for each type of measurement can be set from Project Preferences dialog.</i></b></summary>
        public String Name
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
        /// <summary>Provides parameters to configure the file analysis of the measurement.
        /// File analysis settings.</summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
            }
        }
        /// <summary>GUI - Shows / hides the drop-down list that displays all of the available graphs.
        /// Indicates the value to use for the respective operation.</summary>
        public Boolean SelectorVisible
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
        /// <summary>GUI - Shows / hides the data sets pop-up grid from the measurement.
        /// Indicates the value to use for the respective operation.</summary>
        public Boolean DataSetsGridVisible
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
        /// <summary> Gets the object that configures how the measurement's data are mapped to graph(s) for sequence analysis.
        /// The sequence measurement object.</summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
            }
        }
        /// <summary>Analyzes all the files of the measurement based on its this.FileAnalysisSettings.
        /// Indicates the value to use for the respective operation.</summary>
        public Boolean AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        /// <summary>Gets a grouping of graphs one for each output/input.
        /// the collection of graphs</summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }
        /// <summary>Brings the graph to the foreground at the specified index.
        /// The index of the graph.</summary>
        public void ShowGraph(Int32 index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <summary>Brings the graph to the foreground at the specified name.
        /// The name of the graph.</summary>
        public void ShowGraph(String name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>Sets the dataset as visible for the specified data type.
        /// The type of the data.
        /// The index of the data.
        /// The value indicating if the data is visible.</summary>
        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        /// <summary>Gets a value indicating whether dataset is visible for the specified data type.
        /// The type of the data.
        /// The index of the data.
        /// true if visible and false if invisible</summary>
        public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        /// <summary>Sets the notes on the specified dataset.
        /// The type of the data.
        /// The index of the data.
        /// The notes to set.</summary>
        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        /// <summary>Gets the notes on the specified dataset.
        /// The type of the data.
        /// The index of the data.
        /// the notes for the specified dataset</summary>
        public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        /// <summary>Gets the timestamp of the specified dataset.
        /// The type of the data.
        /// The index of the data.
        /// the timestamp for the dataset</summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        /// <summary>Clears the dataset of the specified data type.
        /// The type of the data.
        /// The index of the data.</summary>
        public void ClearData(SourceDataType dataType, Int32 dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <summary>Clears all datasets in this parameter.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <summary>Used to export measurement data to file.
        /// Csv graph format does not contain any pixel data per section as per other export formats.  Maximum # points available will be used for export.
        /// The path to the output file.
        /// The value indicating the number of graph points per pixel of section.
        /// The value indicating if existing file of this name is overwritten or appended</summary>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <summary>Used to export measurement data to file.
        /// Csv graph format does not contain any pixel data per section as per other export formats.
        /// Line ends are clipped to the visible section area when exporting for the Csv format.
        /// The path to the output file.
        /// The value indicating the number of graph points per pixel of section.
        /// The value indicating how many points are exported across the section.
        /// The value indicating if existing file of this name is overwritten or appended</summary>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary>Used to export measurement data to file using export settings.
        /// The path to the output file.
        /// The value indicating the export settings.</summary>
        public void ExportData(String fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <summary>Used to create export settings for measurement data corresponding to this measurement.
        /// The value indicating the export settings.</summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        /// <summary>Gets or sets the weighting filter type for related measurements: Noise, and Gain Outline Of Error, and Digital Decoding.
        /// the noise weighting setting</summary>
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
        /// <summary>Gets a grouping of properties that set the threshold frequency and low-pass filter response types for Bode, THD+N Level, THD+N Ratio, and Beat Frequency.
        /// the lowpass filter settings</summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);
            }
        }
        /// <summary>Gets or sets the low-pass filter response type for Bode, THD+N Level, THD+N Ratio, and Beat Frequency.
        /// the lowpass filter type</summary>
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
        /// <summary>Gets a grouping of properties that set the threshold frequency and high-pass filter response types for Bode, THD+N Level, THD+N Ratio, and Beat Frequency.
        /// the highpass filter settings</summary>
        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);
            }
        }
        /// <summary>Gets or sets the high-pass filter response type for Bode, THD+N Level, THD+N Ratio, and Beat Frequency.
        /// the highpass filter type</summary>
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
