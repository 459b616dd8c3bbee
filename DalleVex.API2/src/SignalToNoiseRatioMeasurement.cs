namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Signal to Noise Ratio measurement.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SignalToNoiseRatioMeasurement
    {
    
        internal readonly ISignalToNoiseRatioMeasurement Instance;
    
        internal SignalToNoiseRatioMeasurement(ISignalToNoiseRatioMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>Analog input ranges</summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(this.Instance.AnalogInputRanges);
            }
        }
    
        /// <summary>Settings for the signal generator</summary>
        public SignalToNoiseRatioGenerator Generator
        {
            get
            {
                return new SignalToNoiseRatioGenerator(this.Instance.Generator);
            }
        }
    
        /// <summary>Signal to noise ratio meter</summary>
        public MeterGraph SignalToNoiseRatio
        {
            get
            {
                return new MeterGraph(this.Instance.SignalToNoiseRatio);
            }
        }
    
        /// <summary>Settling parameters for signal to noise measurements</summary>
        public SignalToNoiseSettlingParametersCollection Settling
        {
            get
            {
                return new SignalToNoiseSettlingParametersCollection(this.Instance.Settling);
            }
        }
    
        /// <summary>Starts the measurement, or resumes a paused measurement.</summary>
        public bool Start()
        {
            return ((IBatchMeasurement)(this.Instance)).Start();
        }
    
        /// <value>Measurement pass or fail status, true if the measurement passes all its limit checks. The test itself may not be complete - it needs to be verified that it actually ran - see <see cref="IBatchMeasurement.TestRunState"/>.
        /// <list type="table">
        /// <item><term>Thread Safety</term><description>This method is thread safe. </description></item>
        /// </list></value>
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)(this.Instance)).PassedLimitChecks;
            }
        }
    	
    	/// <summary>
    	/// Returns true if this object refers to a valid underlying measurement, false if the object is no longer valid.
    	/// Measurment objects become invalid when the associated measurement has been deleted.
    	/// </summary>
        public bool IsValid
        {
            get
            {
                return ((IMeasurement)(this.Instance)).IsValid;
            }
        }
        
        /// <summary>Returns the measurement type of the underlying measurement</summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IMeasurement)(this.Instance)).MeasurementType;
            }
        }
        
        /// <value>The measurement's name</value>
        public string Name
        {
            get
            {
                return ((IMeasurement)(this.Instance)).Name;
            }
            set
            {
                ((IMeasurement)(this.Instance)).Name = value;
            }
        }
    
        /// <value>File analysis settings</value>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)(this.Instance)).FileAnalysisSettings);
            }
        }
        
        /// <value>Shows or hides the Test Selector</value>
        public bool SelectorVisible
        {
            get
            {
                return ((IMeasurement)(this.Instance)).SelectorVisible;
            }
            set
            {
                ((IMeasurement)(this.Instance)).SelectorVisible = value;
            }
        }
    
        /// <value>Shows or hides the test Data Sets Grid</value>
        public bool DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)(this.Instance)).DataSetsGridVisible;
            }
            set
            {
                ((IMeasurement)(this.Instance)).DataSetsGridVisible = value;
            }
        }
        
        /// <value>The containing sequence measurement</value>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)(this.Instance)).SequenceMeasurement);
            }
        }
        
        /// <summary>Analyzes any files that are marked for analysis, then returns back to invoker</summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)(this.Instance)).AnalyzeFiles();
        }
        
        /// <summary>Graph collection</summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)(this.Instance)).Graphs);
            }
        }
    
        /// <summary>Makes a graph pane active by index</summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)(this.Instance)).ShowGraph(index);
        }
        
        /// <summary>Makes a graph pane active by name</summary>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)(this.Instance)).ShowGraph(name);
        }
    
        /// <summary>Sets a measurement's data point visibility</summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)(this.Instance)).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>Gets a measurement's data point visibility</summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)(this.Instance)).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>Sets a measurement's data point notes</summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)(this.Instance)).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>Gets a measurement's data point notes</summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)(this.Instance)).GetDataNotes(dataType, dataIndex);
        }

        /// <summary>Gets a measurement's data point timestamp</summary>
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)(this.Instance)).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary>Clears a measurement's specific data point</summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)(this.Instance)).ClearData(dataType, dataIndex);
        }

        /// <summary>Clears all of a measurement's data points</summary>
        public void ClearData()
        {
            ((IMeasurementBase)(this.Instance)).ClearData();
        }

        /// <summary>Exports data points to a file</summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)(this.Instance)).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>Exports data points to a file</summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)(this.Instance)).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>Exports data points to a file. Details of the export can be configured with a MeasurementExportSettings instance.</summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)(this.Instance)).ExportData(fileName, ((MeasurementExportSettings)(settings)).Instance);
        }

        /// <summary>Creates a new instance Export Settings object suitable for passing to <see cref="IMeasurementBase.ExportData"/></summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)(this.Instance)).CreateExportSettings());
        }

        /// <summary>Noise weighting filter</summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return ((INoiseWeightingMeasurement)(this.Instance)).NoiseWeighting;
            }
            set
            {
                ((INoiseWeightingMeasurement)(this.Instance)).NoiseWeighting = value;
            }
        }
    
        /// <value>Lowpass filter setting collection</value>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((ILowpassFilterMeasurement)(this.Instance)).LowpassFilterFrequency);
            }
        }
    
        /// <summary>Lowpass filter type</summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return ((ILowpassFilterMeasurement)(this.Instance)).LowpassFilterType;
            }
            set
            {
                ((ILowpassFilterMeasurement)(this.Instance)).LowpassFilterType = value;
            }
        }
    
        /// <value>Highpass filter setting collection</value>
        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((IHighpassFilterMeasurement)(this.Instance)).HighpassFilterFrequency);
            }
        }
    
        /// <summary>Highpass filter type</summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return ((IHighpassFilterMeasurement)(this.Instance)).HighpassFilterType;
            }
            set
            {
                ((IHighpassFilterMeasurement)(this.Instance)).HighpassFilterType = value;
            }
        }
    }
}
