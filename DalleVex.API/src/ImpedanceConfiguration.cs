namespace DalleVex.API {
  /// <summary>
  /// Specifies the impedance measurement configuration.
  /// </summary>
  public enum ImpedanceConfiguration {
    /// <summary>
    /// Internal is 0 and the default; External2Ch is 1, External1Ch 2.
    /// </summary>
    Internal,
    External2Ch,
    External1Ch,
  }
}
