using System;
using System.Collections;
using System.Collections.Generic;

namespace DalleVex.Common
{
    /// <summary>
    /// Enumerates a list for the API's collections. It is handed to remote clients, so it stays
    /// in this process and is called through a proxy.
    /// </summary>
    public class TelviRixListEnumerator<T> : MarshalByRefObject, IEnumerator<T>
    {
        private readonly IList<T> _list;
        private int _index = -1;

        public TelviRixListEnumerator(IList<T> list)
        {
            _list = list ?? throw new ArgumentNullException(nameof(list));
        }

        public T Current
        {
            get
            {
                if (_index < 0 || _index >= _list.Count)
                {
                    throw new InvalidOperationException();
                }
                return _list[_index];
            }
        }

        object IEnumerator.Current => Current;

        public bool MoveNext()
        {
            if (_index < _list.Count)
            {
                _index++;
            }
            return _index < _list.Count;
        }

        public void Reset()
        {
            _index = -1;
        }

        public void Dispose()
        {
            Reset();
        }
    }
}
