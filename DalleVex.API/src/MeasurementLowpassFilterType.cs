namespace DalleVex.API {
  /// <summary>
  /// Specifies the lowpass filter of a measurement.
  /// </summary>
  public enum MeasurementLowpassFilterType {
    /// <summary>
    /// Shares values 0 to 2 with MeasurementHighpassFilterType's first three members.
    /// </summary>
    SignalPath,
    Butterworth,
    Elliptic,
  }
}
