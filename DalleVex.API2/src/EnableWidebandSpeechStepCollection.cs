using System.Collections;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// The EnableWidebandSpeechStepCollection class is a collection of EnableWidebandSpeechStep objects, 
    /// accessed by a generic index.
    /// Relevant for TelviRix1000. 
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EnableWidebandSpeechStepCollection : IEnumerable
    {
        internal readonly IEnableWidebandSpeechStepCollection Instance;
        internal EnableWidebandSpeechStepCollection( IEnableWidebandSpeechStepCollection instance )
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
        /// Gets an EnableWidebandSpeechStep step by index.
        /// </Summary>
        /// <param name="index">The index of the step to access to retrieve.</param>
        /// <returns>An EnableWidebandSpeechStep object.</returns>
        public EnableWidebandSpeechStep this[ int index ]
        {
            get { return new EnableWidebandSpeechStep( Instance[ index ] ); }
        }
        /// <Summary>
        /// Adds a new EnableWidebandSpeechStep.
        /// </Summary>
        /// <returns>An EnableWidebandSpeechStep object.</returns>
        public EnableWidebandSpeechStep Add( )
        {
            return new EnableWidebandSpeechStep( Instance.Add( ));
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
