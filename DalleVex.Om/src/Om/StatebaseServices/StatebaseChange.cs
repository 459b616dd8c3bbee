namespace DalleVex.Om.StatebaseServices
{
    /// <summary>
    /// One change to the state tree. Changes are gathered into a list and applied together by a
    /// <see cref="ChangeBatch"/> (OmManager.CommitMultipleChanges): each one is applied without
    /// notifications, and the kinds raise their events once the whole batch stands.
    /// </summary>
    public abstract class StatebaseChange
    {
        /// <summary>
        /// A forced change is applied and notified even when it leaves the state as it was.
        /// </summary>
        public bool IsForced { get; internal set; }

        /// <summary>
        /// Applies the change without raising events. The notifications it causes and the way to
        /// undo it are handed to <paramref name="batch"/>. Returns whether the state changed.
        /// </summary>
        protected internal abstract bool Apply(ChangeBatch batch);

        /// <summary>Whether applying the change now would alter the state.</summary>
        public abstract bool DiffersFromState { get; }
    }
}
