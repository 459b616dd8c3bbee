namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ResistanceDcxMeasurement
    {
        internal readonly IResistanceDcxMeasurement Instance;

        internal ResistanceDcxMeasurement(IResistanceDcxMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary> Provides access to the measurements meter ohms graph</summary>
        public MeterGraph Ohms
        {
            get { return new MeterGraph(Instance.Ohms); }
        }

        /// <summary> Sets the DC ohms measurement range </summary>
        public DcxOhmRange Range
        {
            get
            {
                return Instance.Range;
            }
            set
            {
                Instance.Range = value;
            }
        }

        /// <summary> Sets the delay time before making readings </summary>
        public DoubleSetting DelayTime
        {
            get { return new DoubleSetting(Instance.DelayTime); }
        }

        /// <summary> Sets the number of seconds over which readings are averaged </summary>
        public DoubleSetting AveragingTime
        {
            get { return new DoubleSetting(Instance.AveragingTime); }
        }

        /// <summary> Sets the DC ohms meter rate </summary>
        public DcxDmmRate Rate
        {
            get
            {
                return Instance.Rate;
            }
            set
            {
                Instance.Rate = value;
            }
        }

        /// <summary> Returns true if all measurement data passed limit checks or no limits were defined</summary>
        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }

        /// <summary> Returns true if all data was successfully acquired or a data set is displayed</summary>
        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }

        /// <summary> Identifies the measurement type </summary>
        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement)Instance).MeasurementType; }
        }

        /// <summary> Assigns a name to this measurement instance</summary>
        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        /// <summary> Settings for analyzing existing data files </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }

        /// <summary> Controls the visibility of the data display selector</summary>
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

        /// <summary> Controls the visibility of the data table</summary>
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

        /// <summary>
        /// Provides access to the sequence measurement that contains this measurement
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }

        /// <summary>Causes the measurement to do new analysis of existing data files </summary>
        /// <remarks>
        /// Returns true for success or false for generated errors
        /// </remarks>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        /// <summary> Provides access to the collection of defined graphs</summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
        }

        /// <summary> Shows the specified graph</summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <summary> Shows the specified graph</summary>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <summary>Sets the visibility for the specified measurement data set</summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>Returns the visibility for the specified measurement data set</summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>Sets the notes for a specific measurement data set</summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>Gets the notes for a specific measurement data set</summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }

        /// <summary> Returns the timestamp for the specified measurement data </summary>
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary> Clears the specified data set</summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <summary> Clears all measurement data</summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <summary> Exports the mesurement data to a file for the specified number of graph points</summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <summary> Exports the mesurement data to a file for the specified number of graph points</summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <summary> Exports the mesurement data to a file based on supplied settings</summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary> Creates a default measurement export settings object</summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }

    }
}
