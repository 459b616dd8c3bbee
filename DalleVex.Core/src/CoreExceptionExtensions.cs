using System;
using DalleVex.API;

namespace DalleVex.Core
{
    public static class CoreExceptionExtensions
    {
        /// <summary>
        /// Makes the exception for the code; its message is the code's resource text, formatted
        /// with the arguments.
        /// </summary>
        public static CoreException MakeException(this CoreError errorCode, params object[] args)
        {
            return new CoreException(errorCode, ResourceService.GetString(errorCode, args));
        }

        /// <summary>
        /// Turns a core error into the API's exception, keeping the message and the core
        /// exception as the inner one.
        /// </summary>
        public static APException ToAPException(this CoreException exception)
        {
            return new APException(exception.Message, ToAPError(exception.ErrorCode), exception);
        }

        internal static APError ToAPError(CoreError errorCode)
        {
            switch (errorCode)
            {
                case CoreError.InvalidUnit:
                case CoreError.InvalidUnitName:
                case CoreError.UnitsAreIncompatible:
                    return APError.UnitError;
                case CoreError.BlobNotFound:
                case CoreError.BlobExists:
                    return APError.BlobError;
                case CoreError.General:
                    return APError.InternalError;
                default:
                    return APError.ValueError;
            }
        }
    }
}
