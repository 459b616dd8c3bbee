namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Base class for custom compute measurement result.
    /// Each measurement result can be either a numeric or a custom one. Use the ComputeType property to query
    /// what type of custom result is contained in the result.
    /// </summary>
    public abstract class TelviRixCustomMeasurementResult : TelviRixCustomResult
    {
        /// <summary>
        /// Return true if the result value is derived from other results - does not include acquisition data.
        /// </summary>
        public sealed override bool IsDerived => false;
    }
}
