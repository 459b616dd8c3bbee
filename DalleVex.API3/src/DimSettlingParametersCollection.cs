/*
 * Wraps an IDimSettlingParametersCollection for COM and exposes its DIM settling parameter set.
 * Each read of that property returns a new SettlingParameters wrapper.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DimSettlingParametersCollection
    {
        /// <summary>
        /// Fixed by the constructor, and the only source of data for this class.
        /// </summary>
        internal IDimSettlingParametersCollection Instance { get; private set; }
        internal DimSettlingParametersCollection(IDimSettlingParametersCollection instance)
        {
            Instance = instance;
        }
        public SettlingParameters DimSettlingParameters
        {
            get
            {
                return new SettlingParameters(Instance.DimSettlingParameters);
            }
        }
    }
}
