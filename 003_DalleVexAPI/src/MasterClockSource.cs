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
  }
}
