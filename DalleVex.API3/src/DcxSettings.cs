using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents the DCX static settings
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DcxSettings
    {
        /// <summary>
        /// The wrapped static DCX settings covering digital ports and DC voltage channels.
        /// </summary>
        internal IDcxSettings Instance { get; }

        internal DcxSettings(IDcxSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the DCX port value of the specified bit
        /// </summary>
        /// <param name="port">The port to check</param>
        /// <param name="bit">The bit to check</param>
        /// <returns>AuxControlState of the desired bit</returns>
        public AuxControlState GetState(DcxPort port, byte bit)
        {
            // The bit index is a byte but is not range-checked here against the 8-bit port width.
            return (AuxControlState)Instance.GetState((DalleVex.API.DcxPort)port, bit);
        }

        /// <summary>
        /// Gets the 8 bit, byte value of the port
        /// </summary>
        /// <param name="port">The port to check</param>
        /// <returns>byte value of the port</returns>
        public byte GetState(DcxPort port)
        {
            // This overload returns the whole port as one byte, while the bit overload returns one
            // bit's state.
            return Instance.GetState((DalleVex.API.DcxPort)port);
        }

        /// <summary>
        /// Set the desired bit on the desired port with a predefined state
        /// </summary>
        /// <param name="port">The port to set</param>
        /// <param name="bit">The bit to set</param>
        /// <param name="state">The state to set</param>
        public void SetState(DcxPort port, byte bit, AuxControlState state)
        {
            // Changes only the named bit; the whole-port overload below overwrites all 8 bits at
            // once.
            Instance.SetState((DalleVex.API.DcxPort)port, bit, (DalleVex.API.AuxControlState)state);
        }

        /// <summary>
        /// Sets the byte state of the port
        /// </summary>
        /// <param name="port">The port to set</param>
        /// <param name="value">The 8 bit, byte value to set</param>
        public void SetState(DcxPort port, byte value)
        {
            Instance.SetState((DalleVex.API.DcxPort)port, value);
        }

        /// <summary>
        /// Set the level of the desired DCX DC voltage channel
        /// </summary>
        /// <param name="channel">The channel to set</param>
        /// <param name="level">The level to set</param>
        public void SetLevel(DcxDcvChannel channel, double level)
        {
            // The level is forwarded unchecked; whether the channel is on is set separately
            // through SetEnable.
            Instance.SetLevel((DalleVex.API.DcxDcvChannel)channel, level);
        }

        /// <summary>
        /// Gets the level of the desired DCX voltage channel as defined by the SetLevel method.
        /// </summary>
        /// <param name="channel">The channel to get</param>
        /// <returns>The level of the channel</returns>
        public double GetLevel(DcxDcvChannel channel)
        {
            // Returns the level last set through SetLevel.
            return Instance.GetLevel((DalleVex.API.DcxDcvChannel)channel);
        }

        /// <summary>
        /// Turn the desired DCX DC voltage channel ON or OFF
        /// </summary>
        /// <param name="channel">The channel to set</param>
        /// <param name="state">State to set</param>
        public void SetEnable(DcxDcvChannel channel, bool state)
        {
            Instance.SetEnable((DalleVex.API.DcxDcvChannel)channel, state);
        }

        /// <summary>
        /// Get the state of a DCX DC voltage channel as defined by SetEnable
        /// </summary>
        /// <param name="channel">The channel to get</param>
        /// <returns>bool indicating status</returns>
        public bool GetEnable(DcxDcvChannel channel)
        {
            return Instance.GetEnable((DalleVex.API.DcxDcvChannel)channel);
        }
    }
}
