namespace DalleVex.API {
  /// <summary>
  /// Specifies the impedance measurement type.
  /// </summary>
  public enum ImpedanceMeasurementType {
    /// <summary>
    /// VdrvrOnly is 0, VdrvrAndVsense 1 and VsenseOnly 2 by declaration order.
    /// </summary>
    VdrvrOnly,
    VdrvrAndVsense,
    VsenseOnly,
  }
}
