namespace DalleVex.API {
  /// <summary>
  /// Specifies which limits to import.
  /// </summary>
  public enum ImportLimitType {
    /// <summary>
    /// Both is its own value 2, not Upper and Lower combined as flags.
    /// </summary>
    Upper,
    Lower,
    Both,
  }
}
