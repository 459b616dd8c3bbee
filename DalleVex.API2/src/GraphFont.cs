using System.Drawing;

namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>Graph.Font</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GraphFont
	{
		internal readonly IGraphFont Instance;
		
		internal GraphFont(IGraphFont instance)
		{ Instance = instance; }
		
		
		/// <remarks>Indicates if the font is bold</remarks>
		public bool Bold
		{ get { return Instance.Bold; } set { Instance.Bold = value; } }
		
		/// <remarks>Indicates if font is italic</remarks>
		public bool Italic
		{ get { return Instance.Italic; } set { Instance.Italic = value; } }
		
		/// <remarks>Indicates if font is underlined</remarks>
		public bool Underline
		{ get { return Instance.Underline; } set { Instance.Underline = value; } }
		
		/// <remarks>Indicates if font has a line through it</remarks>
		public bool Strikeout
		{ get { return Instance.Strikeout; } set { Instance.Strikeout = value; } }
		
		/// <remarks>A <c>system.drawing.color</c>. The API automatically translates these system colors.</remarks>
		public Color Color
		{ get { return Instance.Color; } set { Instance.Color = value; } }
		
		/// <remarks>Current font name</remarks>
		public string FontName
		{ get { return Instance.FontName; } set { Instance.FontName = value; } }
		
		/// <remarks>Size of the font in points</remarks>
		public int Size
		{ get { return Instance.Size; } set { Instance.Size = value; } }
		
		/// <remarks>A combined System.Drawing.FontStyle that takes the individual style booleans and combines them to give you the appropriate one to apply to SplineFont</remarks>
		public FontStyle Style
		{ get { return Instance.Style; } }
	}
}
