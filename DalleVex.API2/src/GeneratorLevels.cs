namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Generator levels and offset levels.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class GeneratorLevels
    {
        
        // Wrapped COM instance
        internal readonly IGeneratorLevels Instance;

        
        internal GeneratorLevels(IGeneratorLevels instance)
        {
            this.Instance = instance;
        }
        
        /// <summary>
        /// 
        ///         <para>Set or get track first channel state.</para>
        ///         <para>When setting/checking track first channel state each channel is also enabled/disabled according to current AnalyzerChannelAssignments setting.</para>
        ///     
        /// </summary>
        public bool TrackFirstChannel
        {
            get
            {
                return this.Instance.TrackFirstChannel;
            }
            set
            {
                this.Instance.TrackFirstChannel = value;
            }
        }
        
        /// <summary>
        /// Frequency Domain: Generator offset level unit.
        /// </summary>
        public string OffsetUnit
        {
            get
            {
                return this.Instance.OffsetUnit;
            }
            set
            {
                this.Instance.OffsetUnit = value;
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
        public string[] OffsetUnitList
        {
            get
            {
                return this.Instance.OffsetUnitList;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Set the generator offset level.</para>
        ///         <para>Changes only the offset of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public void SetOffsetValue(OutputChannelIndex ch, double offset)
        {
            this.Instance.SetOffsetValue(ch, offset);
        }
        
        /// <summary>
        /// 
        ///         <para>Set the generator offset level.</para>
        ///         <para>Changes only the offset of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public void SetOffsetValue(OutputChannelIndex ch, string offset)
        {
            this.Instance.SetOffsetValue(ch, offset);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator offset level.</para>
        ///         <para>Changes only the offset of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public double GetOffsetValue(OutputChannelIndex ch, string unit)
        {
            return this.Instance.GetOffsetValue(ch, unit);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator offset level.</para>
        ///         <para>Changes only the offset of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public double GetOffsetValue(OutputChannelIndex ch)
        {
            return this.Instance.GetOffsetValue(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator offset level.</para>
        ///         <para>Changes only the offset of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public string GetOffsetText(OutputChannelIndex ch, string unit)
        {
            return this.Instance.GetOffsetText(ch, unit);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator offset level.</para>
        ///         <para>Changes only the offset of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public string GetOffsetText(OutputChannelIndex ch)
        {
            return this.Instance.GetOffsetText(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Generator level count.</para>
        ///         <para>Number of output channels available.</para>
        ///     
        /// </summary>
        public int Count
        {
            get
            {
                return ((IGeneratorChannelLevels)(this.Instance)).Count;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Generator level unit.</para>
        ///         <para>Changes the interpretation (how the values are displayed) of the levels and offset levels.</para>
        ///     
        /// </summary>
        public string Unit
        {
            get
            {
                return ((IGeneratorChannelLevels)(this.Instance)).Unit;
            }
            set
            {
                ((IGeneratorChannelLevels)(this.Instance)).Unit = value;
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
        public string[] UnitList
        {
            get
            {
                return ((IGeneratorChannelLevels)(this.Instance)).UnitList;
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Set the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public void SetValue(OutputChannelIndex ch, double level)
        {
            ((IGeneratorChannelLevels)(this.Instance)).SetValue(ch, level);
        }
        
        /// <summary>
        /// 
        ///         <para>Set the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public void SetValue(OutputChannelIndex ch, string level)
        {
            ((IGeneratorChannelLevels)(this.Instance)).SetValue(ch, level);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public double GetValue(OutputChannelIndex ch, string unit)
        {
            return ((IGeneratorChannelLevels)(this.Instance)).GetValue(ch, unit);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public double GetValue(OutputChannelIndex ch)
        {
            return ((IGeneratorChannelLevels)(this.Instance)).GetValue(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public string GetText(OutputChannelIndex ch, string unit)
        {
            return ((IGeneratorChannelLevels)(this.Instance)).GetText(ch, unit);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public string GetText(OutputChannelIndex ch)
        {
            return ((IGeneratorChannelLevels)(this.Instance)).GetText(ch);
        }
    }
}
