namespace DalleVex.API {
  /// <summary>
  /// Identifies a measured input channel, or all channels.
  /// </summary>
  public enum MeasuredInputChannelIndex {
    /// <summary>
    /// All is -1 so Ch1 stays 0, matching InputChannelIndex values.
    /// </summary>
    All = -1,
    Ch1,
    Ch2,
    Ch3,
    Ch4,
    Ch5,
    Ch6,
    Ch7,
    Ch8,
    Ch9,
    Ch10,
    Ch11,
    Ch12,
    Ch13,
    Ch14,
    Ch15,
    Ch16,
  }
}
