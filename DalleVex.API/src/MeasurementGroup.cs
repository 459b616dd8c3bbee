using System;
using System.ComponentModel;

namespace DalleVex.API {
  /// <summary>
  /// Specifies groups of measurements.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Flags]
  public enum MeasurementGroup {
    /// <summary>
    /// Single bits combine by OR; All is bit 128, not their union.
    /// </summary>
    None = 0,
    Basic = 1,
    Meters = 2,
    Sweeps = 4,
    Distortion = 8,
    Crosstalk = 16,
    Perceptual = 32,
    Acoustic = 64,
    All = 128,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    BasicMeasurement = Basic,
    Custom = 256,
  }
}
