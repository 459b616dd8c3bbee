using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// A setting's refused write, as its OnException listeners see it. A listener may set Handled
    /// (the refusal is dropped), or set Retry and add Changes (for example a force flag) that are
    /// committed together with the write made again.
    /// </summary>
    public class ExceptionRetryEventArgs : EventArgs
    {
        public ExceptionRetryEventArgs(APException exception)
        {
            Exception = exception;
        }

        public APException Exception { get; }

        /// <summary>The changes committed with the retried write.</summary>
        public List<StatebaseChange> Changes { get; } = new List<StatebaseChange>();

        public bool Handled { get; set; }

        public bool Retry { get; set; }
    }
}
