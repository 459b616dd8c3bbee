using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalleVex.API {
  /// <summary>
  /// Provides access to trace styles of the trace collection of an xy graph.
  /// </summary>
  public interface IXYTraceStyleCollection {
    /// <summary>
    /// Gets the count of traces in this collection.
    /// </summary>
    int Count { get; }

    /// <summary>
    /// Gets the color of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    Color GetColor(int traceIndex);

    /// <summary>
    /// Sets the color of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    /// <param name="color">The color to set.</param>
    void SetColor(int traceIndex, Color color);

    /// <summary>
    /// Gets the name of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    string GetName(int traceIndex);

    /// <summary>
    /// Sets the name of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    /// <param name="name">The name to set.</param>
    void SetName(int traceIndex, string name);

    /// <summary>
    /// Gets the line style of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    DashStyle GetLineStyle(int traceIndex);

    /// <summary>
    /// Sets the line style of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    /// <param name="lineStyle">The line style to set.</param>
    void SetLineStyle(int traceIndex, DashStyle lineStyle);

    /// <summary>
    /// Gets the line width of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    int GetLineWidth(int traceIndex);

    /// <summary>
    /// Sets the line width of the trace.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    /// <param name="lineWidth">The line width to set.</param>
    void SetLineWidth(int traceIndex, int lineWidth);

    /// <summary>
    /// Gets a boolean value indicating whether the trace is visible or not.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    bool GetVisible(int traceIndex);

    /// <summary>
    /// Sets a boolean value indicating whether the trace is visible or not.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    /// <param name="visible">The visible value to set.</param>
    void SetVisible(int traceIndex, bool visible);

    /// <summary>
    /// Reset the trace style to the default value.
    /// </summary>
    /// <param name="traceIndex">The index of the trace.</param>
    void ResetTraceStyle(int traceIndex);
  }
}
