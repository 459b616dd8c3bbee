using System.Collections;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// Collection of EqXyDataTrace objects.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EqXyResultDataTraceCollection : IEnumerable
    {
        internal readonly IEqXyResultDataTraceCollection Instance;
        internal EqXyResultDataTraceCollection( IEqXyResultDataTraceCollection instance )
        {
            Instance = instance;
        }
        /// <Summary>
        /// Gets an EqXyDataTrace by index.
        /// </Summary>
        /// <param name="index">The index of the DataTrace object access to to retrieve.</param>
        /// <returns>An EqXyDataTrace object.</returns>
        public EqXyDataTrace this[ int index ]
        {
            get { return new EqXyDataTrace( Instance[ index ] ); }
        }
        /// <Summary>
        /// Adds a new DataTrace to the graph.
        /// </Summary>
        /// <returns>An EqXyDataTrace object.</returns>
        public EqXyDataTrace Add( )
        {
            return new EqXyDataTrace( Instance.Add( ));
        }
        /// <Summary>
        /// Returns the number of elements in the collection.
        /// </Summary>
        public int Count
        {
            get { return Instance.Count; }
        }
        /// <Summary>
        /// Removes the specified DataTrace.
        /// </Summary>
        /// <param name="index">The index of the DataTrace to delete.</param>
        public void Remove( int index)
        {
            Instance.Remove( index);
        }
        /// <Summary>
        /// Returns an enumerator that iterates through the items
        /// in this collection.
        /// </Summary>
        public IEnumerator GetEnumerator( )
        {
            for( int i = 0; i < Count; i++ )
                yield return this[ i ];
        }
    }
}
