using System;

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

        public CoreError ErrorCode { get; }
    }
}
