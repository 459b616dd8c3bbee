using System.Collections;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// A collection of ExportResultData steps.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ExportResultDataStepCollection : IEnumerable
    {
        internal readonly IExportResultDataStepCollection Instance;
        internal ExportResultDataStepCollection( IExportResultDataStepCollection instance )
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
        /// Gets an ExportResultDataStep object by index.
        /// </Summary>
        /// <param name="index">The index of the step to access to retrieve.</param>
        /// <returns>An ExportResultDataStep object.</returns>
        public ExportResultDataStep this[ int index ]
        {
            get { return new ExportResultDataStep( Instance[ index ] ); }
        }
        /// <Summary>
        /// Adds a new ExportResultDataStep.
        /// </Summary>
        /// <returns>An ExportResultDataStep object.</returns>
        public ExportResultDataStep Add( )
        {
            return new ExportResultDataStep( Instance.Add( ));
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
