/*
 * Exposes digital input settings to COM clients as read-write properties that forward directly to
 * a wrapped DalleVex.API object. Enum-typed settings are translated by numeric cast in both
 * directions.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)] // Lets methods called be viewable in COM object's property and method list
    public sealed class DigitalInputSettings
    {
        internal IDigitalInputSettings Instance { get; private set; }
        internal DigitalInputSettings(IDigitalInputSettings instance) { Instance = instance; }
        public bool UnbalancedInputTermination { get { return Instance.UnbalancedInputTermination; } set { Instance.UnbalancedInputTermination = value; } }
        /// <summary>
        /// Balanced and unbalanced termination are separate flags; the wrapper does not make
        /// setting one clear the other.
        /// </summary>
        public bool BalancedInputTermination { get { return Instance.BalancedInputTermination; } set { Instance.BalancedInputTermination = value; } }
        public int BitDepth { get { return Instance.BitDepth; } set { Instance.BitDepth = value; } }
        public MeasureJitterInputSignal MeasureInputSignalType { get { return (MeasureJitterInputSignal)Instance.MeasureInputSignalType; } set { Instance.MeasureInputSignalType = (DalleVex.API.MeasureJitterInputSignal)value; } }
        public InputFrequencyScalingType ScaleFreqBy { get { return (InputFrequencyScalingType)Instance.ScaleFreqBy; } set { Instance.ScaleFreqBy = (DalleVex.API.InputFrequencyScalingType)value; } }
        /// <summary>
        /// The rate is a plain double here, not a DoubleSetting, and is forwarded without range
        /// checks.
        /// </summary>
        public double FixedInputSampleRate { get { return Instance.FixedInputSampleRate; } set { Instance.FixedInputSampleRate = value; } }
    }
}
