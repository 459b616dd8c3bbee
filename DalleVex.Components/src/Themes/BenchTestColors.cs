/*
 * Fixed RGB colour constants for the bench-test UI themes, which take their header, toolbar,
 * highlight and panel colours from here.
 */
using System.Drawing;

namespace DalleVex.Components.Themes;

#nullable disable

public static class BenchTestColors
{
	public static readonly Color TOOLBAR_MAIN = Color.FromArgb(110, 161, 169);
	public static readonly Color HEADER = Color.FromArgb(73, 118, 131);
	public static readonly Color HEADER_SELECTED = Color.FromArgb(59, 96, 105);

	/// <summary>
	/// Holds the same RGB value as PANEL3, just as TOOLBAR_HIGHLIGHT below equals HEADER_SELECTED.
	/// </summary>
	public static readonly Color TOOLBAR_OTHER = Color.FromArgb(217, 228, 230);
	public static readonly Color TOOLBAR_HIGHLIGHT = Color.FromArgb(59, 96, 105);

	public static readonly Color PANEL1 = Color.FromArgb(152, 181, 189);
	public static readonly Color PANEL2 = Color.FromArgb(180, 201, 206);
	public static readonly Color PANEL3 = Color.FromArgb(217, 228, 230);

	public static readonly Color TEXT = Color.FromArgb(64, 93, 101);
	public static readonly Color STATUS = Color.FromArgb(38, 56, 66);
}
