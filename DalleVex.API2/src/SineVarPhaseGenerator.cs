namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    // Generated code. Do not modify.
    /// <summary>Variable phase sine generator</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SineVarPhaseGenerator
    {
    
        internal readonly ISineVarPhaseGenerator Instance;
    
        internal SineVarPhaseGenerator(ISineVarPhaseGenerator instance)
        {
            this.Instance = instance;
        }

        /// <value>Second phase</value>
        public DoubleSetting PhaseB
        {
            get
            {
                return new DoubleSetting(this.Instance.PhaseB);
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
