using System;

namespace FenmeVio.UiModel.Common
{
    /// <summary>
    /// A ui model that holds subscriptions and commands: subclasses release them in
    /// Dispose(bool), which runs once, with disposing false when the finalizer calls it.
    /// </summary>
    public abstract class DisposableNotifiableBase : NotifiableBase, IDisposable
    {
        ~DisposableNotifiableBase()
        {
            Dispose(false);
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            Dispose(true);
            IsDisposed = true;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            IsDisposed = true;
        }
    }
}
