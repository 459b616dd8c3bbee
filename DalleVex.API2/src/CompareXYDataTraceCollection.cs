#pragma warning disable 1591

namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Collections;
    using global::DalleVex.API;
    
    /// <summary>
    /// Overview:<br/>
    /// Collection of traces and the methods related to compare xy data traces.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CompareXYDataTraceCollection : IEnumerable
    {
        internal readonly ICompareXYDataTraceCollection Instance;
        
        internal CompareXYDataTraceCollection(ICompareXYDataTraceCollection instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets single trace using index within collection.
        /// </summary>
        /// <remarks>
        /// As this is the default property for the class, it can be 'dropped'. e.g. dataTraces(n) will resolve to dataTraces.DataTrace(n)
        /// </remarks>
        /// <param name="index">Zero-indexed index of trace for the element of the collection to access.</param>
        public CompareXYDataTrace this[int index]
        {
            get { return new CompareXYDataTrace(Instance[index]); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Add an instance of a compare trace to the compare xy data trace collection
        /// </summary>
        public CompareXYDataTrace Add()
        {
            return new CompareXYDataTrace(Instance.Add());
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the number of traces in the collection.
        /// </summary>
        public int Count
        {
            get { return ((IDerivedDataTraceCollection)Instance).Count; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Removes trace using index within collection.
        /// </summary>
        /// <param name="index">Zero-indexed index of trace for the element of the collection to remove .</param>
        public void Remove(int index)
        {
            ((IDerivedDataTraceCollection)Instance).Remove(index);
        }
        
        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
#pragma warning restore 1591
