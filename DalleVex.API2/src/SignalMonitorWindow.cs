namespace DalleVex.API
{
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using DalleVex.API;
    
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SignalMonitorWindow
    {
        
        internal readonly ISignalMonitorWindow Instance;

        internal SignalMonitorWindow(ISignalMonitorWindow instance)
        {
            Instance = instance;
        }

        public bool IsVisible
        {
            get
            {
                return Instance.IsVisible;
            }
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
        }

        public void Show()
        {
            Instance.Show();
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
