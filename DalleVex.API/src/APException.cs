using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
    /// <summary>
    /// The <see cref="Exception"/> exception type returned from Api related APIs.
    /// </summary>
    [Serializable]
    public class APException : Exception
    {
        /// <summary>
        /// Key under which the error code is serialized as its enum name.
        /// </summary>
        private const string ERROR_CODE_KEY = "APExceptionCode";

        private readonly APError errorCode;

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static APException LastException
        {
            get { return lastException; }
            private set
            {
                // NoError or null clears the last-error slot, so it only ever holds a real
                // failure.
                if (value == null || value.errorCode == APError.NoError)
                {
                    lastException = null;
                }
                else
                {
                    lastException = value;
                }
            }
        }

        /// <summary>
        /// Gets the dallevex specific <see cref="APError"/> error code.
        /// </summary>
        public APError ErrorCode
        {
            get { return errorCode; }
        }

        /// <summary>
        /// Process-wide and unsynchronized: the most recently constructed exception on any thread
        /// wins, whether or not it was thrown.
        /// </summary>
        private static APException lastException;

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public APException(string message, APError errorCode) : base(GetFileAndLineNumber(message, 2))
        {
            this.errorCode = errorCode;
            // Every construction records itself, including ones made without being thrown.
            LastException = this;
        }

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public APException(string message, APError errorCode, int stackFrames) : base(GetFileAndLineNumber(message, stackFrames))
        {
            this.errorCode = errorCode;
            LastException = this;
        }

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public APException(string message, APError errorCode, Exception inner) : base(GetFileAndLineNumber(message, 2), inner)
        {
            this.errorCode = errorCode;
            LastException = this;
        }

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public APException(string message, APError errorCode, Exception inner, int stackFrames) : base(GetFileAndLineNumber(message, stackFrames), inner)
        {
            this.errorCode = errorCode;
            LastException = this;
        }

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public APException(string message, APError errorCode, FaultCode faultCode) : this(message, errorCode, 3)
        {
            this.faultCode = faultCode;
        }

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public APException(string message, APError errorCode, Exception inner, FaultCode faultCode) : this(message, errorCode, inner, 3)
        {
            this.faultCode = faultCode;
        }

        private readonly FaultCode faultCode;

        /// <summary>
        /// How severe the fault is; <see cref="Exceptions.FaultCode.Fatal"/> for a <see cref="FatalAPException"/>.
        /// </summary>
        public FaultCode Fault
        {
            get { return faultCode; }
        }

        /// <summary>
        /// Deserialization constructor. The code is stored as its enum name, so a name unknown to
        /// this APError makes Enum.Parse throw.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected APException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            var errorCodeString = info.GetString(ERROR_CODE_KEY);
            errorCode = (APError)Enum.Parse(typeof(APError), errorCodeString);
            // A deserialized exception also becomes LastException in the receiving process.
            LastException = this;
        }

        /// <summary>
        /// Use only by API NodeGen... Not meant for external use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Stored by name rather than number, so numeric renumbering of APError survives a
            // round trip while renames do not.
            info.AddValue(ERROR_CODE_KEY, errorCode.ToString());
        }

        public override string ToString()
        {
            // The error code is prefixed so logs show it ahead of the message and stack trace.
            return $"APError={errorCode}\r\n{base.ToString()}";
        }

        protected static string GetFileAndLineNumber(string message, int stackFrames)
        {
            // The message is returned unchanged; stackFrames has no effect here.
            return message;
        }
    }
}
