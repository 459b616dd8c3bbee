namespace DalleVex.API {
  /// <summary>
  /// Provides access to to the distortion values of the data.
  /// </summary>
  public interface IXyDistortionValues {
    /// <summary>
    /// Gets the X values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the X values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the X values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="xUnit">The unit in which to request the x values (use <see cref="IXYGraphSettings.XAxis"/> to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(int ch, int harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the X values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="xUnit">The unit in which to request the x values (use <see cref="IXYGraphSettings.XAxis"/> to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetXValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified harmonic index of the distortion trace at the trace index in the graph units
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified harmonic index of the distortion trace at the trace index in the graph units.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified harmonic index of the distortion trace at the trace index in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="xUnit">The unit in which to request the text representation of the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(int ch, int harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the X values of the specified harmonic index of the distortion trace at the trace index in the specified unit.
    /// </summary>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="xUnit">The unit in which to request the text representation of the x values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetXText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string xUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="yUnit">The unit in which to request the y values (use <see cref="IXYGraphSettings.YAxis"/> to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(int ch, int harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the Y values of the specified harmonic index of the distortion trace at the trace index
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="yUnit">The unit in which to request the y values (use <see cref="IXYGraphSettings.YAxis"/> to specify graph units).</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    double[] GetYValues(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified harmonic index of the distortion trace at the trace index in the graph units
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(int ch, int harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified harmonic index of the distortion trace at the trace index in the graph units.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified harmonic index of the distortion trace at the trace index in the specified unit.
    /// </summary>
    /// <param name="ch">The 0 based input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="yUnit">The unit in which to request the text representation of the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(int ch, int harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left);

    /// <summary>
    /// Gets the text of the Y values of the specified harmonic index of the distortion trace at the trace index in the specified unit.
    /// </summary>
    /// <param name="ch">The input channel index.</param>
    /// <param name="harmonicIndex">The harmonic index.</param>
    /// <param name="yUnit">The unit in which to request the text representation of the y values.</param>
    /// <param name="axis">Specifies whether to return the primary (<see cref="VerticalAxis.Left"/>) or the <see cref="VerticalAxis.Right"/> graph data.</param>
    string[] GetYText(InputChannelIndex ch, DistortionHarmonicIndex harmonicIndex, string yUnit, VerticalAxis axis = VerticalAxis.Left);
  }
}
