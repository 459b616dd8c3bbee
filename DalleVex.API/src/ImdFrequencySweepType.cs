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
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    SweepStart2,
  }
}
