namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FitLimitToDataXyDataTrace
    {
        internal readonly DalleVex.API.IFitLimitToDataXyDataTrace Instance;
        internal FitLimitToDataXyDataTrace(DalleVex.API.IFitLimitToDataXyDataTrace instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Channel of trace
        /// </summary>
        public InputChannelIndex Channel
        {
            get { return Instance.Channel; }
            set { Instance.Channel = value; }
        }

        /// <summary>
        /// Type of data set
        /// </summary>
        public MeterDataSetType DataSetType
        {
            get { return Instance.DataSetType; }
            set { Instance.DataSetType = value; }
        }

        /// <summary>
        /// To change the source dataset index use this property
        /// </summary>
        public int SourceDataSet
        {
            get { return Instance.SourceDataSet; }
            set { Instance.SourceDataSet = value; }
        }

        /// <summary>
        /// To change the source dataset property type use this property
        /// </summary>
        public SourceDataType SourceDataSetType
        {
            get { return Instance.SourceDataSetType; }
            set { Instance.SourceDataSetType = value; }
        }

        /// <summary>
        /// Name of trace
        /// </summary>
        public string Name
        {
            get { return ((DalleVex.API.IDerivedDataTrace)Instance).Name; }
            set { ((DalleVex.API.IDerivedDataTrace)Instance).Name = value; }
        }

        /// <summary>
        /// Deletes a derived data trace from a graph.
        /// </summary>
        public void Delete()
        {
            ((DalleVex.API.IDerivedDataTrace)Instance).Delete();
        }
    }
}
