namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Dual sine generator</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SineDualGenerator
    {
    
        internal readonly ISineDualGenerator Instance;
    
        internal SineDualGenerator(ISineDualGenerator instance)
        {
            this.Instance = instance;
        }

    	/// <value>Second frequency</value>
    	public DoubleSetting FrequencyB
    	{
    		get
    		{
                return new DoubleSetting(this.Instance.FrequencyB);
            }
        }
        
    	/// <value>Mixed signal generated on the same generator channel if false, or separate channels if true.</value>
    	public bool Split
    	{
    		get
    		{
                return this.Instance.Split;
            }
            set
            {
                this.Instance.Split = value;
            }
        }
        
    	/// <value>Frequency 1 to 2 amplitude ratio</value>
    	public DoubleSetting Frequency1ToFrequency2AmplitudeRatio
    	{
    		get
    		{
                return new DoubleSetting(this.Instance.Frequency1ToFrequency2AmplitudeRatio);
            }
            }
        
        /// <summary>Gets the view into the underlying DSP description that is generated when the generator is turned on</summary>
        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            return ((IGeneratorChannelAssignments)(this.Instance)).GetOutputChannelAssignment(ch);
        }
        
        /// <summary>Lets you tweak the DSP that is generated when the generator is turned on</summary>
        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            ((IGeneratorChannelAssignments)(this.Instance)).SetOutputChannelAssignment(ch, assignment);
        }
        
        /// <summary>Reset the output channel assignments to the default</summary>
        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            ((IGeneratorChannelAssignments)(this.Instance)).ResetChannelAssignments(setting);
        }
    }
}
