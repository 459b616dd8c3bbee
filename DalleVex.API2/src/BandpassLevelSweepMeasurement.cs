namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class BandpassLevelSweepMeasurement
    {

        internal readonly IBandpassLevelSweepMeasurement Instance;

        internal BandpassLevelSweepMeasurement(IBandpassLevelSweepMeasurement instance)
        {
            Instance = instance;
        }

        #region Properties

        public SteppedLevelSweepGenerator Generator
        {
            get { return new SteppedLevelSweepGenerator(Instance.Generator); }
        }

        public XYGraph Level
        {
            get { return new XYGraph(Instance.Level); }
        }

        public XYGraph Gain
        {
            get { return new XYGraph(Instance.Gain); }
        }

        public LinearityXYGraph Linearity
        {
            get { return new LinearityXYGraph(Instance.Linearity); }
        }

        public BandpassSelectivityType Selectivity
        {
            get { return Instance.Selectivity; }
            set { Instance.Selectivity = value; }
        }

        public DoubleSetting RectangularBandMinFrequency
        {
            get { return new DoubleSetting(Instance.RectangularBandMinFrequency); }
        }

        public DoubleSetting RectangularBandMaxFrequency
        {
            get { return new DoubleSetting(Instance.RectangularBandMaxFrequency); }
        }

        public BandpassLevelSweepSettlingParametersCollection Settling
        {
            get { return new BandpassLevelSweepSettlingParametersCollection(Instance.Settling); }
        }

        public FilterTuningType FilterTuningMode
        {
            get { return Instance.FilterTuningMode; }
            set { Instance.FilterTuningMode = value; }
        }

        public DoubleSetting FixedTuningFrequency
        {
            get { return new DoubleSetting(Instance.FixedTuningFrequency); }
        }

        public XYGraph PeakLevel
        {
            get { return new XYGraph(Instance.PeakLevel); }
        }

        public XYGraph AvergeJitterLevel
        {
            get { return new XYGraph(Instance.AvergeJitterLevel); }
        }

        public AnalogInputRanges AnalogInputRanges
        {
            get { return new AnalogInputRanges(((ISteppedSweepMeasurement)Instance).AnalogInputRanges); }
        }

        public bool Append
        {
            get { return ((IBatchMeasurementWithAppend)Instance).Append; }
            set { ((IBatchMeasurementWithAppend)Instance).Append = value; }
        }

        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }

        public bool PassedLimitChecks
        {
            get { return ((IMeasurement)Instance).PassedLimitChecks; }
        }

        public bool IsValid
        {
            get { return ((IMeasurement)Instance).IsValid; }
        }

        public MeasurementType MeasurementType
        {
            get { return ((IMeasurement)Instance).MeasurementType; }
        }

        public string Name
        {
            get { return ((IMeasurement)Instance).Name; }
            set { ((IMeasurement)Instance).Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return ((IMeasurement)Instance).SelectorVisible; }
            set { ((IMeasurement)Instance).SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return ((IMeasurement)Instance).DataSetsGridVisible; }
            set { ((IMeasurement)Instance).DataSetsGridVisible = value; }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement); }
        }

        #endregion

        #region Methods

        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }

        #endregion

        #region API1CompatibilityShim

        public GraphCollection Graphs
        {
            get { return new GraphCollection(((IMeasurementBase)Instance).Graphs); }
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

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }

        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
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

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }

        #endregion
    }
}
