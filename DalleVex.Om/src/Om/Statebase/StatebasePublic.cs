using System;
using System.Reflection;
using DalleVex.API;

namespace DalleVex.Om.Statebase.General
{
    /// <summary>
    /// Settings of the statebase that its host gives. The host names the exception type that the
    /// statebase throws when it refuses a change, so that callers catch the host's own type.
    /// </summary>
    public static class StatebasePublic
    {
        private static Type _externalExceptionType = typeof(APException);

        /// <summary>
        /// The type of the exceptions a refused change throws. It needs a constructor taking the
        /// message, the error code and the inner exception.
        /// </summary>
        public static Type ExternalExceptionType
        {
            get { return _externalExceptionType; }
            set
            {
                if (value == null || !typeof(Exception).IsAssignableFrom(value) || Constructor(value) == null)
                    throw new ArgumentException("The exception type needs a constructor (string, APError, Exception).", nameof(value));
                _externalExceptionType = value;
            }
        }

        /// <summary>An exception of the external type for a refused change.</summary>
        public static Exception MakeException(string message, APError code, Exception inner = null)
        {
            return (Exception)Constructor(_externalExceptionType).Invoke(new object[] { message, code, inner });
        }

        private static ConstructorInfo Constructor(Type type)
        {
            return type.GetConstructor(new[] { typeof(string), typeof(APError), typeof(Exception) });
        }
    }
}
