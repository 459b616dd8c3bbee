namespace DalleVex.API {
  /// <summary>
  /// Specifies the status of a limit check.
  /// </summary>
  public enum LimitStatus {
    /// <summary>
    /// Passed is 0, Warning 1, Failed 2, so a default status reads Passed.
    /// </summary>
    Passed,
    Warning,
    Failed,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    NA,
    NotRun,
    PartiallyComplete,
    Pass = Passed,
    Fail = Failed,
    LimitFail = Failed,
  }
}
