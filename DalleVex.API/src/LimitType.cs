namespace DalleVex.API {
  /// <summary>
  /// Specifies the limit type.
  /// </summary>
  public enum LimitType {
    /// <summary>
    /// Upper is 0 and Lower 1, the same values as in ImportLimitType.
    /// </summary>
    Upper,
    Lower,
  }
}
