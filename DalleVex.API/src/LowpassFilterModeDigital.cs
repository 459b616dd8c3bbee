namespace DalleVex.API {
  /// <summary>
  /// Specifies the digital lowpass filter mode.
  /// </summary>
  public enum LowpassFilterModeDigital {
    /// <summary>
    /// LpFsOver2 is 0 and the default; Butterworth is 1, Elliptic 2.
    /// </summary>
    LpFsOver2,
    Butterworth,
    Elliptic,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    UserSetting,
    WidebandFs40,
    WidebandFs50,
  }
}
