namespace DalleVex.FenmeVio.UserModel.Services
{
    #region Using directives

    using System;

    using DalleVex.Common;
    using DalleVex.API;
    using DalleVex.FenmeVio.State;
    using DalleVex.Core;

    #endregion

    /// <summary>
    ///     Provides services for exception and error handling
    /// </summary>
    public static class ErrorService
    {
        #region Delegates

        /// <summary>
        /// The implementation is supplied through SetExceptionReportDelegate. Every report method
        /// calls it without a null check, so it has to be set before any error is reported.
        /// </summary>
        public delegate void DoExceptionReportDelegate(APException ex, bool isWarning, string details, bool forceThrowException = false);

        #endregion

        #region Public methods

        /// <summary>
        ///     Pops up a message box with the specified error
        /// </summary>
        /// <param name="ex">The exception to report</param>
        /// <param name="forceThrowException">The exception goes back to the caller instead of a message box</param>
        /// <param name="log">The error is also written to the program's trace log (false: an error the user caused, such as a bad import file)</param>
        /// <param name="errorOnly">Only the error's message is shown, without the details of its exception</param>
        public static void ReportError(this APException ex, bool forceThrowException = false, bool log = true, bool errorOnly = false)
        {
            string details = ex.GetExceptionDetails();
            if (log)
            {
                System.Diagnostics.Trace.TraceError(details);
            }
            // The report is marshalled through InvokeServices, while ReportWarning calls the
            // delegate directly on the current thread.
            InvokeServices.DoInvoke(() => { _doExceptionReport(ex, false, errorOnly ? null : details, forceThrowException); });
        }

        public static void ReportError(APError errorCode, bool forceThrowException = false)
        {
            ReportError(errorCode.MakeException(), forceThrowException);
        }

        /// <summary>
        ///     Adds a warning error message to the log and events collection. Warning messages are not immediately reported
        /// </summary>
        public static void ReportWarning(APException ex)
        {
            _doExceptionReport(ex, true, GetWarningDetails(ex));
        }

        /// <summary>
        /// The details shown with an error: the exception's type, message and stack, with those of
        /// its inner exceptions.
        /// </summary>
        public static string GetExceptionDetails(this APException ex)
        {
            return ex.ToString();
        }

        private static string GetWarningDetails(APException ex)
        {
            Exception innerEx = ex.InnerException;
            // Warnings carry only the inner exception's message as their details, or an empty
            // string when there is none.
            return innerEx == null ? string.Empty : innerEx.Message;
        }

        /// <summary>
        ///     Runs an arbitrary function such as an event handler within a try/catch.
        /// </summary>
        /// <param name="action">The action to run</param>
        public static void ExecuteWithErrorPopup(Action action)
        {
            try
            {
                action?.Invoke();
            }
            catch (APException ex)
            {
                ReportError(ex);
            }
            catch (Exception ex)
            {
                // Non-APException failures are wrapped as Internal_Error, keeping the original
                // exception as the inner exception.
                ReportError(new APException(ResourceService.GetString(APError.Internal_Error), APError.Internal_Error, ex));
            }
        }

        #endregion

        /// <summary>
        /// The last delegate set replaces any earlier one.
        /// </summary>
        public static void SetExceptionReportDelegate(DoExceptionReportDelegate del)
        {
            _doExceptionReport = del;
        }
        #region Private fields

        static DoExceptionReportDelegate _doExceptionReport;

        #endregion
    }
}
