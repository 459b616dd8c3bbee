using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Sends a list of control codes to the PDM microphone on the clock edge it names, each code
    /// repeated its count; a new step sends the byte 0 64 times, most significant bit first.
    /// </summary>
    public class SendPdmControlCodesStepKind : SequenceStepKind
    {
        public SendPdmControlCodesStepKind()
        {
            ControlCodeEdge = Add(new EnumKind<PdmControlCodeEdge>("ControlCodeEdge", PdmControlCodeEdge.Both));
            ControlCodeMsbFirst = Add(new BoolKind("ControlCodeMsbFirst", true));
            ControlCodes = Add(new CustomKind<PdmControlCode[]>("ControlCodes", new[] { new PdmControlCode { Value = 0, Count = 64 } }));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SendPdmControlCodes; }
        }

        public EnumKind<PdmControlCodeEdge> ControlCodeEdge { get; }

        public BoolKind ControlCodeMsbFirst { get; }

        /// <summary>The codes in the order they are sent.</summary>
        public CustomKind<PdmControlCode[]> ControlCodes { get; }
    }
}
