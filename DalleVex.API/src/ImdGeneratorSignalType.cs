namespace DalleVex.API {
  /// <summary>
  /// Specifies the IMD generator signal.
  /// </summary>
  public enum ImdGeneratorSignalType {
    /// <summary>
    /// Values follow declaration order from 0, so DIM_B8 is 8.
    /// </summary>
    Smpte10To1,
    Smpte4To1,
    Smpte1To1,
    Din,
    Dfd,
    DIM_30,
    DIM_100,
    DIM_B,
    DIM_B8,
  }
}
