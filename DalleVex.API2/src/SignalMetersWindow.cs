namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalMetersWindow
    {
        
        internal readonly ISignalMetersWindow Instance;

        internal SignalMetersWindow(ISignalMetersWindow instance)
        {
            Instance = instance;
        }

        public SignalMeters Meters(TelviRixInputSelection input)
        {
            return new SignalMeters(Instance.Meters(input));
        }

        public MeterValues LevelMeter
        {
            get
            {
                return new MeterValues(((ISignalMeters)Instance).LevelMeter);
            }
        }

        public string LevelMeterUnit
        {
            get
            {
                return ((ISignalMeters)Instance).LevelMeterUnit;
            }
            set
            {
                ((ISignalMeters)Instance).LevelMeterUnit = value;
            }
        }

        public MeterValues ThdNMeter
        {
            get
            {
                return new MeterValues(((ISignalMeters)Instance).ThdNMeter);
            }
        }

        public string ThdNMeterUnit
        {
            get
            {
                return ((ISignalMeters)Instance).ThdNMeterUnit;
            }
            set
            {
                ((ISignalMeters)Instance).ThdNMeterUnit = value;
            }
        }

        public MeterValues FrequencyMeter
        {
            get
            {
                return new MeterValues(((ISignalMeters)Instance).FrequencyMeter);
            }
        }

        public string FrequencyMeterUnit
        {
            get
            {
                return ((ISignalMeters)Instance).FrequencyMeterUnit;
            }
            set
            {
                ((ISignalMeters)Instance).FrequencyMeterUnit = value;
            }
        }

        public void Activate()
        {
            ((ISignalMeters)Instance).Activate();
        }

        public TelviRixInputSelection Input
        {
            get
            {
                return ((IPerInputSignalMonitor)Instance).Input;
            }
        }

        public bool IsVisible
        {
            get
            {
                return ((ISignalMonitorWindow)Instance).IsVisible;
            }
        }

        public string Name
        {
            get
            {
                return ((ISignalMonitorWindow)Instance).Name;
            }
        }

        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }

        public int UndockedWidth
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedWidth;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedWidth = value;
            }
        }

        public int UndockedHeight
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedHeight;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedHeight = value;
            }
        }

        public int UndockedLeft
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedLeft;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedLeft = value;
            }
        }

        public int UndockedTop
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedTop;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedTop = value;
            }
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
            get
            {
                return ((IDockableWindowBase)Instance).IsDocked;
            }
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
