/*
 * Wraps an ISampleRateSettlingParametersCollection for COM and exposes its one SampleRate entry as
 * a SettlingParameters wrapper, newly built on each read, that forwards to the inner settings.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SampleRateSettlingParametersCollection
    {
        internal ISampleRateSettlingParametersCollection Instance { get; }

        internal SampleRateSettlingParametersCollection(ISampleRateSettlingParametersCollection instance)
        {
            this.Instance = instance;
        }

        public SettlingParameters SampleRate
        {
            get { return new SettlingParameters(Instance.SampleRate); }
        }
    }
}
