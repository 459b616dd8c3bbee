namespace DalleVex.API {
  /// <summary>
  /// Specifies the jitter source.
  /// </summary>
  public enum JitterSource {
    /// <summary>
    /// Sine is 0, so default(JitterSource) selects a sine source.
    /// </summary>
    Sine,
    Square,
    Noise,
  }
}
