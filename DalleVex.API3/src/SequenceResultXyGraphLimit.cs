/*
 * Reports limit-check results and X/Y value arrays per input channel from a wrapped
 * ISequenceResultXyGraphLimit. Each per-channel member has two overloads. One takes this
 * namespace's InputChannelIndex and casts it by numeric value to the DalleVex.API enum; the other
 * passes a plain int channel straight through.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceResultXyGraphLimit"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceResultXyGraphLimit
    {
        internal ISequenceResultXyGraphLimit Instance { get; }

        internal SequenceResultXyGraphLimit(ISequenceResultXyGraphLimit instance)
        {
            this.Instance = instance;
        }

        public bool PassedLimitCheck => Instance.PassedLimitCheck;
        /// <summary>
        /// ChannelCount is forwarded as is; no overload here checks ch against it.
        /// </summary>
        public int ChannelCount => Instance.ChannelCount;

        public double[] GetXValues(InputChannelIndex ch) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch);
        public double[] GetYValues(InputChannelIndex ch) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch);
        /// <summary>
        /// The int overloads call the wrapped object's int overloads, not its InputChannelIndex
        /// ones, so the overload a caller picks decides which wrapped method runs.
        /// </summary>
        public double[] GetXValues(int ch) => Instance.GetXValues(ch);
        public double[] GetYValues(int ch) => Instance.GetYValues(ch);
        public bool PassedLimitCheckOnChannel(InputChannelIndex ch) => Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch);
        public bool PassedLimitCheckOnChannel(int ch) => Instance.PassedLimitCheckOnChannel(ch);
        public bool HasLimitOnChannel(InputChannelIndex ch) => Instance.HasLimitOnChannel((DalleVex.API.InputChannelIndex)ch);
        public bool HasLimitOnChannel(int ch) => Instance.HasLimitOnChannel(ch);
    }
}
