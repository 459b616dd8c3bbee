namespace DalleVex.API {
  /// <summary>
  /// Specifies the IMD generator type.
  /// </summary>
  public enum ImdGeneratorType {
    /// <summary>
    /// Imd is 0, so default(ImdGeneratorType) selects Imd rather than File.
    /// </summary>
    Imd,
    File,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    Typical = Imd,
  }
}
