/*
 * Exposes advanced analog output settings to COM clients by wrapping a DalleVex.API settings
 * object and forwarding every property and method call to it. The wrapper keeps no state of its
 * own beyond that reference, so reads and writes always reflect the wrapped object. Enum arguments
 * and results are cast between the API3 and API enum types.
 */
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual generates a dual COM interface from the public members, so adding or reordering
    /// them changes what early-bound clients see.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AdvancedAnalogOutputSettings
    {
        internal DalleVex.API.IAdvancedAnalogOutputSettings Instance { get; }

        /// <summary>
        /// Only this assembly can create the wrapper; a null instance is not rejected here and
        /// fails on the first member access.
        /// </summary>
        internal AdvancedAnalogOutputSettings(DalleVex.API.IAdvancedAnalogOutputSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: ConfigTrackCh1
        public bool ConfigTrackCh1
        {
            get { return Instance.ConfigTrackCh1; }
            set { Instance.ConfigTrackCh1 = value; }
        }
        // Function Call handler for: GetConfiguration
        public AnalogBalancedOutputConfigurationType GetConfiguration(OutputChannelIndex ch)
        {
            // Enum casts convert by numeric value, not by name, so each API3 member must keep its
            // API counterpart's number.
            return (AnalogBalancedOutputConfigurationType)Instance.GetConfiguration((DalleVex.API.OutputChannelIndex)ch);
        }
        // Function Call handler for: SetConfiguration
        public void SetConfiguration(OutputChannelIndex ch, AnalogBalancedOutputConfigurationType config)
        {
            Instance.SetConfiguration((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.AnalogBalancedOutputConfigurationType)config);
        }
        // Function Call handler for: GetChannelInvert
        public bool GetChannelInvert(OutputChannelIndex ch)
        {
            return Instance.GetChannelInvert((DalleVex.API.OutputChannelIndex)ch);
        }
        // Function Call handler for: SetChannelInvert
        public void SetChannelInvert(OutputChannelIndex ch, bool invert)
        {
            Instance.SetChannelInvert((DalleVex.API.OutputChannelIndex)ch, invert);
        }
    }
}
