namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The export data specification the user is editing (running state: it is kept in a blob once saved).</summary>
        [RunningState]
        public ExportXyDataSpecKind ExportXySpecForEditing { get; } = new ExportXyDataSpecKind();
    }
}
