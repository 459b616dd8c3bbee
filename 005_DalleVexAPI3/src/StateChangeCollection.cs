using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Collects state changes so they can be applied together through CommitChanges.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StateChangeCollection : IEnumerable
    {
        internal StateChangeCollection(API.IStateChangeCollection instance) => Instance = instance;
        internal API.IStateChangeCollection Instance { get; }
        /// <summary>
        /// A null change throws NullReferenceException here, before the wrapped collection is
        /// reached.
        /// </summary>
        public void AddChange(StateChange change) => Instance.AddChange(change.Instance);

        public void CommitChanges() => Instance.CommitChanges();
        /// <summary>
        /// Enumeration yields the wrapped collection's own items, not StateChange wrappers.
        /// </summary>
        public IEnumerator GetEnumerator() => ((IEnumerable) Instance).GetEnumerator();
    }
}
