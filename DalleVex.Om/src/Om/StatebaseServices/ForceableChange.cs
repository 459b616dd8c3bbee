using System;

namespace DalleVex.Om.StatebaseServices
{
    /// <summary>
    /// A change that is applied and notified even when the state already holds its value, so that
    /// a commit always happens (e.g. applying the global Vmax again). It converts from and to
    /// <see cref="StatebaseChange"/>; the change it gives back is marked as forced.
    /// </summary>
    public sealed class ForceableChange
    {
        public ForceableChange(StatebaseChange change)
        {
            Change = change ?? throw new ArgumentNullException(nameof(change));
        }

        public StatebaseChange Change { get; }

        public static implicit operator ForceableChange(StatebaseChange change)
        {
            return change == null ? null : new ForceableChange(change);
        }

        public static implicit operator StatebaseChange(ForceableChange forceable)
        {
            if (forceable == null)
                return null;
            forceable.Change.IsForced = true;
            return forceable.Change;
        }
    }
}
