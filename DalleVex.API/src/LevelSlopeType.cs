namespace DalleVex.API {
  /// <summary>
  /// Specifies the level slope.
  /// </summary>
  public enum LevelSlopeType {
    /// <summary>
    /// Positive is 0, so an unset slope field reads as Positive.
    /// </summary>
    Positive,
    Negative,
  }
}
