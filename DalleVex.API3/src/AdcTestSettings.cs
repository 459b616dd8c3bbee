using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper for the ADC test bias and pin-voltage settings. Its member order is
    /// part of the COM interface layout.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AdcTestSettings
    {
        internal DalleVex.API.IAdcTestSettings Instance { get; }

        internal AdcTestSettings(DalleVex.API.IAdcTestSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: VBiasEnabled
        public bool VBiasEnabled
        {
            get { return Instance.VBiasEnabled; }
            set { Instance.VBiasEnabled = value; }
        }
        // Property Get/Let handlers for: VBias
        public double VBias
        {
            get { return Instance.VBias; }
            set { Instance.VBias = value; }
        }
        // Property Get/Let handlers for: Unit
        public string Unit
        {
            // Read-only, because the wrapper exposes no setter for the bias unit.
            get { return Instance.Unit; }
        }
        // Property Get/Let handlers for: VBiasAutoOn
        public bool VBiasAutoOn
        {
            get { return Instance.VBiasAutoOn; }
            set { Instance.VBiasAutoOn = value; }
        }
        // Property Get/Let handlers for: PinVoltageProtection
        public bool PinVoltageProtection
        {
            get { return Instance.PinVoltageProtection; }
            set { Instance.PinVoltageProtection = value; }
        }
        // Property Get/Let handlers for: PinVoltageMaximum
        public double PinVoltageMaximum
        {
            // The maximum and minimum are set independently; this wrapper checks no order between
            // them.
            get { return Instance.PinVoltageMaximum; }
            set { Instance.PinVoltageMaximum = value; }
        }
        // Property Get/Let handlers for: PinVoltageMinimum
        public double PinVoltageMinimum
        {
            get { return Instance.PinVoltageMinimum; }
            set { Instance.PinVoltageMinimum = value; }
        }
    }
}
