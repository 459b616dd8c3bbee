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

        /// <summary>The measurement whose steps these are, or null for the sequence's own.</summary>
        public MeasurementContextKind Context
        {
            get { return this.FindAncestorOf<MeasurementContextKind>(); }
        }
    }
}
