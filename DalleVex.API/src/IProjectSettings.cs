using DalleVex.API.Attributes;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Project settings not concerning graph styling
    /// </summary>
    public interface IProjectSettings
    {
        /// <summary>
        /// Specifies whether to save the graph data into the APRJ file
        /// </summary>
        bool SaveGraphData { get; set; }
        /// <summary>
        /// Specifies whether to show the time that each trace was measured in the copy source to the clipboard
        /// </summary>
        bool ShowMeasuredTime { get; set; }
        /// <summary>
        /// Specifies whether to show the graph selector on each tab (only in the GUI)
        /// </summary>
        bool ShowGraphSelector { get; set; }

        /// <summary>
        /// Gets the number of cycle indicies
        /// </summary>
        int TraceStyleCycleCount { get; }
        /// <summary>
        /// Gets the color of a trace style cycle at a specified index
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        /// <param name="styleIndex">The index of the trace in the trace cycle</param>
        /// <returns>Color of the specified cycle and trace</returns>
        Color GetTraceColor(int cycleIndex, int styleIndex);
        /// <summary>
        /// Sets the color of a trace style cycle at a specified index
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        /// <param name="styleIndex">The index of the trace in the trace cycle</param>
        /// <param name="color">The color to set the trace to</param>
        void SetTraceColor(int cycleIndex, int styleIndex, Color color);
        /// <summary>
        /// Gets the line style at a specified cycle index and trace index
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        /// <param name="styleIndex">The index of the trace in the trace cycle</param>
        /// <returns>The line style of the specified cycle and trace</returns>
        DashStyle GetLineStyle(int cycleIndex, int styleIndex);
        /// <summary>
        /// Sets the line style at a specified cycle index and trace index
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        /// <param name="styleIndex">The index of the trace in the trace cycle</param>
        /// <param name="lineStyle">The line style to set the trace to</param>
        void SetLineStyle(int cycleIndex, int styleIndex, DashStyle lineStyle);
        /// <summary>
        /// Gets the line width of the trace at a specified cycle index and trace index
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        /// <param name="styleIndex">The index of the trace in the trace cycle</param>
        /// <returns>The line width of the specified cycle and trace</returns>
        int GetLineWidth(int cycleIndex, int styleIndex);
        /// <summary>
        /// Sets the line width of the trace at a specified cycle index and trace index
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        /// <param name="styleIndex">The index of the trace in the trace cycle</param>
        /// <param name="lineWidth">The line width to set the trace to</param>
        void SetLineWidth(int cycleIndex, int styleIndex, int lineWidth);
        /// <summary>
        /// Resets the line styles and line widths of the cycle
        /// </summary>
        /// <param name="cycleIndex">Cycle index</param>
        void ResetStyles(int cycleIndex);
        /// <summary>
        /// Exports the Trace/Cycle Styles to the specified file name
        /// </summary>
        /// <param name="fileName"></param>
        void ExportTraceCycleStyles(string fileName);
        /// <summary>
        /// Imports the Trace/Cycle Styles from the specified file name
        /// </summary>
        /// <param name="fileName"></param>
        void ImportTraceCycleStyles(string fileName);

        /// <summary>
        /// Global setting of defining of the maximum voltage permitted
        /// </summary>
        IGlobalVMaxSettings GlobalVmax { get; }
        /// <summary>
        /// Determines the behavior of change the setup if a graph has a transducer fault
        /// </summary>
        TransducerFault TransducerCurrentLimitFault { get; set; }

    }
}
