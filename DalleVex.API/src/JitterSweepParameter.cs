namespace DalleVex.API {
  /// <summary>
  /// Specifies the swept jitter parameter.
  /// </summary>
  public enum JitterSweepParameter {
    /// <summary>
    /// Frequency is 0 and Level 1; values come from declaration order.
    /// </summary>
    Frequency,
    Level,
  }
}
