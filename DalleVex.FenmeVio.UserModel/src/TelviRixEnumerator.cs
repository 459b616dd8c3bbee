using System;
using System.Collections;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The enumerator the user model's collections hand out, also to remote callers of the
    /// program's API (hence a MarshalByRefObject). A subclass walks its collection live through the
    /// collection's indexer: <see cref="MoveNextInternal"/>, <see cref="ResetInternal"/> and
    /// <see cref="Current"/>; <see cref="Count"/> is the collection's count now, and
    /// <see cref="StartCount"/> the count it had when the enumeration (re)started.
    /// </summary>
    public abstract class TelviRixEnumerator : MarshalByRefObject, IEnumerator, IDisposable
    {
        protected TelviRixEnumerator(int count)
        {
            StartCount = count;
        }

        /// <summary>The collection's count when the enumeration started or was last reset.</summary>
        protected int StartCount { get; private set; }

        /// <summary>The collection's count now.</summary>
        protected abstract int Count { get; }

        public abstract object Current { get; }

        public bool MoveNext()
        {
            return MoveNextInternal();
        }

        public void Reset()
        {
            StartCount = Count;
            ResetInternal();
        }

        protected abstract bool MoveNextInternal();

        protected abstract void ResetInternal();

        public virtual void Dispose()
        {
        }
    }
}
