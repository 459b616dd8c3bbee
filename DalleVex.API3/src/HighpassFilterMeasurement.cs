using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents filter settings within a single highpass filter frequency value and type. If you need to set multiple filter values, use the <see cref="Equalization"/> property.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class HighpassFilterMeasurement
    {
        /// <summary>
        /// Set only by the constructor, so the wrapper stays bound to one underlying measurement.
        /// </summary>
        internal IHighpassFilterMeasurement Instance { get; private set; }
        /// <summary>
        /// Internal, so only this assembly creates it. A null argument is not checked and fails on
        /// first use.
        /// </summary>
        internal HighpassFilterMeasurement(IHighpassFilterMeasurement instance)
        {
            Instance = instance;
        }

        #region IHighpassFilterMeasurement

        /// <summary>
        /// Gets or the highpass filter frequency.
        /// </summary>
        public DoubleSetting HighpassFilterFrequency { get { return new DoubleSetting(Instance.HighpassFilterFrequency); } }

        /// <summary>
        /// Gets and sets the highpass linear filter type associated with the measurement's filter.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            // Forwarded read of the filter type.
            get { return (MeasurementHighpassFilterType)Instance.HighpassFilterType; }
            // Forwarded write of the filter type, with no validation here.
            set { Instance.HighpassFilterType = (DalleVex.API.MeasurementHighpassFilterType)value; }
        }

        #endregion
    }
}
