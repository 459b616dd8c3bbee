using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Provides control over the Sequencer's Delay Generator hardware.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DelayGenerator
    {
        /// <summary>
        /// All generator state is held by this inner object; the wrapper only forwards calls to it.
        /// </summary>
        internal API.IDelayGenerator Instance { get; }

        internal DelayGenerator(API.IDelayGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>Gets or sets the length of the stimulus sequence</summary>
        public DelayStimulusSequenceLength SequenceLength
        {
            get => (DelayStimulusSequenceLength)Instance.SequenceLength;
            // The setter forwards the value as given; which lengths are accepted is up to the
            // inner generator.
            set => Instance.SequenceLength = (DalleVex.API.DelayStimulusSequenceLength)value;
        }

        /// <summary>Gets or sets the type of the stimulus sequence</summary>
        public DelayStimulusType SequenceType
        {
            get => (DelayStimulusType)Instance.SequenceType;
            set => Instance.SequenceType = (DalleVex.API.DelayStimulusType)value;
        }

        /// <summary>Gets or sets the Noise shape</summary>
        public NoiseShape NoiseShape
        {
            get => (NoiseShape)Instance.NoiseShape;
            set => Instance.NoiseShape = (DalleVex.API.NoiseShape)value;
        }

        /// <summary>Gets a reference to the amplitude levels for the generator's channels.</summary>
        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>Enables or disables generator output on the specified channel.</summary>
        /// <param name="ch">Output channel whose output state is being set.</param>
        /// <param name="enabled">Whether output is enabled or disabled.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // Typed overload for callers using the channel enumeration.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>Enables or disables generator output on the specified channel.</summary>
        /// <param name="ch">Output channel whose output state is being set.</param>
        /// <param name="enabled">Whether output is enabled or disabled.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // Integer overload for COM clients; the index is forwarded without a range check.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>Returns the state of generator output enable/disable on the specified channel.</summary>
        /// <param name="ch">Output channel to be checked for output enabled state.</param>
        /// <returns>Current output enable/disable state.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>Returns the state of generator output enable/disable on the specified channel.</summary>
        /// <param name="ch">Output channel to be checked for output enabled state.</param>
        /// <returns>Current output enable/disable state.</returns>
        public bool GetChannelEnabled(int ch)
        {
            // Integer overload; any bounds checking is left to the inner generator.
            return Instance.GetChannelEnabled(ch);
        }
    }
}
