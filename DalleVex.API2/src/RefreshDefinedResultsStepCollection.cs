using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace DalleVex.API
{
    /// <summary>A grouping of functions and properties that provide access to collections of sequence steps.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class RefreshDefinedResultsStepCollection : System.Collections.IEnumerable
    {
        internal readonly IRefreshDefinedResultsStepCollection Instance;
        internal RefreshDefinedResultsStepCollection(IRefreshDefinedResultsStepCollection instance) { Instance = instance; }
        /// <summary>Gets the count of items in the collection.
        /// the count of items</summary>
        public Int32 Count
        {
            get
            {
                return Instance.Count;
            }
        }
        /// <summary>Gets the one of type Object in the collection at the specified index.
        /// The Index for the selected Item.
        /// the value in the collection at the provided index</summary>
        public RefreshDefinedResultsStep this[Int32 index]
        {
            get
            {
                return new RefreshDefinedResultsStep(Instance[index]);
            }
        }
        /// <summary>Returns an enumerator that iterates through the collection.
        /// An enumerator that iterates through the collection.</summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (Int32 i = 0; i < Instance.Count; i++)
                yield return new RefreshDefinedResultsStep(Instance[i]);
        }
    }
}
