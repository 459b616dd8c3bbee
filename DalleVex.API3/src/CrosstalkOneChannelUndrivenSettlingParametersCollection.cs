using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>Represents a Settling parameters collection for One Channel Crosstalk Undriven measurement</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkOneChannelUndrivenSettlingParametersCollection
    {
        /// <summary>
        /// The wrapped settling collection for the undriven measurement. Crosstalk returns a new
        /// SettlingParameters wrapper on each read.
        /// </summary>
        internal DalleVex.API.ICrosstalkOneChannelUndrivenSettlingParametersCollection Instance { get; private set; }
        /// <summary>
        /// Internal constructor that stores the API collection as given, without a null check.
        /// </summary>
        internal CrosstalkOneChannelUndrivenSettlingParametersCollection(DalleVex.API.ICrosstalkOneChannelUndrivenSettlingParametersCollection instance) { this.Instance = instance; }
        
        /// <summary>Gets the Crosstalk</summary>
        /// <value>An instance of type SettlingParameters</value>
        public SettlingParameters Crosstalk { get { return new SettlingParameters(Instance.Crosstalk); } }
        
    }
}
