namespace DalleVex.API {
  /// <summary>
  /// Provides access to graph data to import into an xy graph.
  /// </summary>
  public interface IXYImportData {
    /// <summary>
    /// Gets the unit of the x values.
    /// </summary>
    string XUnit { get; }

    /// <summary>
    /// Gets the unit of the y values.
    /// </summary>
    string YUnit { get; }

    /// <summary>
    /// Gets the count of channels.
    /// </summary>
    int ChannelCount { get; }

    /// <summary>
    /// Sets the data of the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="xValues">The x values.</param>
    /// <param name="yValues">The y values.</param>
    void SetChannelData(InputChannelIndex ch, double[] xValues, double[] yValues);

    /// <summary>
    /// Sets the data of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="xValues">The x values.</param>
    /// <param name="yValues">The y values.</param>
    void SetChannelData(int ch, double[] xValues, double[] yValues);

    /// <summary>
    /// Gets the x values of the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    double[] GetXValues(InputChannelIndex ch);

    /// <summary>
    /// Gets the x values of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    double[] GetXValues(int ch);

    /// <summary>
    /// Gets the y values of the specified channel.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    double[] GetYValues(InputChannelIndex ch);

    /// <summary>
    /// Gets the y values of the specified channel.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    double[] GetYValues(int ch);
  }
}
