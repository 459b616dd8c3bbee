using System.Collections;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// The EnableVBiasStepCollection class is a collection of EnableVBiasStep objects, accessed by a generic index.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EnableVBiasStepCollection : IEnumerable
    {
        internal readonly IEnableVBiasStepCollection Instance;
        internal EnableVBiasStepCollection( IEnableVBiasStepCollection instance )
        {
            Instance = instance;
        }
        /// <Summary>
        /// Returns the number of elements in the collection.
        /// </Summary>
        public int Count
        {
            get { return Instance.Count; }
        }
        /// <Summary>
        /// Gets an EnableVBiasStep step by index.
        /// </Summary>
        /// <param name="index">The index of the step to access to retrieve.</param>
        /// <returns>An EnableVBiasStep object.</returns>
        public EnableVBiasStep this[ int index ]
        {
            get { return new EnableVBiasStep( Instance[ index ] ); }
        }
        /// <Summary>
        /// Adds a new EnableVBiasStep.
        /// </Summary>
        /// <returns>An EnableVBiasStep object.</returns>
        public EnableVBiasStep Add( )
        {
            return new EnableVBiasStep( Instance.Add( ));
        }
        /// <Summary>
        /// Returns an enumerator that iterates through the steps
        /// in this collection.
        /// </Summary>
        public IEnumerator GetEnumerator( )
        {
            for( int i = 0; i < Count; i++ )
                yield return this[ i ];
        }
    }
}
