using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The steps of a measurement, or those before or after the whole sequence. Each step is
    /// written under its class's element and read back through that class.
    /// </summary>
    public class SequenceStepCollectionKind : PolymorphicListKind<SequenceStepKind>
    {
        public SequenceStepCollectionKind(string name = "SequenceSteps")
            : base(name)
        {
        }

        /// <summary>
        /// Whether a step of a type may be added: never a measurement's own step (each measurement
        /// has one), and an appended measurement only among a measurement's steps.
        /// </summary>
        public bool CanAddStep(SequenceStepType type)
        {
            if (type == SequenceStepType.Measurement)
                return false;
            if (type == SequenceStepType.AppendedMeasurement)
                return Context != null;
            return true;
        }

        /// <summary>Inserts a copy of a step from clipboard text at <paramref name="index"/> (the end when negative) and returns it.</summary>
        public SequenceStepKind InsertStepFromClipboardData(string data, int index)
        {
            SequenceStepKind step = KindClipboard.FromClipboardData(data, tag =>
            {
                SequenceStepKind made = CreateByTag(tag);
                return made == null || made.IsFixedStep || !CanAddStep(made.StepType) ? null : made;
            });
            Insert(index < 0 || index > Length ? Length : index, step);
            return step;
        }

        /// <summary>The measurement whose steps these are, or null for the sequence's own.</summary>
        public MeasurementContextKind Context
        {
            get { return this.FindAncestorOf<MeasurementContextKind>(); }
        }
    }
}
