namespace DalleVex.API {
    using System;
    using DalleVex.API;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class RatioToneMeterGraph {
        internal readonly IRatioToneMeterGraph Instance;
        
        internal RatioToneMeterGraph(IRatioToneMeterGraph instance) {
            this.Instance = instance;
        }
        public MultitoneLevelRatioType RatioType {
            get {
                return this.Instance.RatioType;
            }
            set {
                this.Instance.RatioType = value;
            }
        }
        
        public int ToneCount {
            get {
                return this.Instance.ToneCount;
            }
        }
        
        public bool IsSelectedToneCrosstalk {
            get {
                return this.Instance.IsSelectedToneCrosstalk;
            }
        }
        
        public int SelectedToneIndex {
            get {
                return this.Instance.SelectedToneIndex;
            }
            set {
                this.Instance.SelectedToneIndex = value;
            }
        }
        
        public string[] Tones {
            get {
                return this.Instance.Tones;
            }
        }
        
        public GraphAxis Axis {
            get {
                return new GraphAxis(this.Instance.Axis);
            }
        }
        
        public MeterLimits Limits {
            get {
                return new MeterLimits(this.Instance.Limits);
            }
        }
        
        public int ChannelCount {
            get {
                return this.Instance.ChannelCount;
            }
        }
        
        public string[] ChannelNames {
            get {
                return this.Instance.ChannelNames;
            }
        }
        public double[] GetValues() {
            return this.Instance.GetValues();
        }
        public double[] GetValues(string Unit) {
            return this.Instance.GetValues(Unit);
        }
        public string[] GetText() {
            return this.Instance.GetText();
        }
        public string[] GetText(string Unit) {
            return this.Instance.GetText(Unit);
        }
        public void ExportData(string fileName, string unit) {
            this.Instance.ExportData(fileName, unit);
        }
        public void ExportData(string fileName, string unit, bool[] selectedChannels) {
            this.Instance.ExportData(fileName, unit, selectedChannels);
        }
        public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append) {
            this.Instance.ExportData(fileName, unit, selectedChannels, append);
        }
        public string GetTraceName(int traceIndex) {
            return this.Instance.GetTraceName(traceIndex);
        }
        public void SetTraceName(int traceIndex, string name) {
            this.Instance.SetTraceName(traceIndex, name);
        }
        public System.Drawing.Color GetTraceColor(int traceIndex) {
            return this.Instance.GetTraceColor(traceIndex);
        }
        public void SetTraceColor(int traceIndex, System.Drawing.Color color) {
            this.Instance.SetTraceColor(traceIndex, color);
        }
        public void ResetTraceStyle(int traceIndex) {
            this.Instance.ResetTraceStyle(traceIndex);
        }
        public void FitDataToView() {
            this.Instance.FitDataToView();
        }
        
        public bool IsVisible {
            get {
                return this.Instance.IsVisible;
            }
        }
        
        public GraphTitle Title {
            get {
                return new GraphTitle(this.Instance.Title);
            }
        }
        
        public DynamicResultGraph Result {
            get {
                return new DynamicResultGraph(this.Instance.Result);
            }
        }
        
        public TelviRixInputSelection Input {
            get {
                return this.Instance.Input;
            }
        }
        
        public MeasurementResultType[] DerivedResultTypes {
            get {
                return this.Instance.DerivedResultTypes;
            }
        }
        
        public string[] DerivedResultTypeNames {
            get {
                return this.Instance.DerivedResultTypeNames;
            }
        }
        
        public System.DateTime TimeStamp {
            get {
                return this.Instance.TimeStamp;
            }
        }
        
        public string Message {
            get {
                return this.Instance.Message;
            }
        }
        public void Show() {
            this.Instance.Show();
        }
        public void Save(string filename, GraphImageType type) {
            this.Instance.Save(filename, type);
        }
        public void Save(string filename, GraphImageType type, int width, int height) {
            this.Instance.Save(filename, type, width, height);
        }
        public void SaveReport(string fileName, ReportExportFormat format) {
            this.Instance.SaveReport(fileName, format);
        }
        public void CopyToClipboard() {
            this.Instance.CopyToClipboard();
        }
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
            return new Graph(this.Instance.AddDerivedResult(derivedResultType));
        }
        public Graph AddDerivedResult(string derivedResultTypeName) {
            return new Graph(this.Instance.AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal() {
            this.Instance.SetZoomPanToOriginal();
        }
        
        public string Name {
            get {
                return this.Instance.Name;
            }
            set {
                this.Instance.Name = value;
            }
        }
        
        public bool IsValid {
            get {
                return this.Instance.IsValid;
            }
        }
        
        public MeasurementResultType ViewType {
            get {
                return this.Instance.ViewType;
            }
        }
        
        public bool Checked {
            get {
                return this.Instance.Checked;
            }
            set {
                this.Instance.Checked = value;
            }
        }
        
        public bool IsSource {
            get {
                return this.Instance.IsSource;
            }
        }
        
        public bool IsDerived {
            get {
                return this.Instance.IsDerived;
            }
        }
        
        public bool IsDocked {
            get {
                return this.Instance.IsDocked;
            }
        }
        public void Dock() {
            this.Instance.Dock();
        }
        public void Undock() {
            this.Instance.Undock();
        }
    }
}
