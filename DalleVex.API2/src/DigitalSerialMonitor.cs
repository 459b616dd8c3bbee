namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalSerialMonitor
	{
		internal readonly IDigitalSerialMonitor Instance;

		internal DigitalSerialMonitor(IDigitalSerialMonitor instance)
		{
			this.Instance = instance;
		}

		public bool RefClockOutputEnabled
		{
			get { return Instance.RefClockOutputEnabled;}
			set { Instance.RefClockOutputEnabled = value; }
		}

		public double RefClockRate
		{
			get { return Instance.RefClockRate;}
			set { Instance.RefClockRate = value; }
		}

		public bool IsVisible
		{
			get { return ((ISignalMonitorWindow)Instance).IsVisible;}
		}

		public string Name
		{
			get { return ((ISignalMonitorWindow)Instance).Name;}
		}

		public void Show()
		{
			((ISignalMonitorWindow)Instance).Show();
		}

		public int UndockedWidth
		{
			get { return ((IDockableWindow)Instance).UndockedWidth;}
			set { ((IDockableWindow)Instance).UndockedWidth = value; }
		}

		public int UndockedHeight
		{
			get { return ((IDockableWindow)Instance).UndockedHeight;}
			set { ((IDockableWindow)Instance).UndockedHeight = value; }
		}

		public int UndockedLeft
		{
			get { return ((IDockableWindow)Instance).UndockedLeft;}
			set { ((IDockableWindow)Instance).UndockedLeft = value; }
		}

		public int UndockedTop
		{
			get { return ((IDockableWindow)Instance).UndockedTop;}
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
			get { return ((IDockableWindowBase)Instance).IsDocked;}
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
