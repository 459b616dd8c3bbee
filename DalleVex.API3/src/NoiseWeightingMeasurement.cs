/*
 * Exposes only the noise weighting choice of an API measurement to COM clients, forwarding it to
 * the wrapped object.
 */
using System.Drawing.Design ;

namespace DalleVex.API3
{
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class NoiseWeightingMeasurement
    {
        internal DalleVex.API.INoiseWeightingMeasurement Instance { get; private set; }

        internal NoiseWeightingMeasurement(DalleVex.API.INoiseWeightingMeasurement instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Converted by numeric cast in both directions, so the two WeightingFilterType enums must
        /// share member values.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get 
            { 
                return (WeightingFilterType)Instance.NoiseWeighting; 
            }
            set 
            { 
                Instance.NoiseWeighting = (DalleVex.API.WeightingFilterType)value;
            }
        }

    }
}
