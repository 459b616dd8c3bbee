/*
 * Exposes an IGraphFont's style flags, name, size and color to COM clients, reading and writing
 * straight through to it.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphFont {
		internal IGraphFont Instance { get; }
		internal GraphFont(IGraphFont instance) => Instance = instance;

		public bool Bold { get => Instance.Bold; set => Instance.Bold = value; }
		public bool Italic { get => Instance.Italic; set => Instance.Italic = value; }
		public bool Underline { get => Instance.Underline; set => Instance.Underline = value; }
		public bool Strikeout { get => Instance.Strikeout; set => Instance.Strikeout = value; }
		/// <summary>
		/// Reads convert with APColorExtensions.ToAP and writes convert with ToColor, so callers
		/// only see APColor.
		/// </summary>
		public APColor Color { get => APColorExtensions.ToAP(Instance.Color); set => Instance.Color = value.ToColor(); }
		public string FontName { get => Instance.FontName; set => Instance.FontName = value; }
		public int Size { get => Instance.Size; set => Instance.Size = value; }
		/// <summary>
		/// Style has no setter here, and each read converts the source style with
		/// APFontStyleExtensions.ToAP.
		/// </summary>
		public APFontStyle Style => APFontStyleExtensions.ToAP(Instance.Style);
	}
}
