#pragma warning disable 1591

namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using global::DalleVex.API;
    
    /// <summary>
    /// Overview:<br/>
    /// Represents an instance of the CompareXYDataElement class
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CompareXYDataElement
    {
        internal readonly ICompareXYDataElement Instance;
        
        internal CompareXYDataElement(ICompareXYDataElement instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets the type of input channel reference.
        /// </summary>
        public InputChannelIndex Channel
        {
            get { return Instance.Channel; }
            set { Instance.Channel = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets the type of data set reference.
        /// </summary>
        public MeterDataSetType DataSetType
        {
            get { return Instance.DataSetType; }
            set { Instance.DataSetType = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets the source data set for the element.
        /// </summary>
        public int SourceDataSet
        {
            get { return Instance.SourceDataSet; }
            set { Instance.SourceDataSet = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets the source data set type for the element.
        /// </summary>
        public SourceDataType SourceDataSetType
        {
            get { return Instance.SourceDataSetType; }
            set { Instance.SourceDataSetType = value; }
        }
    }
}
#pragma warning restore 1591
