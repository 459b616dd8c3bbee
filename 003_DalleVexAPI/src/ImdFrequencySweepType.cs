namespace DalleVex.API {
  /// <summary>
  /// Specifies which IMD frequency is swept.
  /// </summary>
  public enum ImdFrequencySweepType {
    /// <summary>
    /// Frequency1 is 0 and Frequency2 is 1, set by declaration order.
    /// </summary>
    Frequency1,
    Frequency2,
  }
}
