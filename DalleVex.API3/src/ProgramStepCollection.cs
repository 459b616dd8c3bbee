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
        /// Indexing and Add build a new ProgramStep wrapper on each call, and the enumerator goes
        /// through the indexer, so it yields ProgramStep wrappers too.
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
            // Enumeration yields ProgramStep wrappers, as the indexer does.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
        #endregion
    }
}
