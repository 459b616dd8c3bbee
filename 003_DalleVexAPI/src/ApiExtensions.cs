using System;
using System.ComponentModel;

namespace DalleVex.API
{
    /// <summary>
    /// Extension methods for the Api
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class ApiExtensions
    {
        /// <summary>
        /// Make an <see cref="APException"/> from the error code
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static APException MakeException(this APError errorCode)
        {
            // The message comes from the resource text for the code. Constructing this also sets
            // APException.LastException.
            return new APException(ApiResourceService.GetString(errorCode), errorCode);
        }

        /// <summary>
        /// Make an <see cref="APException"/> from the error code and an Exception
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="innerEx"></param>
        /// <param name="formatParams"></param>
        /// <returns></returns>
        public static APException MakeException(this APError errorCode, Exception innerEx, params object[] formatParams)
        {
            // formatParams fill the resource message's placeholders. innerEx is kept as
            // InnerException and may be null.
            return new APException(ApiResourceService.GetString(errorCode, formatParams), errorCode, innerEx);
        }
    }
}
