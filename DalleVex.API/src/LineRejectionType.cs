namespace DalleVex.API {
  /// <summary>
  /// Specifies the line rejection.
  /// </summary>
  public enum LineRejectionType {
    /// <summary>
    /// LineNone is 0, so default means no rejection; Line50 is 1, not 50.
    /// </summary>
    LineNone,
    Line50,
    Line60,
  }
}
