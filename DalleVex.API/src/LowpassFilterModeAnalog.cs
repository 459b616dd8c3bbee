namespace DalleVex.API {
  /// <summary>
  /// Specifies the analog lowpass filter mode.
  /// </summary>
  public enum LowpassFilterModeAnalog {
    /// <summary>
    /// Butterworth is 3 here but 1 in LowpassFilterModeDigital, so values differ.
    /// </summary>
    AdcPassband,
    LpAes17_20k,
    LpAes17_40k,
    Butterworth,
    Elliptic,
  }
}
