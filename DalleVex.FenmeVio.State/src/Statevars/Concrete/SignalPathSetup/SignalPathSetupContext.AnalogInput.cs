using System;
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>How each analog input channel is connected.</summary>
        public AnalogInputChannelMappingsKind AnalogInputChannelMappings { get; } = new AnalogInputChannelMappingsKind();

        /// <summary>Whether the generator drives an acoustic output (a loudspeaker) on the analog output.</summary>
        public BoolKind AcousticOutputs { get; } = new BoolKind("AcousticOutputs");

        /// <summary>Whether a termination is offered for the first analog input channel's connector.</summary>
        public bool IncludeTermination(AnalogInputTermination termination)
        {
            return Array.IndexOf(AnalogInputChannelMappings[0].TermList.Value, termination) >= 0;
        }
    }
}
