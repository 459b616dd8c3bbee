namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Base class for custom compute measurement result with XY data consisting of an array of values per channel.
    /// </summary>
    public abstract class TelviRixCustomMeasurementXyResult : TelviRixCustomMeasurementResult, IAPxCustomXyResult
    {
        /// <summary>
        /// Returns an array of values per channel.
        /// </summary>
        public abstract ProcessedXyData GetData();

        /// <summary>
        /// Default axis settings are logarithmic over 1 to 100 with autoscale; override to set a
        /// title, unit or linear scale.
        /// </summary>
        public virtual TelviRixCustomResultAxisSettings ComputeXAxisSettings(IAPxComputeState state)
        {
            return new TelviRixCustomResultAxisSettings(string.Empty, string.Empty, true, true, 1, 100, true);
        }

        public virtual TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state)
        {
            return new TelviRixCustomResultAxisSettings(string.Empty, string.Empty, true, true, 1, 100, true);
        }

        public sealed override CustomComputeType ComputeType => CustomComputeType.Xy;
    }
}
