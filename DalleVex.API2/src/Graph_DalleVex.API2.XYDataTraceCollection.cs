using DalleVex.API;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections;

namespace DalleVex.API
{
    /// <summary />
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XYDataTraceCollection : IEnumerable
    {
        internal readonly IXYDataTraceCollection Instance;

        internal XYDataTraceCollection(IXYDataTraceCollection instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Accesses the trace at the given 0-based index.
        /// </summary>
        public XYDataTrace this[int index]
        {
            get { return new XYDataTrace(this.Instance[index]); }
        }

        /// <summary>
        /// Creates a new <see cref="XYDataTrace"/> object to be customized and then added to the collection. Returns null if <see cref="IXYDistortionGraph.IsActiveAcquisitionValid"/> is false.
        /// </summary>
        public XYDataTrace Add()
        {
            return new XYDataTrace(this.Instance.Add());
        }
    
        /// <summary>
        /// Reports the number of enabled traces in the collection.
        /// </summary>
        public int Count
        {
            get { return ((IDerivedDataTraceCollection)this.Instance).Count; }
        }

        /// <summary>
        /// Removes the trace at the given 0-based index.
        /// </summary>
        public void Remove(int index)
        {
            ((IDerivedDataTraceCollection)this.Instance).Remove(index);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
                yield return this[i];
        }
    }
}
