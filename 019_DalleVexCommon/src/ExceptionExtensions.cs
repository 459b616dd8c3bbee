using System;
using System.Text;
using DalleVex.API;

namespace DalleVex.Common
{
    /// <summary>
    /// What an error report shows behind its details button.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The error code, each inner exception's type and message, and the stack trace of the
        /// innermost one; null when the exception carries nothing beyond its message (the error
        /// dialog then offers no details).
        /// </summary>
        public static string GetExceptionDetails(this APException ex)
        {
            if (ex.InnerException == null && string.IsNullOrEmpty(ex.StackTrace))
                return null;

            var details = new StringBuilder();
            details.AppendLine($"{ex.ErrorCode} ({(int)ex.ErrorCode})");
            Exception innermost = ex;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                details.AppendLine($"{inner.GetType().FullName}: {inner.Message}");
                innermost = inner;
            }
            if (!string.IsNullOrEmpty(innermost.StackTrace))
                details.AppendLine().Append(innermost.StackTrace);
            return details.ToString();
        }
    }
}
