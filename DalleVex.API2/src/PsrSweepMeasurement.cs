namespace DalleVex.API {
    using System;
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class PsrSweepMeasurement {
        internal readonly IPsrSweepMeasurement Instance;
        
        internal PsrSweepMeasurement(IPsrSweepMeasurement instance) {
            this.Instance = instance;
        }
        public PsrSweepGenerator Generator {
            get {
                return new PsrSweepGenerator(this.Instance.Generator);
            }
        }
        
        public PsrSettlingParametersCollection Settling {
            get {
                return new PsrSettlingParametersCollection(this.Instance.Settling);
            }
        }
        
        public XYGraph Psr {
            get {
                return new XYGraph(this.Instance.Psr);
            }
        }
        
        public XYGraph PsrPlusN {
            get {
                return new XYGraph(this.Instance.PsrPlusN);
            }
        }
        
        public XYGraph Psrr {
            get {
                return new XYGraph(this.Instance.Psrr);
            }
        }
        
        public XYGraph PsrrPlusN {
            get {
                return new XYGraph(this.Instance.PsrrPlusN);
            }
        }
        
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
        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex) {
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
        
        public WeightingFilterType NoiseWeighting {
            get {
                return this.Instance.NoiseWeighting;
            }
            set {
                this.Instance.NoiseWeighting = value;
            }
        }
    }
}
