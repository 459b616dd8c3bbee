using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the program is doing (CoronaKind.RunState).</summary>
    public enum ApplicationRunState
    {
        Idle,
        MeasurementRunning,
        SequenceRunning,
    }

    public static class ApplicationEnumExtensions
    {
        /// <summary>Refuses an operation that needs the program to be idle.</summary>
        public static void CheckApplicationState(this ApplicationRunState state)
        {
            if (state != ApplicationRunState.Idle)
                throw ApiExtensions.MakeException(APError.OperationNotAvailableWhileMeasurementIsRunning);
        }
    }
}
