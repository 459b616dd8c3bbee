using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class PolqaMeterGraph
    {
        internal readonly IPolqaMeterGraph Instance;
        internal PolqaMeterGraph(IPolqaMeterGraph instance)
        {
            Instance = instance;
        }

        public GraphAxis Axis { get { return new GraphAxis(((IMeterGraph)Instance).Axis); } }
        public MeterLimits Limits { get { return new MeterLimits(((IMeterGraph)Instance).Limits); } }
        public int ChannelCount { get { return ((IMeterGraph)Instance).ChannelCount; } }
        public string[] ChannelNames { get { return ((IMeterGraph)Instance).ChannelNames; } }
        public double[] GetValues() { return ((IMeterGraph)Instance).GetValues(); }
        public double[] GetValues(string Unit) { return ((IMeterGraph)Instance).GetValues(Unit); }
        public string[] GetText() { return ((IMeterGraph)Instance).GetText(); }
        public string[] GetText(string Unit) { return ((IMeterGraph)Instance).GetText(Unit); }
        public void ExportData(string fileName, string unit) { ((IMeterGraph)Instance).ExportData(fileName, unit); }
        public void ExportData(string fileName, string unit, bool[] selectedChannels) { ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels); }
        public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append) { ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append); }
        public string GetTraceName(int traceIndex) { return ((IMeterGraph)Instance).GetTraceName(traceIndex); }
        public void SetTraceName(int traceIndex, string name) { ((IMeterGraph)Instance).SetTraceName(traceIndex, name); }
        public System.Drawing.Color GetTraceColor(int traceIndex) { return ((IMeterGraph)Instance).GetTraceColor(traceIndex); }
        public void SetTraceColor(int traceIndex, System.Drawing.Color color) { ((IMeterGraph)Instance).SetTraceColor(traceIndex, color); }
        public void ResetTraceStyle(int traceIndex) { ((IMeterGraph)Instance).ResetTraceStyle(traceIndex); }
        public void FitDataToView() { ((IMeterGraph)Instance).FitDataToView(); }
        public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }
        public GraphTitle Title { get { return new GraphTitle(((IGraph)Instance).Title); } }
        public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)Instance).Result); } }
        public TelviRixInputSelection Input { get { return ((IGraph)Instance).Input; } }
        public MeasurementResultType[] DerivedResultTypes { get { return ((IGraph)Instance).DerivedResultTypes; } }
        public string[] DerivedResultTypeNames { get { return ((IGraph)Instance).DerivedResultTypeNames; } }
        public DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }
        public string Message { get { return ((IGraph)Instance).Message; } }
        public void Show() { ((IGraph)Instance).Show(); }
        public void Save(string filename, GraphImageType type) { ((IGraph)Instance).Save(filename, type); }
        public void Save(string filename, GraphImageType type, int width, int height) { ((IGraph)Instance).Save(filename, type, width, height); }
        public void SaveReport(string fileName, ReportExportFormat format) { ((IGraph)Instance).SaveReport(fileName, format); }
        public void CopyToClipboard() { ((IGraph)Instance).CopyToClipboard(); }
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType)); }
        public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }
        public void SetZoomPanToOriginal() { ((IGraph)Instance).SetZoomPanToOriginal(); }
        public string Name { get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }
        public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }
        public MeasurementResultType ViewType { get { return ((ISequenceResultGraph)Instance).ViewType; } }
        public bool Checked { get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }
        public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }
        public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }
        public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }
        public void Dock() { ((IDockableWindowBase)Instance).Dock(); }
        public void Undock() { ((IDockableWindowBase)Instance).Undock(); }
    }
}
