namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Sine generator</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SineGenerator
    {
    
        internal readonly ISineGenerator Instance;
    
        internal SineGenerator(ISineGenerator instance)
        {
            this.Instance = instance;
        }

    	/// <value>Signal frequency</value>
    	public DoubleSetting Frequency
    	{
    		get
    		{
                return new DoubleSetting(this.Instance.Frequency);
            }
        }
        
        /// <value>Generator on (true) or off state (false)</value>
        public bool On
        {
            get
            {
                return this.Instance.On;
            }
            set
            {
                this.Instance.On = value;
            }
        }
    
    	   /// <value>Sine output mode</value>
    	public AnalogSineGeneratorMode AnalogSineMode
    	{
    		get
    		{
                return this.Instance.AnalogSineMode;
            }
            set
            {
                this.Instance.AnalogSineMode = value;
            }
        }
        
    	/// <value>If true, hardware specific frequency constraints are used to improve measurement accuracy.</value>
    	public bool PrecisionTune
    	{
    		get
    		{
                return this.Instance.PrecisionTune;
            }
            set
            {
                this.Instance.PrecisionTune = value;
            }
        }
        	
    	/// <value><see cref="GeneratorLevels">Generator levels</see></value>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)(this.Instance)).Levels);
            }
        }
        
        /// <value>Enables or disables the generator's output on the indicated channel</value>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
        }
        
        /// <value>Enables or disables the generator's output on the indicated channel</value>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
        }
        
        /// <value>Gets the generator's on or off state on the indicated channel</value>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
        }
        
        /// <value>Gets the generator's on or off state on the indicated channel</value>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
        }
    }
}
