using System;
using DalleVex.API.Attributes;

namespace DalleVex.API {
  /// <summary>
  /// This enum type is obsolete.
  /// </summary>
  [Obsolete("This enum type is obsolete. Use SavedAcquisitionBitDepthType instead.")]
  [ObsoleteInVersion("6.0")]
  public enum MeasurementRecorderBitDepthType {
    /// <summary>
    /// Obsolete without the error flag, so uses still compile with a warning.
    /// </summary>
    BitDepth16,
    BitDepth24,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    Bits32,
    Single,
    ThirtyTwoBit,
    SixteenBit = BitDepth16,
    TwentyFourBit = BitDepth24,
    TwentyFour = BitDepth24,
    Bits24 = BitDepth24,
  }
}
