using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace DalleVex.Om.StatebaseServices
{
    /// <summary>
    /// Applies a list of changes as one transaction: every change is applied silently, and only
    /// when all of them stand are the kinds' events raised, each kind's event once. When a change
    /// fails, the ones before it are undone in reverse order, no event is raised and the exception
    /// goes on to the caller.
    /// </summary>
    public sealed class ChangeBatch
    {
        private readonly List<Action> _undo = new List<Action>();
        private readonly List<Action> _notifications = new List<Action>();
        private readonly HashSet<Tuple<object, object>> _queued = new HashSet<Tuple<object, object>>();
        private readonly List<Tuple<object, object>> _queuedOrder = new List<Tuple<object, object>>();
        private bool _done;

        [ThreadStatic]
        private static ChangeBatch _open;

        [ThreadStatic]
        private static int _openDepth;

        /// <summary>
        /// Raised after each batch has told its listeners, with the kinds (and other sources) it
        /// told of; not raised for a batch that changed nothing.
        /// </summary>
        public static event Action<IReadOnlyCollection<object>> Completed;

        /// <summary>
        /// Opens a batch that every commit of this thread joins until the returned scope is
        /// disposed: the changes are applied at once, and the kinds tell their listeners when the
        /// outermost scope ends. A commit that fails within the scope is undone alone.
        /// </summary>
        public static IDisposable Open()
        {
            if (_openDepth++ == 0)
                _open = new ChangeBatch();
            return new OpenScope();
        }

        /// <summary>Whether a batch opened by <see cref="Open"/> is collecting this thread's commits.</summary>
        public static bool IsOpen
        {
            get { return _open != null; }
        }

        private int ApplyAll(IEnumerable<StatebaseChange> changes)
        {
            int undoMark = _undo.Count;
            int notifyMark = _notifications.Count;
            int changed = 0;
            try
            {
                foreach (StatebaseChange change in changes)
                {
                    if (change != null && Apply(change))
                        changed++;
                }
            }
            catch
            {
                for (int i = _undo.Count - 1; i >= undoMark; i--)
                    _undo[i]();
                _undo.RemoveRange(undoMark, _undo.Count - undoMark);
                foreach (Tuple<object, object> key in _queuedOrder.GetRange(notifyMark, _queuedOrder.Count - notifyMark))
                    _queued.Remove(key);
                _queuedOrder.RemoveRange(notifyMark, _queuedOrder.Count - notifyMark);
                _notifications.RemoveRange(notifyMark, _notifications.Count - notifyMark);
                throw;
            }
            return changed;
        }

        private sealed class OpenScope : IDisposable
        {
            private bool _disposed;

            public void Dispose()
            {
                if (_disposed)
                    return;
                _disposed = true;
                if (--_openDepth > 0)
                    return;
                ChangeBatch batch = _open;
                _open = null;
                batch.RaiseEvents();
            }
        }

        /// <summary>
        /// Applies the changes and raises their events. Returns how many of them changed the state.
        /// </summary>
        public static int Commit(IEnumerable<StatebaseChange> changes)
        {
            if (changes == null)
                throw new ArgumentNullException(nameof(changes));
            if (_open != null)
                return _open.ApplyAll(changes);

            var batch = new ChangeBatch();
            int changed = 0;
            try
            {
                foreach (StatebaseChange change in changes)
                {
                    if (change != null && batch.Apply(change))
                        changed++;
                }
            }
            catch
            {
                batch.Rollback();
                throw;
            }
            batch.RaiseEvents();
            return changed;
        }

        public static int Commit(params StatebaseChange[] changes)
        {
            return Commit((IEnumerable<StatebaseChange>)changes);
        }

        /// <summary>Applies one change of this batch without raising events.</summary>
        public bool Apply(StatebaseChange change)
        {
            if (_done)
                throw new InvalidOperationException("The batch has already been completed.");
            return change.Apply(this);
        }

        /// <summary>Records how to take back a change that was applied in this batch.</summary>
        public void AddUndo(Action undo)
        {
            _undo.Add(undo);
        }

        /// <summary>
        /// Queues an event to raise after the batch. An event of the same source and key that is
        /// already queued is not queued again.
        /// </summary>
        public void Notify(object source, object eventKey, Action raise)
        {
            var key = Tuple.Create(source, eventKey);
            if (_queued.Add(key))
            {
                _queuedOrder.Add(key);
                _notifications.Add(raise);
            }
        }

        /// <summary>Whether an event of this source and key is already queued.</summary>
        public bool IsQueued(object source, object eventKey)
        {
            return _queued.Contains(Tuple.Create(source, eventKey));
        }

        /// <summary>Takes back every applied change of the batch; no event is raised.</summary>
        public void Rollback()
        {
            for (int i = _undo.Count - 1; i >= 0; i--)
                _undo[i]();
            _undo.Clear();
            _notifications.Clear();
            _queued.Clear();
            _queuedOrder.Clear();
            _done = true;
        }

        /// <summary>
        /// Raises the queued events in the order they were first queued. All of them are raised
        /// even when a handler throws; the first exception is thrown afterwards.
        /// </summary>
        public void RaiseEvents()
        {
            _done = true;
            Exception first = null;
            foreach (Action raise in _notifications)
            {
                try
                {
                    raise();
                }
                catch (Exception ex)
                {
                    if (first == null)
                        first = ex;
                }
            }
            var sources = new List<object>();
            foreach (Tuple<object, object> key in _queuedOrder)
            {
                if (!sources.Contains(key.Item1))
                    sources.Add(key.Item1);
            }
            _notifications.Clear();
            _queued.Clear();
            _queuedOrder.Clear();
            _undo.Clear();
            if (sources.Count > 0)
                Completed?.Invoke(sources);
            if (first != null)
                ExceptionDispatchInfo.Capture(first).Throw();
        }
    }
}
