namespace DalleVex.API {
  /// <summary>
  /// Specifies the kind of user input step.
  /// </summary>
  public enum InputStepType {
    /// <summary>
    /// PromptUserForInput is 0, so it is the default step kind.
    /// </summary>
    PromptUserForInput,
    PromptUserForPassFail,
    // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
    OperatorButtons,
    UserResponseRequired,
  }
}
