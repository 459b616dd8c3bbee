using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A measurement's own step in its step list: running the measurement. It is fixed (neither
    /// copied, moved away nor deleted), follows the measurement's check box and name, and holds
    /// the note put on the measured data.
    /// </summary>
    public class MeasurementStepKind : SequenceStepKind
    {
        public MeasurementStepKind()
            : base(CheckedStateType.Static)
        {
            NoteSettings = Add(new DataNoteStepSettingsKind());
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.Measurement; }
        }

        public DataNoteStepSettingsKind NoteSettings { get; }

        public override bool IsFixedStep
        {
            get { return true; }
        }

        /// <summary>The measurement's name.</summary>
        public override string StepName
        {
            get { return Context?.Name.Value ?? base.StepName; }
        }
    }
}
