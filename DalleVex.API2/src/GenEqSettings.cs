namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Generator EQ table settings.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class GenEqSettings
    {
        
        // Wrapped COM instance
        internal readonly IGenEqSettings Instance;

        
        internal GenEqSettings(IGenEqSettings instance)
        {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Frequency Domain: Generator EQ Table.
        /// When measurement is Frequency Response Trace, FRT Expert or FRT Stepped. Not valid for other measurements.
        /// </summary>
        public EQType EQTableType
        {
            get
            {
                return this.Instance.EQTableType;
            }
            set
            {
                this.Instance.EQTableType = value;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Lists all possible units for frequency.</para>
        ///         <para>1,000 Hz, 1 kHz, 1e3 Hz, and 1K Hz are all the same.</para>
        ///         <para>Units of the same category are accepted and are converted as necessary. For example, supplying "kHz" as a valid argument when "Hz" is called for would be acceptable.</para>
        ///         <para>To get a list of valid category names, see TelviRix10.UnitCategories.</para>
        ///     
        /// </summary>
        public string[] FrequencyUnitList
        {
            get
            {
                return this.Instance.FrequencyUnitList;
            }
        }
        
        /// <summary>
        /// Frequency Domain: Generator EQ Table frequency value unit.
        /// </summary>
        public string FrequencyUnit
        {
            get
            {
                return this.Instance.FrequencyUnit;
            }
            set
            {
                this.Instance.FrequencyUnit = value;
            }
        }
        
        /// <summary>
        /// Frequency values in current frequency unit.
        /// </summary>
        public double[] FrequencyValues
        {
            get
            {
                return this.Instance.FrequencyValues;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Lists all possible units for level.</para>
        ///         <para>1,000-folds, 1 kilofolds, 1e3 fold, and 1K folds are the same.</para>
        ///         <para>Vpk, V (peak), and Vp are the same.</para>
        ///         <para>Units of the same category are accepted and are converted as necessary. For example, supplying "mVrms" as a valid argument when "Vrms" is called for would be acceptable.</para>
        ///         <para>To get a list of valid category names, see TelviRix10.UnitCategories.</para>
        ///     
        /// </summary>
        public string[] LevelUnitList
        {
            get
            {
                return this.Instance.LevelUnitList;
            }
        }
        
        /// <summary>
        /// Frequency Domain: Generator EQ Table level value unit.
        /// </summary>
        public string LevelUnit
        {
            get
            {
                return this.Instance.LevelUnit;
            }
            set
            {
                this.Instance.LevelUnit = value;
            }
        }
        
        /// <summary>
        /// Level values in current level unit.
        /// </summary>
        public double[] LevelValues
        {
            get
            {
                return this.Instance.LevelValues;
            }
        }
        
        /// <summary>
        /// Set the entire EQ table data at once.
        ///             
        /// </summary>
        public void SetEQTable(double[] frequency, double[] level)
        {
            this.Instance.SetEQTable(frequency, level);
        }
        
        /// <summary>
        /// 
        ///         <para>Import EQ data from the result[channel] into the EQ Table.</para>
        ///         <para>The data units for frequency and level will be set to standard EQ units (defined below).</para>
        ///         <para>The standard EQ frequency units are "Hz".</para>
        ///         <para>The standard EQ level units are "relative dB".</para>
        ///     
        /// </summary>
        public void ImportData(string fileName, string resultName, InputChannelIndex ch)
        {
            this.Instance.ImportData(fileName, resultName, ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Import data from the CSV file into the EQ table.</para>
        ///         <para>Use for "Relative EQ" source file (an TelviRix .TXT file and not TelviRix .UTP file).</para>
        ///     
        /// </summary>
        public void ImportRelativeEqData(string fileName, bool invertData)
        {
            this.Instance.ImportRelativeEqData(fileName, invertData);
        }
        
        /// <summary>
        /// Export EQ table data to a text file.
        /// </summary>
        public void ExportData(string fileName)
        {
            this.Instance.ExportData(fileName);
        }
        
        /// <summary>
        /// Clear all EQ table entries.
        /// </summary>
        public void ResetTable()
        {
            this.Instance.ResetTable();
        }
    }
}
