namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// 
    ///         <para>Generator offset level</para>
    ///     
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class GeneratorChannelLevels
    {
        
        // Wrapped COM instance
        internal readonly IGeneratorChannelLevels Instance;

        
        internal GeneratorChannelLevels(IGeneratorChannelLevels instance)
        {
            this.Instance = instance;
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
                return this.Instance.Count;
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
                return this.Instance.Unit;
            }
            set
            {
                this.Instance.Unit = value;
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
                return this.Instance.UnitList;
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
            this.Instance.SetValue(ch, level);
        }
        
        /// <summary>
        /// 
        ///         <para>Set the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified.</para>
        ///     
        /// </summary>
        public void SetValue(OutputChannelIndex ch, string level)
        {
            this.Instance.SetValue(ch, level);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public double GetValue(OutputChannelIndex ch, string unit)
        {
            return this.Instance.GetValue(ch, unit);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public double GetValue(OutputChannelIndex ch)
        {
            return this.Instance.GetValue(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public string GetText(OutputChannelIndex ch, string unit)
        {
            return this.Instance.GetText(ch, unit);
        }
        
        /// <summary>
        /// 
        ///         <para>Get the generator level.</para>
        ///         <para>Changes the level of the specified channel to have the amplitude specified, disabling track first channel for generator.</para>
        ///     
        /// </summary>
        public string GetText(OutputChannelIndex ch)
        {
            return this.Instance.GetText(ch);
        }
    }
}
