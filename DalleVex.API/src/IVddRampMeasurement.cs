using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// VDD ramp measurement. Inherits from <see cref="IBatchMeasurementWithAppend"/>.
    /// </summary>
    public interface IVddRampMeasurement : IBatchMeasurementWithAppend
    {
        /// <summary>
        /// Ramp start value.
        /// </summary>
        double StartLevel
        {
            get;
            // StartLevel and StopLevel are not ordered by this interface, so a falling ramp can be
            // given.
            set;
        }

        /// <summary>
        /// Ramp stop value.
        /// </summary>
        double StopLevel
        {
            get;
            // The ramp runs from StartLevel to StopLevel over RampTime.
            set;
        }

        /// <summary>
        /// Ramp time.
        /// </summary>
        double RampTime
        {
            get;
            // The full capture is RampTime plus ExtraAcquisitionTime.
            set;
        }

        /// <summary>
        /// Extra acquisition time.
        /// </summary>
        double ExtraAcquisitionTime
        {
            get;
            // Extra time captured in addition to RampTime.
            set;
        }

        /// <summary>
        /// Acquisition graph.
        /// </summary>
        ITimeDomainXYGraph Acquisition
        {
            // Read-only: the acquired data is shown through this graph.
            get;
        }
    }
}
