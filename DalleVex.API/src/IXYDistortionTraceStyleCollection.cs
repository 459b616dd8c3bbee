using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalleVex.API {
  
  /// <summary>
  /// Provides access to trace styles in a collection of distortion traces of an xy graph.
  /// </summary>
  public interface IXYDistortionTraceStyleCollection {

    /// <summary>
    /// Gets the count of traces in this collection.
    /// </summary>
    int Count { get; }

    /// <summary>
    /// Gets the color of the trace at the specified trace and harmonic indices.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    Color GetColor(int traceIndex, int harmonicIndex);

    /// <summary>
    /// Sets the color of the trace at the specified trace and harmonic indices.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="color">The color to set.</param>
    void SetColor(int traceIndex, int harmonicIndex, Color color);

    /// <summary>
    /// Gets the name of the trace.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    string GetName(int traceIndex, int harmonicIndex);

    /// <summary>
    /// Sets the name of the trace.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="name">The name to set.</param>
    void SetName(int traceIndex, int harmonicIndex, string name);

    /// <summary>
    /// Gets the line style of the trace.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    DashStyle GetLineStyle(int traceIndex, int harmonicIndex);

    /// <summary>
    /// Sets the line style of the trace.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="lineStyle">The line style to set.</param>
    void SetLineStyle(int traceIndex, int harmonicIndex, DashStyle lineStyle);

    /// <summary>
    /// Gets the line width of the trace
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    int GetLineWidth(int traceIndex, int harmonicIndex);

    /// <summary>
    /// Sets the line width of the trace.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="lineWidth">The line width to set.</param>
    void SetLineWidth(int traceIndex, int harmonicIndex, int lineWidth);

    /// <summary>
    /// Gets a boolean value indicating whether the trace is visible or not.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    bool GetVisible(int traceIndex, int harmonicIndex);

    /// <summary>
    /// Sets a boolean value indicating whether the trace is visible or not.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="visible">The visible value to set.</param>
    void SetVisible(int traceIndex, int harmonicIndex, bool visible);

    /// <summary>
    /// Reset the trace style to the default value.
    /// </summary>
    /// <param name="traceIndex">The trace index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    void ResetTraceStyle(int traceIndex, int harmonicIndex);
  }
}
