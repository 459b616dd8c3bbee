using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>Represents a Settling parameters collection for Crosstalk One Channel Frequency Sweep measurements</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkFrequencySweepSettlingParametersCollection
    {
        /// <summary>
        /// The wrapped settling collection. CrosstalkSettlingParams wraps it in a fresh
        /// SettlingParameters object on every read, so two reads give different wrapper objects
        /// over the same API data.
        /// </summary>
        internal DalleVex.API.ICrosstalkFrequencySweepSettlingParametersCollection Instance { get; private set; }
        /// <summary>
        /// Internal constructor that stores the API collection as given, without a null check.
        /// </summary>
        internal CrosstalkFrequencySweepSettlingParametersCollection(DalleVex.API.ICrosstalkFrequencySweepSettlingParametersCollection instance) { this.Instance = instance; }
        
        /// <summary>Gets the CrosstalkSettlingParams</summary>
        /// <value>An instance of type SettlingParameters</value>
        public SettlingParameters CrosstalkSettlingParams { get { return new SettlingParameters(Instance.CrosstalkSettlingParams); } }
        
    }
}
