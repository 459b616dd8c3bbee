using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual COM wrapper for the analog output monitor. It combines the output settings with
    /// window control: show, dock, size and state.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnalogOutputMonitor
    {
        internal DalleVex.API.IAnalogOutputMonitor Instance { get; }

        internal AnalogOutputMonitor(DalleVex.API.IAnalogOutputMonitor instance)
        {
            Instance = instance;
        }

        // Property Get/Let handlers for: On
        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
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
            // The child wrappers are rebuilt on each read over the inner object's own settings.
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

        // Property Get/Let handlers for: IsVisible
        public bool IsVisible
        {
            get { return Instance.IsVisible; }
        }
        // Property Get/Let handlers for: Name
        public string Name
        {
            get { return Instance.Name; }
        }
        // Function Call handler for: Show
        public void Show()
        {
            Instance.Show();
        }

        // Property Get/Let handlers for: UndockedWidth
        public int UndockedWidth
        {
            get { return Instance.UndockedWidth; }
            set { Instance.UndockedWidth = value; }
        }
        // Property Get/Let handlers for: UndockedHeight
        public int UndockedHeight
        {
            get { return Instance.UndockedHeight; }
            set { Instance.UndockedHeight = value; }
        }
        // Property Get/Let handlers for: UndockedLeft
        public int UndockedLeft
        {
            get { return Instance.UndockedLeft; }
            set { Instance.UndockedLeft = value; }
        }
        // Property Get/Let handlers for: UndockedTop
        public int UndockedTop
        {
            get { return Instance.UndockedTop; }
            set { Instance.UndockedTop = value; }
        }
        // Function Call handler for: Minimize
        public void Minimize()
        {
            Instance.Minimize();
        }
        // Function Call handler for: Maximize
        public void Maximize()
        {
            Instance.Maximize();
        }
        // Function Call handler for: Restore
        public void Restore()
        {
            Instance.Restore();
        }

        // Property Get/Let handlers for: IsDocked
        public bool IsDocked
        {
            get { return Instance.IsDocked; }
        }
        // Function Call handler for: Dock
        public void Dock()
        {
            Instance.Dock();
        }
        // Function Call handler for: Undock
        public void Undock()
        {
            Instance.Undock();
        }
    }

}
