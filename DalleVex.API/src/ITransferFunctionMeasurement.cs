using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// Transfer function measurement. Inherits from <see cref="IBatchMeasurementWithAppend"/>, <see cref="ITransferFunctionSettings"/>, and <see cref="ITransferFunctionResults"/>.
    /// </summary>
    public interface ITransferFunctionMeasurement : IBatchMeasurementWithAppend, ITransferFunctionSettings, ITransferFunctionResults
    {
        /// <summary>
        /// Analog input range settings.
        /// </summary>
        IAnalogInputRanges AnalogInputRanges
        {
            // Unlike ITransferFunction, the batch version also exposes input ranges.
            get;
        }

        /// <summary>
        /// Generates the stimulus signal.
        /// </summary>
        void Generate();

        /// <summary>
        /// Generator settings.
        /// </summary>
        ITransferFunctionGenerator Generator
        {
            // Generate uses the settings held by this object.
            get;
        }

        /// <summary>
        /// Nested sweep settings.
        /// </summary>
        INestedSweepSettings NestedSweep
        {
            // Same nested sweep settings as on the bench mode version.
            get;
        }
    }
}
