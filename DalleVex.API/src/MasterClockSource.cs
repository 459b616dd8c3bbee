namespace DalleVex.API {
  /// <summary>
  /// Specifies the master clock source.
  /// </summary>
  public enum MasterClockSource {
    /// <summary>
    /// Internal is 0, so default(MasterClockSource) selects the internal source.
    /// </summary>
    Internal,
    External,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    INTERNAL = Internal,
  }
}
