namespace DalleVex.API {
  /// <summary>
  /// Specifies the ISO R spacing.
  /// </summary>
  public enum IsoRSpacingType {
    /// <summary>
    /// Values are 0 to 3 by declaration order, not the R numbers.
    /// </summary>
    R10,
    R20,
    R40,
    R80,
  }
}
