using System;
using System.Collections.Generic;

namespace DalleVex.Core
{
    /// <summary>
    /// Blocks a named action while it is under way, so that events it raises do not start it
    /// again: using (new Blocker(key)) { ... } with Blocker.IsBlocked(key) checked in the handlers.
    /// Blocks nest; a key is blocked until its last Blocker is disposed.
    /// </summary>
    public sealed class Blocker : IDisposable
    {
        private static readonly Dictionary<string, int> Counts = new Dictionary<string, int>();

        private readonly string _key;
        private bool _disposed;

        public Blocker(string key)
        {
            _key = key ?? string.Empty;
            lock (Counts)
            {
                int count;
                Counts.TryGetValue(_key, out count);
                Counts[_key] = count + 1;
            }
        }

        public static bool IsBlocked(string key)
        {
            lock (Counts)
            {
                return Counts.ContainsKey(key ?? string.Empty);
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            lock (Counts)
            {
                if (--Counts[_key] == 0)
                {
                    Counts.Remove(_key);
                }
            }
        }
    }
}
