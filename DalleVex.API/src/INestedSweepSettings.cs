/*
 * Nested sweep settings: a chosen source parameter type and a read-only list of types, start/stop
 * parameters, and switcher and Dcx sweep settings.
 */
namespace DalleVex.API
{
    public interface INestedSweepSettings
    {
        NestedSweepParameterType Source { get; set; }
        NestedSweepParameterType[] Sources { get; }
        IStartStopSweepParameters SourceParameters { get; }
        ISwitcherSweepSettings SwitcherSweep { get; }
        IDcxSweepSettings DcxSweep { get; }
    }
}
