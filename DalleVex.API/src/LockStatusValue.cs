namespace DalleVex.API {
  /// <summary>
  /// Specifies the lock status.
  /// </summary>
  public enum LockStatusValue {
    /// <summary>
    /// Locked is 0, so default(LockStatusValue) reports Locked, not Unlocked.
    /// </summary>
    Locked,
    Unlocked,
  }
}
