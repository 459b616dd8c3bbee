namespace DalleVex.API {
  /// <summary>
  /// Identifies an input channel.
  /// </summary>
  public enum InputChannelIndex {
    /// <summary>
    /// Ch1 is 0, so each member equals the 0 based index the int overloads take.
    /// </summary>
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
