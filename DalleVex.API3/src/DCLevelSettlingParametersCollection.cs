using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a collection of DC Level settling parameters
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DCLevelSettlingParametersCollection
    {
        /// <summary>
        /// The wrapped collection interface; the only member exposed here is the DC level entry.
        /// </summary>
        internal IDCLevelSettlingParametersCollection Instance { get; }

        internal DCLevelSettlingParametersCollection(IDCLevelSettlingParametersCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the DC Level settling parameters
        /// </summary>
        public SettlingParameters DCLevel
        {
            // Each read returns a new wrapper around the current settling parameters.
            get { return new SettlingParameters(Instance.DCLevel); }
        }
    }
}
