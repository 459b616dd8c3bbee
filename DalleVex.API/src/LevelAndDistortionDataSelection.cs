namespace DalleVex.API {
  /// <summary>
  /// Specifies the data selection of a level and distortion trace.
  /// </summary>
  public enum LevelAndDistortionDataSelection {
    /// <summary>
    /// AllTracesOneChannel is 0, so it is the default data selection.
    /// </summary>
    AllTracesOneChannel,
    AllChannelsOneTrace,
  }
}
