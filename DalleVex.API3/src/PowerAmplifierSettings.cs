using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    // Class representing the settings for Power Amplifier settings.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PowerAmplifierSettings
    {
        /// <summary>
        /// A thin pass-through with nothing cached. Every read goes to the wrapped settings, so
        /// values show the analyzer's current state.
        /// </summary>
        internal IPowerAmplifierSettings Instance { get; }

        internal PowerAmplifierSettings(
            IPowerAmplifierSettings instance)
        {
            this.Instance = instance;
        }

        #region PowerAmplifierSettings members
        // Gets or sets whether generator channels are connected to the XLR outputs or the
        // Amp outputs of the analyzer
        public PowerAmplifierOutput Output
        {
            get { return (PowerAmplifierOutput)Instance.Output; }
            set { Instance.Output = (DalleVex.API.PowerAmplifierOutput)value; }
        }
        // Gets the current fault status of the power amplifier option
        public PowerAmpFaultStatus GetDriverFaultStatus
        {
            // This is a property despite its Get prefix, and it is read-only.
            get { return (PowerAmpFaultStatus)Instance.GetDriverFaultStatus; }
        }

        #endregion
    }
}
