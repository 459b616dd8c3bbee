using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper with the same settings members as AnalogOutputMonitor but without On
    /// and the window control. Keep the shared members in the same order in both classes.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogOutputMonitorSettings
    {
        internal DalleVex.API.IAnalogOutputMonitorSettings Instance { get; }

        internal AnalogOutputMonitorSettings(DalleVex.API.IAnalogOutputMonitorSettings instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: Connector
        public OutputConnectorType Connector
        {
            get { return (OutputConnectorType)Instance.Connector; }
            set { Instance.Connector = (DalleVex.API.OutputConnectorType)value; }
        }
        // Property Get/Let handlers for: Frequency
        public DoubleSetting Frequency
        {
            // Like the other DoubleSetting properties, this has no setter and is adjusted through
            // the returned wrapper.
            get { return new DoubleSetting(Instance.Frequency); }
        }
        // Property Get/Let handlers for: TrackFirstChannel
        public bool TrackFirstChannel
        {
            get { return Instance.TrackFirstChannel; }
            set { Instance.TrackFirstChannel = value; }
        }
        // Property Get/Let handlers for: ChannelCount
        public int ChannelCount
        {
            // Read-only, matching the monitor class.
            get { return Instance.ChannelCount; }
        }
        // Property Get/Let handlers for: Unit
        public string Unit
        {
            get { return Instance.Unit; }
            set { Instance.Unit = value; }
        }
        // Property Get/Let handlers for: UnitList
        public string[] UnitList
        {
            get { return Instance.UnitList; }
        }
        // Property Get/Let handlers for: BalancedSourceImpedance
        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get { return (AnalogBalancedSourceImpedance)Instance.BalancedSourceImpedance; }
            set { Instance.BalancedSourceImpedance = (DalleVex.API.AnalogBalancedSourceImpedance)value; }
        }
        // Property Get/Let handlers for: UnbalancedSourceImpedance
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get { return (AnalogUnbalancedSourceImpedance)Instance.UnbalancedSourceImpedance; }
            set { Instance.UnbalancedSourceImpedance = (DalleVex.API.AnalogUnbalancedSourceImpedance)value; }
        }
        // Property Get/Let handlers for: AdcTest
        public AdcTestSettings AdcTest
        {
            get { return new AdcTestSettings(Instance.AdcTest); }
        }
        // Property Get/Let handlers for: AdvancedAnalogOutput
        public AdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get { return new AdvancedAnalogOutputSettings(Instance.AdvancedAnalogOutput); }
        }
        // Property Get/Let handlers for: PrecisionTune
        public bool PrecisionTune
        {
            get { return Instance.PrecisionTune; }
            set { Instance.PrecisionTune = value; }
        }
        // Property Get/Let handlers for: Ch1Enabled
        public bool Ch1Enabled
        {
            get { return Instance.Ch1Enabled; }
            set { Instance.Ch1Enabled = value; }
        }
        // Property Get/Let handlers for: Ch2Enabled
        public bool Ch2Enabled
        {
            get { return Instance.Ch2Enabled; }
            set { Instance.Ch2Enabled = value; }
        }
        // Function Call handler for: SetLevel
        public void SetLevel(OutputChannelIndex ch, double level)
        {
            Instance.SetLevel((DalleVex.API.OutputChannelIndex)ch, level);
        }
        // Function Call handler for: SetLevel
        public void SetLevel(OutputChannelIndex ch, string level)
        {
            Instance.SetLevel((DalleVex.API.OutputChannelIndex)ch, level);
        }
        // Function Call handler for: GetLevel
        public double GetLevel(OutputChannelIndex ch, string unit)
        {
            return Instance.GetLevel((DalleVex.API.OutputChannelIndex)ch, unit);
        }
        // Function Call handler for: GetLevel
        public double GetLevel(OutputChannelIndex ch)
        {
            return Instance.GetLevel((DalleVex.API.OutputChannelIndex)ch);
        }
        // Function Call handler for: GetText
        public string GetText(OutputChannelIndex ch, string unit)
        {
            return Instance.GetText((DalleVex.API.OutputChannelIndex)ch, unit);
        }
        // Function Call handler for: GetText
        public string GetText(OutputChannelIndex ch)
        {
            return Instance.GetText((DalleVex.API.OutputChannelIndex)ch);
        }
    }

}
