/*
 * Holds the code, edge and bit order that SequencerKind passes to the PDM monitor as a single code
 * with a count of 1.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends one control code to the PDM microphone over and over, until a stop step.</summary>
    public class SendIndefinitePdmControlStepKind : SequenceStepKind
    {
        public SendIndefinitePdmControlStepKind()
        {
            // Limited to 0 to 255, so the byte cast in SequencerKind keeps the value whole; the
            // edge defaults to Both and ControlCodeMsbFirst defaults to true.
            CodeValue = Add(new IntKind("CodeValue", 0, 0, byte.MaxValue));
            ControlCodeEdge = Add(new EnumKind<PdmControlCodeEdge>("ControlCodeEdge", PdmControlCodeEdge.Both));
            ControlCodeMsbFirst = Add(new BoolKind("ControlCodeMsbFirst", true));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SendPdmControlCodeIndefinitely; }
        }

        /// <summary>The byte sent.</summary>
        public IntKind CodeValue { get; }

        public EnumKind<PdmControlCodeEdge> ControlCodeEdge { get; }

        public BoolKind ControlCodeMsbFirst { get; }
    }
}
