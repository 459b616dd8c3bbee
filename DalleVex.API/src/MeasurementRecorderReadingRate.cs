namespace DalleVex.API {
  /// <summary>
  /// Specifies the reading rate of the measurement recorder.
  /// </summary>
  public enum MeasurementRecorderReadingRate {
    /// <summary>
    /// The value rises as the rate falls: TwentyPerSec is 0, EveryTenSec 8.
    /// </summary>
    TwentyPerSec,
    TenPerSec,
    FivePerSec,
    ThreePerSec,
    TwoPerSec,
    OnePerSec,
    EveryTwoSec,
    EveryFiveSec,
    EveryTenSec,
  }
}
