using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Encapsulates a collection of settling parameters for an IMD measurement.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImdSettlingParametersCollection
    {
        /// <summary>
        /// This is the underlying collection that all members forward to. It is not checked for
        /// null.
        /// </summary>
        internal IImdSettlingParametersCollection Instance { get; }
        internal ImdSettlingParametersCollection(IImdSettlingParametersCollection instance) { Instance = instance; }

        /// <summary>
        /// Gets the settling parameters for a measurement for the IMD readings.
        /// </summary>
        public SettlingParameters Imd
        {
            // A new SettlingParameters wrapper is built on every read.
            get { return new SettlingParameters(Instance.Imd); }
        }
    }

}
