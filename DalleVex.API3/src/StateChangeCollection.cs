/*
 * Gives COM clients a collection of state changes: changes are added by unwrapping their
 * StateChange, committed through the wrapped collection, and enumerated as new wrappers.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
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
        /// Enumeration yields StateChange wrappers around the wrapped collection's items.
        /// </summary>
        public IEnumerator GetEnumerator() { foreach (API.IStateChange change in Instance) yield return new StateChange(change); }
    }
}
