namespace DalleVex.Core.Services
{
    using System;
    using System.Runtime.Serialization;
    using DalleVex.API;

    /// <summary>
    /// A state the program's own logic should never reach (an unknown value in a switch, a call
    /// made in the wrong order); thrown to stop with what was found. It is the program's
    /// <see cref="APError.InternalError"/>, so the error reports (ErrorService.ReportError) show it.
    /// </summary>
    [Serializable]
    public class InternalError : APException
    {
        public InternalError(string message) : base(message, APError.InternalError)
        {
        }

        public InternalError(string message, Exception innerException) : base(message, APError.InternalError, innerException)
        {
        }

        /// <summary>Deserialization constructor; the code travels with the APException's data.</summary>
        protected InternalError(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static void Throw(string message)
        {
            throw new InternalError(message);
        }
    }
}
