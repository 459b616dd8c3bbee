/*
 * Groups the THD+N, level and RMS AC+DC settling parameter sets of a maximum-output measurement
 * for COM callers. Each property read returns a new SettlingParameters wrapper over the wrapped
 * collection's current member.
 */
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MaxOutputSettlingParametersCollection
    {
        /// <summary>
        /// Set once by the constructor. All three properties read from it.
        /// </summary>
        internal IMaxOutputSettlingParametersCollection Instance { get; }
        internal MaxOutputSettlingParametersCollection(IMaxOutputSettlingParametersCollection instance)
        {
            Instance = instance;
        }

        public SettlingParameters ThdN { get => new SettlingParameters(Instance.ThdN); }
        public SettlingParameters Level { get => new SettlingParameters(Instance.Level); }
        public SettlingParameters RmsLevelAcPlusDc { get => new SettlingParameters(Instance.RmsLevelAcPlusDc); }
    }
}
