using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Interface representing the settings when sweeping the resistor attenuators most commonly done when sweeping the headphone output.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SwitcherSweepSettings
    {
        /// <summary>
        /// All settings are stored in this inner object and read back live.
        /// </summary>
        internal ISwitcherSweepSettings Instance { get; }

        internal SwitcherSweepSettings(ISwitcherSweepSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets a value indicating the type of switcher to sweep.
        /// </summary>
        /// <value>
        /// The type of switcher to sweep.
        /// </value>
        public SwitcherSweepType SwitcherType
        {
            get { return (SwitcherSweepType)Instance.SwitcherType; }
            set { Instance.SwitcherType = (DalleVex.API.SwitcherSweepType)value; }
        }

        /// <summary>
        /// Gets or sets the channel being affected.
        /// </summary>
        /// <value>
        /// The channel being affected.
        /// </value>
        public SwitcherSweepChannelType Channel
        {
            get { return (SwitcherSweepChannelType)Instance.Channel; }
            set { Instance.Channel = (DalleVex.API.SwitcherSweepChannelType)value; }
        }

        /// <summary>
        /// Gets or sets the channel offset. Useful when using cascaded switchers.
        /// </summary>
        /// <value>
        /// The channel offset.
        /// </value>
        public int ChannelOffset
        {
            // Passed through unchecked; with cascaded switchers this offset shifts the channel
            // numbering.
            get { return Instance.ChannelOffset; }
            set { Instance.ChannelOffset = value; }
        }

        /// <summary>
        /// Gets or sets the starting address.
        /// </summary>
        /// <value>
        /// The starting address.
        /// </value>
        public int StartAddress
        {
            // StartAddress, StopAddress and StepSize are set one at a time with no cross-check
            // here, so a stop below start or a zero step size reaches the inner object as given.
            get { return Instance.StartAddress; }
            set { Instance.StartAddress = value; }
        }

        /// <summary>
        /// Gets or sets the ending address.
        /// </summary>
        /// <value>
        /// The ending address.
        /// </value>
        public int StopAddress
        {
            get { return Instance.StopAddress; }
            set { Instance.StopAddress = value; }
        }

        /// <summary>
        /// Gets or sets the size of the step.
        /// </summary>
        /// <value>
        /// The size of the step.
        /// </value>
        public int StepSize
        {
            get { return Instance.StepSize; }
            set { Instance.StepSize = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the switcher resets its state after sweeping.
        /// </summary>
        /// <value>
        ///   <c>true</c> if resetting the state after sweeping; otherwise, <c>false</c>.
        /// </value>
        public bool ResetState
        {
            // Forwarded directly; controls whether the switcher is returned to its earlier state
            // after the sweep.
            get { return Instance.ResetState; }
            set { Instance.ResetState = value; }
        }
    }
}
