namespace DalleVex.API {
  /// <summary>
  /// Provides access to the values of a result or an acquired data of an xy graph.
  /// </summary>
  public interface IXYValues {
    /// <summary>
    /// Gets the count of channels on the left axis.
    /// </summary>
    int ChannelCountLeft { get; }

    /// <summary>
    /// Gets the count of channels on the right axis.
    /// </summary>
    int ChannelCountRight { get; }

    /// <summary>
    /// Gets whether there is data on the right axis.
    /// </summary>
    bool HasRightAxisData { get; }

    /// <summary>
    /// Gets the X values of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(int ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the X values of the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the X values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="xUnit">The unit in which to request the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(int ch, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the X values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="xUnit">The unit in which to request the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(InputChannelIndex ch, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified channel in the graph units.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(int ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified channel in the graph units.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="xUnit">The unit in which to request the text representation of the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(int ch, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="xUnit">The unit in which to request the text representation of the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(InputChannelIndex ch, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(int ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="yUnit">The unit in which to request the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(int ch, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="yUnit">The unit in which to request the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(InputChannelIndex ch, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified channel in the graph units.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(int ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified channel in the graph units.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="yUnit">The unit in which to request the text representation of the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(int ch, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified channel in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="yUnit">The unit in which to request the text representation of the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(InputChannelIndex ch, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the timeout data of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    ITimeoutData GetTimeoutData(int ch, VerticalAxis axis = VerticalAxis.Left);
  }
}
