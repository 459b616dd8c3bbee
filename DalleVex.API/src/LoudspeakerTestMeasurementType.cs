namespace DalleVex.API {
  /// <summary>
  /// Specifies the loudspeaker test measurement type.
  /// </summary>
  public enum LoudspeakerTestMeasurementType {
    /// <summary>
    /// VdrvrAndVsense is 0 here but 1 in ImpedanceMeasurementType; same names, different values.
    /// </summary>
    VdrvrAndVsense,
    VsenseOnly,
  }
}
