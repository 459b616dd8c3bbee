/*
 * Exposes a graph title's text, alignment, visibility, font and automatic setting to COM clients
 * by forwarding to a held IGraphTitle. TitleAlignment is cast by number between the two
 * namespaces.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGraphTitle.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphTitle {
		internal IGraphTitle Instance { get; }
		internal GraphTitle(IGraphTitle instance) => Instance = instance;

		public string Text { get => Instance.Text; set => Instance.Text = value; }
		public TitleAlignment Alignment { get => (TitleAlignment)Instance.Alignment; set => Instance.Alignment = (DalleVex.API.TitleAlignment)value; }
		public bool Visible { get => Instance.Visible; set => Instance.Visible = value; }
		/// <summary>
		/// Builds a new GraphFont wrapper on each read.
		/// </summary>
		public GraphFont Font => new GraphFont(Instance.Font);
		public bool Auto { get => Instance.Auto; set => Instance.Auto = value; }
	}
}
