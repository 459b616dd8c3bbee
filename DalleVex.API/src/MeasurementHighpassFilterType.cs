namespace DalleVex.API {
  /// <summary>
  /// Specifies the highpass filter of a measurement.
  /// </summary>
  public enum MeasurementHighpassFilterType {
    /// <summary>
    /// SignalPath is 0; Butterworth 1 and Elliptic 2, as in MeasurementLowpassFilterType.
    /// </summary>
    SignalPath,
    Butterworth,
    Elliptic,
    DC,
    AC,
  }
}
