using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Encapsulates a collection of settling parameters for a IMD measurement.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImdSteppedLevelSettlingParametersCollection
    {
        /// <summary>
        /// This is the underlying collection that all members forward to. It is not checked for
        /// null.
        /// </summary>
        internal IImdSteppedLevelSettlingParametersCollection Instance { get; }
        internal ImdSteppedLevelSettlingParametersCollection(IImdSteppedLevelSettlingParametersCollection instance) { Instance = instance; }

        /// <summary>
        /// Gets the settling parameters for a measurement for the IMD ratio.
        /// </summary>
        public SettlingParameters ImdRatioSettlingParams
        {
            // Ratio and measured-level settling are separate underlying objects. Each read builds
            // a new wrapper.
            get { return new SettlingParameters(Instance.ImdRatioSettlingParams); }
        }
        
        /// <summary>
        /// Gets the settling parameters for a measurement for the measured level.
        /// </summary>
        public SettlingParameters MeasuredLevelSettlingParams
        {
            get { return new SettlingParameters(Instance.MeasuredLevelSettlingParams); }
        }
    }
}
