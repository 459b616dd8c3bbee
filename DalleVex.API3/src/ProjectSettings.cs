/*
 * Exposes project display and trace-style settings to COM callers; every property and method
 * forwards to the wrapped IProjectSettings, converting enums by cast, colors and dash styles
 * through the ToAP, ToColor and ToDashStyle helpers, and nesting GlobalVmax in its own wrapper.
 * Trace styles are addressed by a cycle index and a style index, and TraceStyleCycleCount is read
 * from the inner settings.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProjectSettings
    {
        internal IProjectSettings Instance { get; }

        internal ProjectSettings(IProjectSettings instance)
        {
            Instance = instance;
        }

        public bool SaveGraphData
        {
            get => Instance.SaveGraphData;
            set => Instance.SaveGraphData = value;
        }

        public bool ShowMeasuredTime
        {
            get => Instance.ShowMeasuredTime;
            set => Instance.ShowMeasuredTime = value;
        }

        public bool ShowGraphSelector
        {
            get => Instance.ShowGraphSelector;
            set => Instance.ShowGraphSelector = value;
        }

        public int TraceStyleCycleCount => Instance.TraceStyleCycleCount;

        /// <summary>
        /// A new GlobalVMaxSettings wrapper is built on each read, around whatever object the inner
        /// settings return at that moment.
        /// </summary>
        public GlobalVMaxSettings GlobalVmax => new GlobalVMaxSettings(Instance.GlobalVmax);

        public TransducerFault TransducerCurrentLimitFault
        {
            get => (TransducerFault)Instance.TransducerCurrentLimitFault;
            // The value is cast to the DalleVex.API enum by its underlying number; C# does no
            // range check, so an undefined value reaches the inner setting unchanged.
            set => Instance.TransducerCurrentLimitFault = (DalleVex.API.TransducerFault)value;
        }

        /// <summary>
        /// Reads the inner color for one cycle and style slot and converts it to APColor with ToAP;
        /// SetTraceColor makes the reverse conversion with ToColor.
        /// </summary>
        public APColor GetTraceColor(int cycleIndex, int styleIndex)
        {
            return Instance.GetTraceColor(cycleIndex, styleIndex).ToAP();
        }

        public void SetTraceColor(int cycleIndex, int styleIndex, APColor color)
        {
            Instance.SetTraceColor(cycleIndex, styleIndex, color.ToColor());
        }

        public APDashStyle GetLineStyle(int cycleIndex, int styleIndex)
        {
            return Instance.GetLineStyle(cycleIndex, styleIndex).ToAP();
        }

        public void SetLineStyle(int cycleIndex, int styleIndex, APDashStyle lineStyle)
        {
            Instance.SetLineStyle(cycleIndex, styleIndex, lineStyle.ToDashStyle());
        }

        public int GetLineWidth(int cycleIndex, int styleIndex)
        {
            return Instance.GetLineWidth(cycleIndex, styleIndex);
        }

        public void SetLineWidth(int cycleIndex, int styleIndex, int lineWidth)
        {
            Instance.SetLineWidth(cycleIndex, styleIndex, lineWidth);
        }

        public void ResetStyles(int cycleIndex)
        {
            Instance.ResetStyles(cycleIndex);
        }

        public void ExportTraceCycleStyles(string fileName)
        {
            Instance.ExportTraceCycleStyles(fileName);
        }

        public void ImportTraceCycleStyles(string fileName)
        {
            Instance.ImportTraceCycleStyles(fileName);
        }
    }
}
