namespace DalleVex.Core.Services
{
    using System;

    /// <summary>
    /// A state the program's own logic should never reach (an unknown value in a switch, a call
    /// made in the wrong order); thrown to stop with what was found.
    /// </summary>
    [Serializable]
    public class InternalError : Exception
    {
        public InternalError(string message) : base(message)
        {
        }

        public InternalError(string message, Exception innerException) : base(message, innerException)
        {
        }

        public static void Throw(string message)
        {
            throw new InternalError(message);
        }
    }
}
