#pragma warning disable 1591

namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using global::DalleVex.API;
    
    /// <summary>
    /// Overview:<br/>
    /// Represents an instance of the CompareXYDataTrace class
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CompareXYDataTrace
    {
        internal readonly ICompareXYDataTrace Instance;
        
        internal CompareXYDataTrace(ICompareXYDataTrace instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the reference data element.
        /// </summary>
        public CompareXYDataElement Reference
        {
            get { return new CompareXYDataElement(Instance.Reference); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the trace to compare reference data element.
        /// </summary>
        public CompareXYDataElement CompareTo
        {
            get { return new CompareXYDataElement(Instance.CompareTo); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a string containing the name of the trace.
        /// </summary>
        public string Name
        {
            get { return ((IDerivedDataTrace)Instance).Name; }
            set { ((IDerivedDataTrace)Instance).Name = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Delete the trace.
        /// </summary>
        public void Delete()
        {
            ((IDerivedDataTrace)Instance).Delete();
        }
    }
}
#pragma warning restore 1591
