/*
 * Wraps the inner settling-parameter collection of a stepped level sweep for COM clients and
 * exposes its level, AC-plus-DC RMS level and THD+N groups, each as a new SettlingParameters
 * wrapper built around the inner group on every read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    #region class SteppedLevelSweepSettlingParametersCollection
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SteppedLevelSweepSettlingParametersCollection
    {
        internal API.ISteppedLevelSweepSettlingParametersCollection Instance { get; private set; }
        internal SteppedLevelSweepSettlingParametersCollection(API.ISteppedLevelSweepSettlingParametersCollection instance) { Instance = instance; }
        
        public SettlingParameters Level { get { return new SettlingParameters(this.Instance.Level); } }
        public SettlingParameters RmsLevelAcPlusDc { get { return new SettlingParameters(this.Instance.RmsLevelAcPlusDc); } }
        public SettlingParameters ThdN { get { return new SettlingParameters(this.Instance.ThdN); } }
    }
    #endregion
}
