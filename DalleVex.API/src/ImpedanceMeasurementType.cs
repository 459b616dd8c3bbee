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
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    VdrvrVsense,
    Vdrvr_Only = VdrvrOnly,
    Vsense_Only = VsenseOnly,
  }
}
