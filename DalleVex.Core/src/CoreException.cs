using System;
using System.Runtime.Serialization;
using System.Security;

namespace DalleVex.Core
{
    /// <summary>
    /// An error of the core services, with its code. The application turns it into its own
    /// exception type with CoreExceptionExtensions.ToAPException.
    /// </summary>
    [Serializable]
    public class CoreException : Exception
    {
        public CoreException(CoreError errorCode, string message, Exception inner = null) : base(message, inner)
        {
            ErrorCode = errorCode;
        }

        /// <summary>Deserialization constructor: the code comes back by its name, as GetObjectData stores it.</summary>
        protected CoreException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ErrorCode = (CoreError)Enum.Parse(typeof(CoreError), info.GetString(nameof(ErrorCode)));
        }

        public CoreError ErrorCode { get; }

        /// <summary>Keeps the code, so the error crosses remoting (as the inner exception of an APException, for one).</summary>
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(ErrorCode), ErrorCode.ToString());
        }
    }
}
