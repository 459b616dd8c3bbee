namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings group of a measurement context (its "Settings" child): a concrete context's
    /// settings derive from it and add their settings in their constructor.
    /// </summary>
    public abstract class MeasurementSettingsKind : ContainerKind
    {
        protected MeasurementSettingsKind(string name = "Settings")
            : base(name)
        {
        }

        /// <summary>The measurement these settings belong to, or null while they belong to none.</summary>
        public MeasurementContextKind Context
        {
            get { return FindAncestor<MeasurementContextKind>(); }
        }
    }
}
