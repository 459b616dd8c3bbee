namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnalogOutputMonitor
    {
        internal readonly IAnalogOutputMonitor Instance;

        internal AnalogOutputMonitor(IAnalogOutputMonitor instance)
        {
            Instance = instance;
        }

        public bool On
        {
            get { return Instance.On; }
            set { Instance.On = value; }
        }


        public OutputConnectorType Connector
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).Connector; }
            set { ((IAnalogOutputMonitorSettings)Instance).Connector = value; }
        }


        public DoubleSetting Frequency
        {
            get { return new DoubleSetting(((IAnalogOutputMonitorSettings)Instance).Frequency); }
        }


        public bool TrackFirstChannel
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).TrackFirstChannel; }
            set { ((IAnalogOutputMonitorSettings)Instance).TrackFirstChannel = value; }
        }


        public int ChannelCount
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).ChannelCount; }
        }


        public string Unit
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).Unit; }
            set { ((IAnalogOutputMonitorSettings)Instance).Unit = value; }
        }


        public string[] UnitList
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).UnitList; }
        }


        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).BalancedSourceImpedance; }
            set { ((IAnalogOutputMonitorSettings)Instance).BalancedSourceImpedance = value; }
        }


        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).UnbalancedSourceImpedance; }
            set { ((IAnalogOutputMonitorSettings)Instance).UnbalancedSourceImpedance = value; }
        }


        public AdcTestSettings AdcTest
        {
            get { return new AdcTestSettings(((IAnalogOutputMonitorSettings)Instance).AdcTest); }
        }


        public AdvancedAnalogOutputSettings AdvancedAnalogOutput
        {
            get { return new AdvancedAnalogOutputSettings(((IAnalogOutputMonitorSettings)Instance).AdvancedAnalogOutput); }
        }


        public bool PrecisionTune
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).PrecisionTune; }
            set { ((IAnalogOutputMonitorSettings)Instance).PrecisionTune = value; }
        }


        public bool Ch1Enabled
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).Ch1Enabled; }
            set { ((IAnalogOutputMonitorSettings)Instance).Ch1Enabled = value; }
        }


        public bool Ch2Enabled
        {
            get { return ((IAnalogOutputMonitorSettings)Instance).Ch2Enabled; }
            set { ((IAnalogOutputMonitorSettings)Instance).Ch2Enabled = value; }
        }


        public void SetLevel(OutputChannelIndex ch, double level)
        {
            ((IAnalogOutputMonitorSettings)Instance).SetLevel(ch, level);
        }

        public void SetLevel(OutputChannelIndex ch, string level)
        {
            ((IAnalogOutputMonitorSettings)Instance).SetLevel(ch, level);
        }

        public double GetLevel(OutputChannelIndex ch, string unit)
        {
            return ((IAnalogOutputMonitorSettings)Instance).GetLevel(ch, unit);
        }

        public double GetLevel(OutputChannelIndex ch)
        {
            return ((IAnalogOutputMonitorSettings)Instance).GetLevel(ch);
        }

        public string GetText(OutputChannelIndex ch, string unit)
        {
            return ((IAnalogOutputMonitorSettings)Instance).GetText(ch, unit);
        }

        public string GetText(OutputChannelIndex ch)
        {
            return ((IAnalogOutputMonitorSettings)Instance).GetText(ch);
        }

        public bool IsVisible
        {
            get { return ((ISignalMonitorWindow)Instance).IsVisible; }
        }


        public string Name
        {
            get { return ((ISignalMonitorWindow)Instance).Name; }
        }


        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }

        public int UndockedWidth
        {
            get { return ((IDockableWindow)Instance).UndockedWidth; }
            set { ((IDockableWindow)Instance).UndockedWidth = value; }
        }


        public int UndockedHeight
        {
            get { return ((IDockableWindow)Instance).UndockedHeight; }
            set { ((IDockableWindow)Instance).UndockedHeight = value; }
        }


        public int UndockedLeft
        {
            get { return ((IDockableWindow)Instance).UndockedLeft; }
            set { ((IDockableWindow)Instance).UndockedLeft = value; }
        }


        public int UndockedTop
        {
            get { return ((IDockableWindow)Instance).UndockedTop; }
            set { ((IDockableWindow)Instance).UndockedTop = value; }
        }


        public void Minimize()
        {
            ((IDockableWindow)Instance).Minimize();
        }

        public void Maximize()
        {
            ((IDockableWindow)Instance).Maximize();
        }

        public void Restore()
        {
            ((IDockableWindow)Instance).Restore();
        }

        public bool IsDocked
        {
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }


        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
