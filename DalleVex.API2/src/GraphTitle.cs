namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>Graph.Title</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GraphTitle
	{
		internal readonly IGraphTitle Instance;
		
		internal GraphTitle(IGraphTitle instance)
		{ Instance = instance; }
		
		
		/// <remarks>Title text</remarks>
		public string Text
		{ get { return Instance.Text; } set { Instance.Text = value; } }
		
		/// <remarks><c>CENTER</c></remarks>
		public TitleAlignment Alignment
		{ get { return Instance.Alignment; } set { Instance.Alignment = value; } }
		
		/// <remarks>Indicates if title is visible on the graph</remarks>
		public bool Visible
		{ get { return Instance.Visible; } set { Instance.Visible = value; } }
		
		/// <remarks><c>Font</c> object.</remarks>
		public GraphFont Font
		{ get { return new GraphFont(Instance.Font); } }
		
		/// <remarks>When enabled The title will automatically update reflecting different state configurations like the selected channel group.</remarks>
		public bool Auto
		{ get { return Instance.Auto; } set { Instance.Auto = value; } }
	}
}
