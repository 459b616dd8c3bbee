namespace DalleVex.FenmeVio.UiModel
{
	using System;
	using Controls;
	using Om.Common;
	using API;
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Defines the <see cref="ResultControlParams" />.
	/// </summary>
	/// <remarks>
	/// This class have been introduced so it's possible to specify overriding UI for multiple
	/// ISetting properties that might have the same format in the UI.
	/// </remarks>
	internal class ResultControlParams
	{
		public ISetting Setting;
		public string Name;
		public bool InvisibleWhenInactive;
		public bool AutoSize;
		public int Min;
		public int Max;
		public EventHandler ClickEventDelegate;
		public ResultControlType Type;
		public IScalarKind ActiveVar;
		public bool AddLabel;
		public Func<Control> CreateControl;
		public Controls.EventBindings.Type BindingType;
		public Image ButtonImage;
	}
}
