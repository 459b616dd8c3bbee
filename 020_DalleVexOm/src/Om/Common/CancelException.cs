using System;

namespace DalleVex.Om.Common
{
    /// <summary>Thrown to stop an operation that was cancelled; the reason tells by whom.</summary>
    [Serializable]
    public class CancelException : Exception
    {
        public enum Reason
        {
            UserCancel,
        }

        public CancelException()
            : this(Reason.UserCancel)
        {
        }

        public CancelException(Reason reason)
            : base("The operation was cancelled (" + reason + ").")
        {
            CancelReason = reason;
        }

        public Reason CancelReason { get; }
    }
}
