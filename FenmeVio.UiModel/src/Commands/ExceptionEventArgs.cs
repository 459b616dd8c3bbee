using System;

namespace FenmeVio.UiModel.Commands
{
    /// <summary>The exception that an AsyncCommand's work ended with.</summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
