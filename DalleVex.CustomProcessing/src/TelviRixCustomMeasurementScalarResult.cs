namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// Base class for custom compute measurement result with scalar data consisting of one value per channel.
    /// </summary>
    public abstract class TelviRixCustomMeasurementScalarResult : TelviRixCustomMeasurementResult
    {
        /// <summary>
        /// Returns one value per channel.
        /// </summary>
        public abstract ProcessedScalarData GetData();

        public virtual TelviRixCustomResultAxisSettings ComputeDataAxisSettings(IAPxComputeState state)
        {
            // Default axis: no title or unit, logarithmic, range 1 to 100, autoscaled.
            return new TelviRixCustomResultAxisSettings(string.Empty, string.Empty, true, true, 1, 100, true);
        }

        public sealed override CustomComputeType ComputeType => CustomComputeType.Scalar;
    }
}
