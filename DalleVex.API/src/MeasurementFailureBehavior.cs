namespace DalleVex.API {
  /// <summary>
  /// Specifies what happens when a measurement fails.
  /// </summary>
  public enum MeasurementFailureBehavior {
    /// <summary>
    /// CancelSequence is 0, so the default value cancels; AutoRetry is 3.
    /// </summary>
    CancelSequence,
    AllowRetry,
    ContinueSequence,
    AutoRetry,
  }
}
