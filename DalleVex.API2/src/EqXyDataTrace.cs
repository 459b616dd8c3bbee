using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// The EqXyDataTrace wraps an XY data trace.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EqXyDataTrace
    {
        internal readonly IEqXyDataTrace Instance;
        internal EqXyDataTrace( IEqXyDataTrace instance )
        {
            Instance = instance;
        }
        /// <Summary>
        /// Gets or sets the Meter data type of the XyDataTrace.
        /// </Summary>
        public MeterDataSetType DataSetType
        {
            get { return Instance.DataSetType; }
            set { Instance.DataSetType = value; }
        }
        /// <Summary>
        /// Gets or sets the identity of the input channel of the XyDataTrace.
        /// </Summary>
        public InputChannelIndex Channel
        {
            get { return Instance.Channel; }
            set { Instance.Channel = value; }
        }
        /// <Summary>
        /// Gets or sets the result on which this property operates as indicated by the SourceDataSetType property.
        /// </Summary>
        public int SourceDataSet
        {
            get { return Instance.SourceDataSet; }
            set { Instance.SourceDataSet = value; }
        }
        /// <Summary>
        /// Gets or sets the type of result set, secondary or source, that contains the result on which this property operates.
        /// </Summary>
        public SourceDataType SourceDataSetType
        {
            get { return Instance.SourceDataSetType; }
            set { Instance.SourceDataSetType = value; }
        }
        /// <Summary>
        /// Gets or sets the user-visible name of this trace.
        /// </Summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        /// <Summary>
        /// Deletes the DataTrace.
        /// </Summary>
        public void Delete( )
        {
            Instance.Delete( );
        }
        /// <Summary>
        /// Gets a list of EQ names in the eq list.
        /// </Summary>
        public string[] EqNames
        {
            get { return Instance.EqNames; }
        }
        /// <Summary>
        /// Gets or sets the current EQ used in this Data Source.
        /// </Summary>
        public string Eq
        {
            get { return Instance.Eq; }
            set { Instance.Eq = value; }
        }
        /// <Summary>
        /// Gets a list of frequency values for the EQ currently defined for 
        /// this Data Source.
        /// </Summary>
        public double[] FrequencyValues
        {
            get { return Instance.FrequencyValues; }
        }
        /// <Summary>
        /// Gets a list of Level values for the EQ currently defined for this Data Source.
        /// </Summary>
        public double[] LevelValues
        {
            get { return Instance.LevelValues; }
        }
        /// <Summary>
        /// Imports the specified EQ file.
        /// </Summary>
        /// <param name="fileName">The name of the file to import.</param>
        /// <param name="invertData">If true, inverts the data when create the export specification on disk.</param>
        /// <param name="replaceIfExists">If true, delete any existing specifications with the same name.</param>
        public void LoadEqFromFile( string fileName, bool invertData, bool replaceIfExists)
        {
            Instance.LoadEqFromFile( fileName, invertData, replaceIfExists);
        }
        /// <Summary>
        /// Imports the specified EQ file.
        /// </Summary>
        /// <param name="fileName">The name of the file to import.</param>
        /// <param name="invertData">If true, inverts the data when create the export specification on disk.</param>
        /// <param name="renameIfInverted">If true, appends Inverted to the name of the new result, when inverting the data.</param>
        /// <param name="replaceIfExists">If true, delete any existing specifications with the same name.</param>
        public void LoadEqFromFile( string fileName, bool invertData, bool renameIfInverted, bool replaceIfExists)
        {
            Instance.LoadEqFromFile( fileName, invertData, renameIfInverted, replaceIfExists);
        }
    }
}
