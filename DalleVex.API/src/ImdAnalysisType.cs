namespace DalleVex.API {
  /// <summary>
  /// Specifies the IMD analysis type.
  /// </summary>
  public enum ImdAnalysisType {
    /// <summary>
    /// SmpteDin is 0, so an unset ImdAnalysisType field reads as SmpteDin.
    /// </summary>
    SmpteDin,
    Dfd,
    Ccif,
    Dim,
  }
}
