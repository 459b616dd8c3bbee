using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <Summary>
    /// The EqSettings contains peoperties for specifying the selected
    /// EQ and obtaining a list of available EQs.
    /// </Summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class EqSettings
    {
        internal readonly IEqSettings Instance;
        internal EqSettings( IEqSettings instance )
        {
            Instance = instance;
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
