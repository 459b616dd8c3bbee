using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace DalleVex.Common
{
    /// <summary>
    /// Runs calls on the UI thread. The user model and its state may only be touched from the UI
    /// thread; API calls, scripts and worker threads go through DoInvoke, which runs the call
    /// through the invoker window (set once by SetInvokerControl) and hands back its result and its
    /// exception. On the UI thread itself, and before an invoker is set, the call runs directly.
    /// </summary>
    public static class InvokeServices
    {
        public delegate T MethodInvoke<T>();

        public delegate void MethodInvoke2();

        public delegate void NoArgumentDelegate();

        private static IInvoker _invoker;
        private static SynchronizationContext _uiContext;
        private static int _uiThreadId;

        // Only touched on the UI thread.
        private static int _invokeDepth;
        private static Exception _lastException;

        /// <summary>True once the invoker window is set.</summary>
        public static bool IsInitialized => _invoker != null;

        /// <summary>
        /// True while the UI thread runs a call that another thread handed over through DoInvoke.
        /// Errors raised then are stored with SetLastException for that caller rather than shown.
        /// </summary>
        public static bool IsInvoking => _invokeDepth > 0 && Thread.CurrentThread.ManagedThreadId == _uiThreadId;

        /// <summary>True on any thread but the UI thread, once the invoker window can take calls.</summary>
        public static bool InvokeRequired
        {
            get
            {
                var invoker = _invoker;
                return invoker != null && invoker.IsHandleCreated && !invoker.Disposing
                       && Thread.CurrentThread.ManagedThreadId != _uiThreadId;
            }
        }

        /// <summary>Sets the window whose thread is the UI thread. Called on that thread.</summary>
        public static void SetInvokerControl(IInvoker invoker)
        {
            _uiThreadId = Thread.CurrentThread.ManagedThreadId;
            _uiContext = SynchronizationContext.Current;
            _invoker = invoker;
        }

        /// <summary>
        /// Stores an error raised while IsInvoking; DoInvoke throws it to its caller once the call
        /// is back on the caller's thread.
        /// </summary>
        public static void SetLastException(Exception ex)
        {
            _lastException = ex;
        }

        public static void DoInvoke(MethodInvoke2 method)
        {
            DoInvoke<object>(() =>
            {
                method();
                return null;
            });
        }

        public static T DoInvoke<T>(MethodInvoke<T> method)
        {
            if (!InvokeRequired)
            {
                return method();
            }

            T result = default(T);
            ExceptionDispatchInfo thrown = null;
            Exception stored = null;
            _invoker.Invoke(new MethodInvoke2(() =>
            {
                _invokeDepth++;
                try
                {
                    result = method();
                }
                catch (Exception ex)
                {
                    // Handed back to the caller's thread below, as it was thrown.
                    thrown = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    _invokeDepth--;
                    stored = _lastException;
                    _lastException = null;
                }
            }));
            thrown?.Throw();
            if (stored != null)
            {
                ExceptionDispatchInfo.Capture(stored).Throw();
            }
            return result;
        }

        /// <summary>Queues the call to run later on the UI thread and returns at once.</summary>
        public static void BeginInvoke(NoArgumentDelegate method)
        {
            BeginInvoke((Delegate)method);
        }

        public static void BeginInvoke(Delegate method, params object[] args)
        {
            var context = _invoker != null ? _uiContext : SynchronizationContext.Current;
            if (context == null)
            {
                Run(method, args);
                return;
            }
            context.Post(_ => Run(method, args), null);
        }

        private static void Run(Delegate method, object[] args)
        {
            try
            {
                method.DynamicInvoke(args);
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>Shows the wait cursor until disposed.</summary>
        public class WaitingCursor : IDisposable
        {
            private readonly Cursor _previous;

            public WaitingCursor()
            {
                _previous = DoInvoke(() =>
                {
                    var previous = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    return previous;
                });
            }

            public void Dispose()
            {
                DoInvoke(() => Cursor.Current = _previous);
            }
        }
    }
}
