/*
 * Holds which input and channel the EQ goes to, each starting at 0; SequencerKind uses them to
 * index the active setup's inputs and that input's EQ.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Applies an EQ curve to one channel (from 0) of one input (from 0).</summary>
    public class SelectInputEqStepKind : InputOutputEqStepKindBase
    {
        public SelectInputEqStepKind()
        {
            // The range stops at InputCount − 1, so with two inputs only 0 or 1 can be held.
            InputIndex = Add(new IntKind("InputIndex", 0, 0, InputSettingsArrayKind.InputCount - 1));
            Channel = Add(new IntKind("Channel", 0, 0, SignalPathInputConnectorSettingsKind.MaxChannels - 1));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SelectInputEqCurve; }
        }

        public IntKind InputIndex { get; }

        public IntKind Channel { get; }
    }
}
