namespace DalleVex.API
{
    /// <summary>
    /// Transfer function bench mode measurement.
    /// </summary>
    public interface ITransferFunction : ITransferFunctionSettings, ITransferFunctionResults, IBenchModeMeasurement, IMeasurementBase
    {
        /// <summary>
        /// Generates the stimulus signal.
        /// </summary>
        void Generate();

        /// <summary>
        /// Generator settings.
        /// </summary>
        ITransferFunctionGenerator Generator
        {
            // The returned object carries the settings Generate uses.
            get;
        }

        /// <summary>
        /// Nested sweep settings.
        /// </summary>
        INestedSweepSettings NestedSweep
        {
            // The nested sweep is configured through the returned object.
            get;
        }
    }
}
