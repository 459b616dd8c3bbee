namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// Generator system settings.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Generator
    {
        
        // Wrapped COM instance
        internal readonly IGenerator Instance;

        
        internal Generator(IGenerator instance)
        {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Generator levels.
        /// </summary>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(this.Instance.Levels);
            }
        }
        
        /// <summary>
        /// 
        ///         <para>Enable or disable a generator output.</para>
        ///         <para>Does nothing if the generator is not enabled.</para>
        ///     
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            this.Instance.SetChannelEnabled(ch, enabled);
        }
        
        /// <summary>
        /// 
        ///         <para>Enable or disable a generator output.</para>
        ///         <para>Does nothing if the generator is not enabled.</para>
        ///     
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            this.Instance.SetChannelEnabled(ch, enabled);
        }
        
        /// <summary>
        /// 
        ///         <para>Determine if a generator channel is enabled or disabled.</para>
        ///         <para>Returns FALSE if the generator is off.</para>
        ///         <para>Returns FALSE if enabled status cannot be determined.</para>
        ///     
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return this.Instance.GetChannelEnabled(ch);
        }
        
        /// <summary>
        /// 
        ///         <para>Determine if a generator channel is enabled or disabled.</para>
        ///         <para>Returns FALSE if the generator is off.</para>
        ///         <para>Returns FALSE if enabled status cannot be determined.</para>
        ///     
        /// </summary>
        public bool GetChannelEnabled(int ch)
        {
            return this.Instance.GetChannelEnabled(ch);
        }
    }
}
