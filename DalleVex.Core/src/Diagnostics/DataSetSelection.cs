namespace DalleVex.Core.Diagnostics
{
    /// <summary>Which data sets of a result collection a clear acts on: none, all, the enabled, the disabled or the selected ones.</summary>
    public enum DataSetSelection
    {
        None,
        All,
        AllEnabled,
        AllDisabled,
        AllSelected
    }
}
