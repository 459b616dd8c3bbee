namespace DalleVex.API {
  /// <summary>
  /// Specifies the loudspeaker test configuration.
  /// </summary>
  public enum LoudspeakerTestConfiguration {
    /// <summary>
    /// External2Ch is 0 here but 1 in ImpedanceConfiguration, so values differ.
    /// </summary>
    External2Ch,
    External1Ch,
  }
}
