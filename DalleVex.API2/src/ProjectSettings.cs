using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Drawing2D;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProjectSettings
    {
        internal readonly IProjectSettings Instance;
        internal ProjectSettings(IProjectSettings instance)
        {
            Instance = instance;
        }

        public bool SaveGraphData { get { return Instance.SaveGraphData; } set { Instance.SaveGraphData = value; } }
        public bool ShowMeasuredTime { get { return Instance.ShowMeasuredTime; } set { Instance.ShowMeasuredTime = value; } }
        public bool ShowGraphSelector { get { return Instance.ShowGraphSelector; } set { Instance.ShowGraphSelector = value; } }
        public int TraceStyleCycleCount { get { return Instance.TraceStyleCycleCount; } }
        public GlobalVMaxSettings GlobalVmax { get { return new GlobalVMaxSettings(Instance.GlobalVmax); } }
        public TransducerFault TransducerCurrentLimitFault { get { return Instance.TransducerCurrentLimitFault; } set { Instance.TransducerCurrentLimitFault = value; } }
        public Color GetTraceColor(int cycleIndex, int styleIndex) { return Instance.GetTraceColor(cycleIndex, styleIndex); }
        public void SetTraceColor(int cycleIndex, int styleIndex, Color color) { Instance.SetTraceColor(cycleIndex, styleIndex, color); }
        public DashStyle GetLineStyle(int cycleIndex, int styleIndex) { return Instance.GetLineStyle(cycleIndex, styleIndex); }
        public void SetLineStyle(int cycleIndex, int styleIndex, DashStyle lineStyle) { Instance.SetLineStyle(cycleIndex, styleIndex, lineStyle); }
        public int GetLineWidth(int cycleIndex, int styleIndex) { return Instance.GetLineWidth(cycleIndex, styleIndex); }
        public void SetLineWidth(int cycleIndex, int styleIndex, int lineWidth) { Instance.SetLineWidth(cycleIndex, styleIndex, lineWidth); }
        public void ResetStyles(int cycleIndex) { Instance.ResetStyles(cycleIndex); }
        public void ExportTraceCycleStyles(string fileName) { Instance.ExportTraceCycleStyles(fileName); }
        public void ImportTraceCycleStyles(string fileName) { Instance.ImportTraceCycleStyles(fileName); }
    }
}
