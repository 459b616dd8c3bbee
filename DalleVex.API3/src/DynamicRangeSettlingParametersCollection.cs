/*
 * Groups the noise and signal settling parameter sets of a dynamic range measurement, wrapping
 * each read in a new SettlingParameters.
 */
namespace DalleVex.API3
{
    using API = DalleVex.API;

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DynamicRangeSettlingParametersCollection
    {
        /// <summary>
        /// Created by DynamicRangeMeasurement.Settling on each read.
        /// </summary>
        internal DynamicRangeSettlingParametersCollection(API.IDynamicRangeSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }

        internal API.IDynamicRangeSettlingParametersCollection Instance { get; private set; }

        public SettlingParameters Noise { get { return new SettlingParameters(this.Instance.Noise); } }
        public SettlingParameters Signal { get { return new SettlingParameters(this.Instance.Signal); } }
    }
}
