/*
 * Gives COM clients the level settling parameters of a bandpass frequency sweep by wrapping the
 * underlying collection interface.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class BandpassFrequencySweepSettlingParametersCollection
    {
        internal IBandpassFrequencySweepSettlingParametersCollection Instance { get; }

        internal BandpassFrequencySweepSettlingParametersCollection(IBandpassFrequencySweepSettlingParametersCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// A new SettlingParameters wrapper is built on every read of Level.
        /// </summary>
        public SettlingParameters Level => new SettlingParameters(Instance.Level);
    }
}
