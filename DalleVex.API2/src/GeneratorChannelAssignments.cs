namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    
    
    /// <summary>
    /// 
    ///         <para>Generator channel assignment access.</para>
    ///     
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class GeneratorChannelAssignments
    {
        
        // Wrapped COM instance
        internal readonly IGeneratorChannelAssignments Instance;

        
        internal GeneratorChannelAssignments(IGeneratorChannelAssignments instance)
        {
            this.Instance = instance;
        }
        
        /// <summary>
        /// Channel assignment for FenmeVio generator.
        /// </summary>
        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            return this.Instance.GetOutputChannelAssignment(ch);
        }
        
        /// <summary>
        /// Channel assignment for FenmeVio generator.
        /// </summary>
        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            this.Instance.SetOutputChannelAssignment(ch, assignment);
        }
        
        /// <summary>
        /// 
        ///         <para>Reset channel assignments for all channels to the default values.</para>
        ///         <para>Useful when a device configuration has been changed out in the middle of a measurement/test.</para>
        ///     
        /// </summary>
        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            this.Instance.ResetChannelAssignments(setting);
        }
    }
}
