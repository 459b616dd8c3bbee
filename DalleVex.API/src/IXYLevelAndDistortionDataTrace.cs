namespace DalleVex.API {

  /// <summary>
  /// Provides access to an xy derived data level and distortion trace object.
  /// </summary>
  public interface IXYLevelAndDistortionDataTrace : IXYDataTrace, IDerivedDataTrace {
    /// <summary>
    /// Select or Unselect a distortion trace to be visible or not depending on the selection value.
    /// </summary>
    /// <param name="harmIndex">The harmonic index to select or unselect.</param>
    /// <param name="selected">true: select the trace; false: unselect the trace.</param>
    void SelectHarmonic(DistortionHarmonicIndex harmIndex, bool selected);

    /// <summary>
    /// Select or Unselect a distortion trace to be visible or not depending on the selection value.
    /// </summary>
    /// <param name="harmIndex">The harmonic index to select or unselect.</param>
    /// <param name="selected">true: select the trace; false: unselect the trace.</param>
    void SelectHarmonic(int harmIndex, bool selected);

    /// <summary>
    /// Returns <b>true</b> if the distortion trace at the specified harmonic index is visible.
    /// </summary>
    bool IsHarmonicSelected(DistortionHarmonicIndex harmIndex);

    /// <summary>
    /// Returns <b>true</b> if the distortion trace at the specified harmonic index is visible.
    /// </summary>
    bool IsHarmonicSelected(int harmIndex);
  }
}
