namespace DalleVex.API {
  /// <summary>
  /// Specifies the jitter generator output signal.
  /// </summary>
  public enum JitterGeneratorOutputSignal {
    /// <summary>
    /// JitterSec is 0 here but 2 in MeasureJitterInputSignal, so values differ.
    /// </summary>
    JitterSec,
    JitterUI,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    Seconds = JitterSec,
    UI = JitterUI,
  }
}
