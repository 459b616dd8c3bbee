namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DockableWindowBase
	{
		internal readonly IDockableWindowBase Instance;

		internal DockableWindowBase(IDockableWindowBase instance)
		{
			this.Instance = instance;
		}

		public bool IsDocked
		{
			get { return Instance.IsDocked;}
		}

		public void Dock()
		{
			Instance.Dock();
		}

		public void Undock()
		{
			Instance.Undock();
		}
	}
}
