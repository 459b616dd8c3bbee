namespace DalleVex.API {
  /// <summary>
  /// Specifies the measurand.
  /// </summary>
  public enum MeasurandType {
    /// <summary>
    /// Auto is 0, so an unset measurand field reads as Auto.
    /// </summary>
    Auto,
    Voltage,
    Digital,
    Acoustic,
    Current,
    Jitter,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    AcousticMeasurement,
    Analog,
    AnalogMeasurement,
  }
}
