using System;
using DalleVex.API.Attributes;

namespace DalleVex.API {
  /// <summary>
  /// Provides access to an XY graph screen and its data.
  /// </summary>
  public interface IXYGraph : IXYGraphWithLimits {
    /// <summary>
    /// Gets the interpolated graph data of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the x values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="yUnit">The unit in which to request the y values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated graph data of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the x values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="yUnit">The unit in which to request the y values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated graph data of a specific input channel acquisition in the current unit of the graph.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated graph data of a specific input channel acquisition in the current unit of the graph.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) graph data of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the x values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="yUnit">The unit in which to request the y values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphStringPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) graph data of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the x values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="yUnit">The unit in which to request the y values. Every i-th point of the arrays returned by GetXValues and GetYValues is coherent.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphStringPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) graph data of a specific input channel acquisition in the current unit of the graph.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphStringPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) graph data of a specific input channel acquisition in the current unit of the graph.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of <see cref="GraphStringPoint"/> structures. Empty if there is no coherent data for the input channel and acquisition index. Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated X values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated X values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated X values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the x values (use the XAxis.Unit to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated X values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The intput channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the x values(use the XAxis.Unit to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the X values of a specific input channel acquisition in the units of the graph.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the X values of a specific input channel acquisition in the units of the graph.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the X values of a specific input channel acquisition in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the text representation of the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the X values of a specific input channel acquisition in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="xUnit">The unit in which to request the text representation of the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of X values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated Y values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An arrayof Y values. Null if there is no data for the input channel and acquisition indez.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated Y values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);
    
    /// <summary>
    /// Gets the interpolated Y values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="yUnit">The unit in which to request the x values (use the YAxis.Unit to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the interpolated Y values of a specific input channel acquisition.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="yUnit">The unit in which to request the x values (use the YAxis.Unit to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is not interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the Y values of a specific input channel acquisition in the units of the graph.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the Y values of a specific input channel acquisition in the units of the graph.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the Y values of a specific input channel acquisition in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="yUnit">The unit in which to request the text representation of the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the raw (non-interpolated) text of the Y values of a specific input channel acquisition in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="acquisitionNumber">The acquisition index.</param>
    /// <param name="yUnit">The unit in which to request the text representation of the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    /// <returns>An array of Y values. Null if there is no data for the input channel and acquisition index.  Null if the data is interpolated (see <see cref="IXYGraphSettings.NumberOfDataPoints"/>).</returns>
    string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// This property is obsolete.
    /// </summary>
    [Obsolete("This property is obsolete.  Use IMeasurement.GetDataVisible or IMeasurement.SetDataVisible instead.", true)]
    [ObsoleteInVersion("4.0")]
    int ActiveAcquisition { get; set; }

    /// <summary>
    /// This property is obsolete.
    /// </summary>
    [Obsolete("This property is obsolete.  Use IMeasurement.GetDataVisible or IMeasurement.SetDataVisible instead.", true)]
    [ObsoleteInVersion("4.0")]
    void SetActiveAcquisition(SourceDataType dataType, int index);

    /// <summary>
    /// Gets the <see cref="IXYValues"/> object for a measurement result (<see cref="IResultGraph.ResultIndex"/>) or an acquired data (<see cref="IAcquiredDataGraph.CaptureIndex"/>).
    /// </summary>
    /// <param name="dataType">Specify whether to get a result (graph index) or an acquired data (capture index).</param>
    IXYValues GetData(SourceDataType dataType, int dataIndex);

    /// <summary>
    /// Gets the <see cref="IXYValues"/> object for a measurement result (<see cref="IResultGraph.ResultIndex"/>) or an acquired data (<see cref="IAcquiredDataGraph.CaptureIndex"/>).
    /// </summary>
    /// <param name="dataType">Specify whether to get a result (graph index) or an acquired data (capture index).</param>
    /// <param name="numberOfGraphPoints">Specify whether to get raw or interpolated data.</param>
    /// <param name="pointCount">This parameter is ignored. Reserved for future use.</param>
    IXYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount = 1200);

    /// <summary>
    /// Returns whether the result graph or the acquired data has data on the specified axis.
    /// </summary>
    /// <param name="dataType">Specify whether the index is a graph or capture index.</param>
    bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis);
  }
}
