namespace DalleVex.API {
    using System;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class NoiseRecorderMeasurement {
        
        internal readonly INoiseRecorderMeasurement Instance;
        
        #region Constructors
        internal NoiseRecorderMeasurement(INoiseRecorderMeasurement instance) {
            Instance = instance;
        }
        #endregion Constructors
        
        #region Methods
        #endregion Methods
        #region Properties
        public NoiseRecorderGenerator Generator {
            get {
                return new NoiseRecorderGenerator(Instance.Generator);
            }
        }
        public AnalogInputRanges AnalogInputRanges {
            get {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }
        public DoubleSetting SweepTime {
            get {
                return new DoubleSetting(Instance.SweepTime);
            }
        }
        public MeasurementRecorderReadingRate ReadingRate {
            get {
                return Instance.ReadingRate;
            }
            set {
                Instance.ReadingRate = value;
            }
        }
        public XYGraph RmsLevelVsTime {
            get {
                return new XYGraph(Instance.RmsLevelVsTime);
            }
        }
        public XYGraph RmsLevelAcPlusDcVsTime {
            get {
                return new XYGraph(Instance.RmsLevelAcPlusDcVsTime);
            }
        }
        public SignalAnalyzerBandwidthType AnalogInputBandwidth {
            get {
                return Instance.AnalogInputBandwidth;
            }
            set {
                Instance.AnalogInputBandwidth = value;
            }
        }
        #endregion Properties
        #region IBatchMeasurement
        public bool Append {
            get {
                return this.Instance.Append;
            }
            set {
                this.Instance.Append = value;
            }
        }
        public bool Start() {
            return this.Instance.Start();
        }
        #endregion IBatchMeasurement

        #region IMeasurement
        public bool PassedLimitChecks {
            get {
                return this.Instance.PassedLimitChecks;
            }
        }
        public bool IsValid {
            get {
                return this.Instance.IsValid;
            }
        }
        public MeasurementType MeasurementType {
            get {
                return this.Instance.MeasurementType;
            }
        }
        public string Name {
            get {
                return this.Instance.Name;
            }
            set {
                this.Instance.Name = value;
            }
        }
        public FileAnalysisSettings FileAnalysisSettings {
            get {
                return new FileAnalysisSettings(this.Instance.FileAnalysisSettings);
            }
        }
        public bool SelectorVisible {
            get {
                return this.Instance.SelectorVisible;
            }
            set {
                this.Instance.SelectorVisible = value;
            }
        }
        public bool DataSetsGridVisible {
            get {
                return this.Instance.DataSetsGridVisible;
            }
            set {
                this.Instance.DataSetsGridVisible = value;
            }
        }
        public SequenceMeasurement SequenceMeasurement {
            get {
                return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement);
            }
        }
        public bool AnalyzeFiles() {
            return this.Instance.AnalyzeFiles();
        }
        #endregion IMeasurement

        #region IMeasurementBase
        public GraphCollection Graphs {
            get {
                return new GraphCollection(this.Instance.Graphs);
            }
        }
        public void ShowGraph(int index) {
            this.Instance.ShowGraph(index);
        }
        public void ShowGraph(string name) {
            this.Instance.ShowGraph(name);
        }
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show) {
            this.Instance.SetDataVisible(dataType, dataIndex, show);
        }
        public bool GetDataVisible(SourceDataType dataType, int dataIndex) {
            return this.Instance.GetDataVisible(dataType, dataIndex);
        }
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes) {
            this.Instance.SetDataNotes(dataType, dataIndex, notes);
        }
        public string GetDataNotes(SourceDataType dataType, int dataIndex) {
            return this.Instance.GetDataNotes(dataType, dataIndex);
        }
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
            return this.Instance.GetDataTimestamp(dataType, dataIndex);
        }
        public void ClearData(SourceDataType dataType, int dataIndex) {
            this.Instance.ClearData(dataType, dataIndex);
        }
        public void ClearData() {
            this.Instance.ClearData();
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists) {
            this.Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists) {
            this.Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        public void ExportData(string fileName, MeasurementExportSettings settings) {
            this.Instance.ExportData(fileName, settings.Instance);
        }
        public MeasurementExportSettings CreateExportSettings() {
            return new MeasurementExportSettings(this.Instance.CreateExportSettings());
        }
        #endregion IMeasurementBase

        #region ISaveAcquisitionToFileSettings
        public bool SaveAcquisitionToFile {
            get {
                return this.Instance.SaveAcquisitionToFile;
            }
            set {
                this.Instance.SaveAcquisitionToFile = value;
            }
        }
        public RecordedAudioType SavedAcquisitionAudioType {
            get {
                return this.Instance.SavedAcquisitionAudioType;
            }
            set {
                this.Instance.SavedAcquisitionAudioType = value;
            }
        }
        #endregion ISaveAcquisitionToFileSettings

        #region ISaveDataToWavFileSettings
        public bool ReplaceSavedFile {
            get {
                return this.Instance.ReplaceSavedFile;
            }
            set {
                this.Instance.ReplaceSavedFile = value;
            }
        }
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth {
            get {
                return this.Instance.SavedAcquisitionBitDepth;
            }
            set {
                this.Instance.SavedAcquisitionBitDepth = value;
            }
        }
        public string SavedAcquisitionFolderName {
            get {
                return this.Instance.SavedAcquisitionFolderName;
            }
            set {
                this.Instance.SavedAcquisitionFolderName = value;
            }
        }
        public string SavedAcquisitionFileName {
            get {
                return this.Instance.SavedAcquisitionFileName;
            }
            set {
                this.Instance.SavedAcquisitionFileName = value;
            }
        }
        #endregion ISaveDataToWavFileSettings

        #region INoiseWeightingMeasurement
        public WeightingFilterType NoiseWeighting {
            get {
                return this.Instance.NoiseWeighting;
            }
            set {
                this.Instance.NoiseWeighting = value;
            }
        }
        #endregion INoiseWeightingMeasurement

        #region ILowpassFilterMeasurement
        public DoubleSetting LowpassFilterFrequency {
            get {
                return new DoubleSetting(this.Instance.LowpassFilterFrequency);
            }
        }
        public MeasurementLowpassFilterType LowpassFilterType {
            get {
                return this.Instance.LowpassFilterType;
            }
            set {
                this.Instance.LowpassFilterType = value;
            }
        }
        #endregion ILowpassFilterMeasurement

        #region IHighpassFilterMeasurement
        public DoubleSetting HighpassFilterFrequency {
            get {
                return new DoubleSetting(this.Instance.HighpassFilterFrequency);
            }
        }
        public MeasurementHighpassFilterType HighpassFilterType {
            get {
                return this.Instance.HighpassFilterType;
            }
            set {
                this.Instance.HighpassFilterType = value;
            }
        }
        #endregion IHighpassFilterMeasurement
    }
}
