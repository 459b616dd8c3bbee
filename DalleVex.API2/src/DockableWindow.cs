namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DockableWindow
	{
		internal readonly IDockableWindow Instance;

		internal DockableWindow(IDockableWindow instance)
		{
			this.Instance = instance;
		}

		public int UndockedWidth
		{
			get { return Instance.UndockedWidth;}
			set { Instance.UndockedWidth = value; }
		}

		public int UndockedHeight
		{
			get { return Instance.UndockedHeight;}
			set { Instance.UndockedHeight = value; }
		}

		public int UndockedLeft
		{
			get { return Instance.UndockedLeft;}
			set { Instance.UndockedLeft = value; }
		}

		public int UndockedTop
		{
			get { return Instance.UndockedTop;}
			set { Instance.UndockedTop = value; }
		}

		public void Minimize()
		{
			Instance.Minimize();
		}

		public void Maximize()
		{
			Instance.Maximize();
		}

		public void Restore()
		{
			Instance.Restore();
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
