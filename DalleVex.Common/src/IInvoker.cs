using System;

namespace DalleVex.Common
{
    /// <summary>
    /// The window that owns the UI thread (the main form, or the report viewer's form). InvokeServices
    /// runs calls from other threads through it; see InvokeServices.SetInvokerControl.
    /// </summary>
    public interface IInvoker
    {
        bool IsHandleCreated { get; }

        bool Disposing { get; }

        /// <summary>Runs the delegate synchronously on the UI thread and returns its result.</summary>
        object Invoke(Delegate invokerDelegate);
    }
}
