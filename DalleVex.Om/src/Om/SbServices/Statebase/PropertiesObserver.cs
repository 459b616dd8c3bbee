using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.Common;

namespace DalleVex.Om.SbServices.Statebase.General
{
    /// <summary>
    /// Watches a set of kinds: each observer is told (true) whenever the value of one of them
    /// changes, until its subscription is disposed.
    /// </summary>
    public sealed class PropertiesObserver : IObservable<bool>
    {
        private readonly IScalarKind[] _kinds;

        private PropertiesObserver(IScalarKind[] kinds)
        {
            _kinds = kinds;
        }

        /// <summary>An observer of the value changes of <paramref name="kinds"/> (null entries are skipped).</summary>
        public static PropertiesObserver Create(params IScalarKind[] kinds)
        {
            return new PropertiesObserver(kinds.Where(k => k != null).ToArray());
        }

        public IDisposable Subscribe(IObserver<bool> observer)
        {
            return Subscribe(observer.OnNext);
        }

        /// <summary>Calls <paramref name="onNext"/> with true after each value change of a watched kind.</summary>
        public IDisposable Subscribe(Action<bool> onNext)
        {
            EventHandler handler = (s, e) => onNext(true);
            foreach (IScalarKind kind in _kinds)
                kind.ValueChanged += handler;
            return new Subscription(_kinds, handler);
        }

        private sealed class Subscription : IDisposable
        {
            private IEnumerable<IScalarKind> _kinds;
            private readonly EventHandler _handler;

            public Subscription(IEnumerable<IScalarKind> kinds, EventHandler handler)
            {
                _kinds = kinds;
                _handler = handler;
            }

            public void Dispose()
            {
                foreach (IScalarKind kind in _kinds)
                    kind.ValueChanged -= _handler;
                _kinds = Enumerable.Empty<IScalarKind>();
            }
        }
    }
}
