using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the DC Level Sweep generator settings
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DcLevelSweepGenerator
    {
        /// <summary>
        /// The wrapped sweep generator; it exposes amplitude sweep bounds and levels but no on/off
        /// or waveform control.
        /// </summary>
        internal IDcLevelSweepGenerator Instance { get; }

        internal DcLevelSweepGenerator(IDcLevelSweepGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The start of the amplitude sweep
        /// </summary>
        public DoubleSetting AmplitudeStart
        {
            // The start and stop bounds are separate settings; no ordering between them is
            // enforced here.
            get { return new DoubleSetting(Instance.AmplitudeStart); }
        }

        /// <summary>
        /// The end of the amplitude sweep
        /// </summary>
        public DoubleSetting AmplitudeStop
        {
            get { return new DoubleSetting(Instance.AmplitudeStop); }
        }

        /// <summary>
        /// The sweep parameters
        /// </summary>
        public SweepParameters SweepParameters
        {
            get { return new SweepParameters(Instance.SweepParameters); }
        }

        /// <summary>
        /// Gets the generator level settings
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(Instance.Levels); }
        }

        /// <summary>
        /// Sets whether the specified output channel is enabled.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enum and integer overloads both forward unchanged so COM callers can use either
            // form.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Sets whether the specified output channel is enabled.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets whether the specified output channel is enabled.
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Gets whether the specified output channel is enabled.
        /// </summary>
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
