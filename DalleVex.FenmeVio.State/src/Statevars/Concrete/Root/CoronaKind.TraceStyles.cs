namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The project's trace style cycles.</summary>
        public TraceStyleCollection TraceStyleCollection { get; } = new TraceStyleCollection();

        /// <summary>The first cycle: the colours the channels are shown with outside results (meters, monitors).</summary>
        public TraceStyleList TraceStyleList
        {
            get { return TraceStyleCollection[0]; }
        }
    }
}
