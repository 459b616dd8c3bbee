namespace DalleVex.API {
  /// <summary>
  /// Specifies the alignment of a logo.
  /// </summary>
  public enum LogoAlignment {
    /// <summary>
    /// TopLeft is 0 and the default; values run 0 to 2, left to right.
    /// </summary>
    TopLeft,
    TopCenter,
    TopRight,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    Center,
    Left,
    Right,
  }
}
