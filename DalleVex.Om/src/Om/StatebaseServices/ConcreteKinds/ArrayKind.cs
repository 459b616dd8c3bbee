using System;
using System.Collections.Generic;
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A fixed number of kinds of one type, looked up by position (one per channel, say). The
    /// elements are made once, named Name_0, Name_1, ...; in the project XML they are the
    /// children of the array's element.
    /// </summary>
    public class ArrayKind<T> : CollectionKind, IArrayLookupKind<T>, IArrayLookupKindK<int, T>
        where T : Kind
    {
        private readonly List<T> _elements = new List<T>();

        /// <param name="makeElement">Makes the element of the given name and index.</param>
        public ArrayKind(string name, int length, Func<string, int, T> makeElement)
            : base(name)
        {
            for (int i = 0; i < length; i++)
                _elements.Add(Add(makeElement(name + "_" + i, i)));
        }

        public int Length
        {
            get { return _elements.Count; }
        }

        public T this[int index]
        {
            get { return _elements[index]; }
        }

        public IReadOnlyList<T> Elements
        {
            get { return _elements; }
        }
    }
}
