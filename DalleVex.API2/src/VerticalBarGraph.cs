using System;
using System.CodeDom.Compiler;
using System.Drawing;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class VerticalBarGraph
    {
        internal readonly IVerticalBarGraph Instance;

        internal VerticalBarGraph(IVerticalBarGraph instance) { Instance = instance; }

        public GraphAxis Axis { get { return new GraphAxis(Instance.Axis); } }
        public InputChannelIndex DisplayChannel { get { return Instance.DisplayChannel; } set { Instance.DisplayChannel = value; } }
        public int ChannelCount { get { return Instance.ChannelCount; } }
        public int NumBarsPerChannel { get { return Instance.NumBarsPerChannel; } }
        public string[] ChannelNames { get { return Instance.ChannelNames; } }
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit) { return Instance.GetValues(ch, xUnit, yUnit); }
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit) { return Instance.GetValues(ch, xUnit, yUnit); }
        public GraphPoint[] GetValues(InputChannelIndex ch) { return Instance.GetValues(ch); }
        public GraphPoint[] GetVales(int ch) { return Instance.GetVales(ch); }
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit) { return Instance.GetText(ch, xUnit, yUnit); }
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit) { return Instance.GetText(ch, xUnit, yUnit); }
        public GraphStringPoint[] GetText(InputChannelIndex ch) { return Instance.GetText(ch); }
        public GraphStringPoint[] GetText(int ch) { return Instance.GetText(ch); }
        public Color GetTraceColor(int channelIndex, int traceIndex) { return Instance.GetTraceColor(channelIndex, traceIndex); }
        public void SetTraceColor(int channelIndex, int traceIndex, Color color) { Instance.SetTraceColor(channelIndex, traceIndex, color); }
        public void ResetTraceStyle(int channelIndex, int traceIndex) { Instance.ResetTraceStyle(channelIndex, traceIndex); }
        public void FitDataToView() { Instance.FitDataToView(); }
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
