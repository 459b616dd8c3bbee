using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
    ///<summary>Aggregates the collection of settling time objects for each graph within a <see cref="SteppedFrequencySweepMeasurement"/>.</summary>
    ///<remarks>This object is accessed via the <see cref="SteppedFrequencySweepMeasurement.Settling"/> property.</remarks>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedFrequencySweepSettlingParametersCollection {

        /// <summary>
        /// The COM collection behind this wrapper; every property builds a new SettlingParameters
        /// wrapper on each read.
        /// </summary>
        internal ISteppedFrequencySweepSettlingParametersCollection Instance { get; }

        /// <summary>
        /// Internal so that only this assembly can build the wrapper; no null check is made on the
        /// instance.
        /// </summary>
        internal SteppedFrequencySweepSettlingParametersCollection(ISteppedFrequencySweepSettlingParametersCollection instance) 
         => Instance = instance;

        ///<summary>Gets level settling parameters.</summary>
        public SettlingParameters Level { get { return new SettlingParameters(Instance.Level); } }
        ///<summary>Gets RMS (with DC) level settling parameters.</summary>
        public SettlingParameters RmsLevelAcPlusDc { get { return new SettlingParameters(Instance.RmsLevelAcPlusDc); } }
        ///<summary>Gets THD+N settling parameters.</summary>
        public SettlingParameters ThdN { get { return new SettlingParameters(Instance.ThdN); } }
        ///<summary>Gets phase settling parameters.</summary>
        public SettlingParameters Phase { get { return new SettlingParameters(Instance.Phase); } }
    }
}
