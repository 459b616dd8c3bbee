namespace DalleVex.API {
  /// <summary>
  /// Provides access to the settings of an xy graph.
  /// </summary>
  public interface IXYGraphSettings : IGraph, ISequenceResultGraph, IDockableWindowBase {
    /// <summary>
    /// Gets the x axis of the graph.
    /// </summary>
    IGraphAxis XAxis { get; }

    /// <summary>
    /// Gets the y axis of the graph.
    /// </summary>
    IGraphAxis YAxis { get; }

    /// <summary>
    /// Specifies whether the legend is visible.
    /// </summary>
    bool LegendVisible { get; set; }

    /// <summary>
    /// Specifies whether markers are shown.
    /// </summary>
    bool ShowMarkers { get; set; }

    /// <summary>
    /// Specifies whether the x labels are shown.
    /// </summary>
    bool ShowXLabels { get; set; }

    /// <summary>
    /// Specifies whether the y labels are shown.
    /// </summary>
    bool ShowYLabels { get; set; }

    /// <summary>
    /// Specifies which indicators are shown.
    /// </summary>
    ShowIndicatorsType ShowIndicators { get; set; }

    /// <summary>
    /// Fits the view to the data of the graph.
    /// </summary>
    void FitDataToView();

    /// <summary>
    /// Gets the trace styles of a result or an acquired data.
    /// </summary>
    /// <param name="dataType">Specify whether the index is a graph or capture index.</param>
    /// <param name="dataIndex">The data index.</param>
    /// <param name="axis">The axis of the traces.</param>
    IXYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the count of acquisitions.
    /// </summary>
    int AcquisitionCount { get; }

    /// <summary>
    /// Clears the data at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    void ClearData(int index);

    /// <summary>
    /// Clears the data of the specified type at the specified index.
    /// </summary>
    /// <param name="dataType">Specify whether the index is a graph or capture index.</param>
    /// <param name="index">The index.</param>
    void ClearData(SourceDataType dataType, int index);

    /// <summary>
    /// Gets the data type at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    SourceDataType GetDataType(int index);

    /// <summary>
    /// Gets the data index at the specified index.
    /// </summary>
    /// <param name="index">The index.</param>
    int GetDataIndex(int index);

    /// <summary>
    /// Specifies whether the data points are raw or interpolated.
    /// </summary>
    NumberOfGraphPoints NumberOfDataPoints { get; set; }

    /// <summary>
    /// The number of interpolated data points.
    /// </summary>
    int NumberOfDataPointsCount { get; set; }

    /// <summary>
    /// Gets the count of channels.
    /// </summary>
    int ChannelCount { get; }

    /// <summary>
    /// Gets the names of the channels.
    /// </summary>
    string[] ChannelNames { get; }
  }
}
