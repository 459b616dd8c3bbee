namespace DalleVex.API {
  /// <summary>
  /// Specifies where jitter is applied.
  /// </summary>
  public enum JitterApplication {
    /// <summary>
    /// DigitalOutput is 0, so default(JitterApplication) selects it; RefSync is 1.
    /// </summary>
    DigitalOutput,
    RefSync,
    DigitalInput,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    Analog,
  }
}
