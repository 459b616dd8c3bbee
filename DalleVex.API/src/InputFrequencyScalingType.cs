namespace DalleVex.API {
  /// <summary>
  /// Specifies how input frequencies are scaled.
  /// </summary>
  public enum InputFrequencyScalingType {
    /// <summary>
    /// InputRate is 0, so default(InputFrequencyScalingType) selects InputRate scaling.
    /// </summary>
    InputRate,
    OutputSampleRate,
    FixedRate,
  }
}
