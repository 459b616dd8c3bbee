using System;
using System.Runtime.Serialization;
using System.Security;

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

        /// <summary>Deserialization constructor: the reason comes back as GetObjectData stores it.</summary>
        protected CancelException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            CancelReason = (Reason)info.GetValue(nameof(CancelReason), typeof(Reason));
        }

        public Reason CancelReason { get; }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(CancelReason), CancelReason);
        }
    }
}
