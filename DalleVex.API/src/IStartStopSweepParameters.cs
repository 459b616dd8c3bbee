namespace DalleVex.API
{
    ///	<summary>
    ///	Interface for a sweep parameters with start and stop.
    ///	</summary>
    public interface IStartStopSweepParameters : ISweepParameters
    {
        ///	<summary>
        ///	Returns the object containing the sweep start setting.
        ///	</summary>
        IDoubleSetting Start { get; }

        ///	<summary>
        ///	Returns the object containing the sweep stop setting.
        ///	</summary>
        IDoubleSetting Stop { get; }
    }
}
