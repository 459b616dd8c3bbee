using DalleVex.API;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;

namespace DalleVex.API3
{
    // Class representing a collection of Program Step objects.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProgramStepCollection : IEnumerable
    {
        /// <summary>
        /// Indexing and Add build a new ProgramStep wrapper on each call. The enumerator, however,
        /// comes straight from the wrapped collection, so it yields the underlying items, not
        /// ProgramStep wrappers.
        /// </summary>
        internal IProgramStepCollection Instance { get; }

        internal ProgramStepCollection(
           IProgramStepCollection instance)
        {
            this.Instance = instance;
        }

        #region ProgramStepCollection implementation
        //Returns the count of the collection
        public int Count
        {
            get { return Instance.Count; }
        }

        public ProgramStep this[int index]
        {
            // An index out of range is handled by the wrapped collection, since this indexer does
            // no bounds check of its own.
            get { return new ProgramStep(Instance[index]); }
        }

        // Adds an external Application program step into a sequence program 
        // step list that can execute another program as a step.
        public ProgramStep Add()
        {
            return new ProgramStep(Instance.Add());
        }

        //Required for IEnumerable
        public IEnumerator GetEnumerator()
        {
            // The cast throws InvalidCastException if the wrapped collection does not implement
            // IEnumerable.
            return ((IEnumerable)this.Instance).GetEnumerator();
        }
        #endregion
    }
}
