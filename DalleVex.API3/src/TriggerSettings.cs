using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Trigger settings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class TriggerSettings
    {
        /// <summary>
        /// Wraps the trigger settings; the threshold and timeout are exposed only as DoubleSetting
        /// wrappers.
        /// </summary>
        internal ITriggerSettings Instance { get; private set; }

        internal TriggerSettings(ITriggerSettings instance)
        {
            Instance = instance;
        }


        /// <summary>
        /// Read-only access to the provider for creating acquisition level triggers.
        /// </summary>
        public DoubleSetting LevelThreshold
        {
            // No setter here; the threshold is changed through the returned DoubleSetting.
            get { return new DoubleSetting(Instance.LevelThreshold); }
        }
        /// <summary>
        /// The channel used to initiate acquisitions.
        /// </summary>
        public InputChannelIndex Channel
        {
            get { return (InputChannelIndex)Instance.Channel; }
            set { Instance.Channel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// The type of input that the trigger subsystem is considering when executing a trigger operation, such as a level trigger.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
            set { Instance.Input = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Read-only provider of information about stimulus timeout.
        /// </summary>
        public DoubleSetting Timeout
        {
            // A new read-only provider wrapper on each access.
            get { return new DoubleSetting(Instance.Timeout); }
        }
    }
}
