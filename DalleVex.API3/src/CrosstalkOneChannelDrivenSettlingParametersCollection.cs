using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>Represents a Settling parameters collection for Crosstalk One Channel Driven measurement</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkOneChannelDrivenSettlingParametersCollection
    {
        /// <summary>
        /// The wrapped settling collection for the driven measurement. Crosstalk returns a new
        /// SettlingParameters wrapper on every read.
        /// </summary>
        internal DalleVex.API.ICrosstalkOneChannelDrivenSettlingParametersCollection Instance { get; private set; }
        /// <summary>
        /// Internal constructor that stores the API collection as given, without a null check.
        /// </summary>
        internal CrosstalkOneChannelDrivenSettlingParametersCollection(DalleVex.API.ICrosstalkOneChannelDrivenSettlingParametersCollection instance) { this.Instance = instance; }
        
        /// <summary>Gets the Crosstalk</summary>
        /// <value>An instance of type SettlingParameters</value>
        public SettlingParameters Crosstalk { get { return new SettlingParameters(Instance.Crosstalk); } }
        
    }
}
