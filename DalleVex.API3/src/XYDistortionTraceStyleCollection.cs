/*
 * Wraps an IXYDistortionTraceStyleCollection for COM clients, exposing color, name, dash style,
 * line width and visibility for each trace and harmonic pair. Every getter and setter forwards the
 * traceIndex and harmonicIndex pair unchanged. Color and dash style are converted between the
 * inner collection's types and the AP types exposed here with ToAP, ToColor and ToDashStyle.
 */
using System.Drawing;
using System.Runtime;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class XYDistortionTraceStyleCollection
    {
        internal IXYDistortionTraceStyleCollection Instance { get; }

        internal XYDistortionTraceStyleCollection(IXYDistortionTraceStyleCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Count comes from the inner collection, and the index arguments below are never checked
        /// against it here.
        /// </summary>
        public int Count => Instance.Count;

        /// <summary>
        /// The inner System.Drawing.Color is converted through ToAP, and SetColor does the reverse
        /// with ToColor, so a get-then-set round trip depends on those two conversions agreeing.
        /// </summary>
        public APColor GetColor(int traceIndex, int harmonicIndex)
        {
            Color color = Instance.GetColor(traceIndex, harmonicIndex);
            return color.ToAP();
        }

        public void SetColor(int traceIndex, int harmonicIndex, APColor color)
        {
            Instance.SetColor(traceIndex, harmonicIndex, color.ToColor());
        }

        public string GetName(int traceIndex, int harmonicIndex)
        {
            return Instance.GetName(traceIndex, harmonicIndex);
        }

        public void SetName(int traceIndex, int harmonicIndex, string name)
        {
            Instance.SetName(traceIndex, harmonicIndex, name);
        }

        /// <summary>
        /// Dash style converts the same way, with ToAP on read and ToDashStyle on write.
        /// </summary>
        public APDashStyle GetLineStyle(int traceIndex, int harmonicIndex)
        {
            return Instance.GetLineStyle(traceIndex, harmonicIndex).ToAP();
        }

        public void SetLineStyle(int traceIndex, int harmonicIndex, APDashStyle lineStyle)
        {
            Instance.SetLineStyle(traceIndex, harmonicIndex, lineStyle.ToDashStyle());
        }

        public int GetLineWidth(int traceIndex, int harmonicIndex)
        {
            return Instance.GetLineWidth(traceIndex, harmonicIndex);
        }

        public void SetLineWidth(int traceIndex, int harmonicIndex, int lineWidth)
        {
            Instance.SetLineWidth(traceIndex, harmonicIndex, lineWidth);
        }

        public bool GetVisible(int traceIndex, int harmonicIndex)
        {
            return Instance.GetVisible(traceIndex, harmonicIndex);
        }

        public void SetVisible(int traceIndex, int harmonicIndex, bool visible)
        {
            Instance.SetVisible(traceIndex, harmonicIndex, visible);
        }

        /// <summary>
        /// Resets one trace and harmonic pair in the inner collection. This wrapper keeps no
        /// earlier style of its own to restore.
        /// </summary>
        public void ResetTraceStyle(int traceIndex, int harmonicIndex)
        {
            Instance.ResetTraceStyle(traceIndex, harmonicIndex);
        }
    }
}
