namespace DalleVex.API {
  /// <summary>
  /// Specifies the input signal of a jitter measurement.
  /// </summary>
  public enum MeasureJitterInputSignal {
    /// <summary>
    /// Audio is 0, JitterUI 1, JitterSec 2: the reverse of JitterGeneratorOutputSignal.
    /// </summary>
    Audio,
    JitterUI,
    JitterSec,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    Off,
  }
}
