/*
 * Bench-test UI themes built on UiThemeBase: an abstract base fixes the header and sub-header
 * colours, and four concrete themes override the name, gradient, text and background colours. One
 * theme is for the main window and three are for panels. Each property is an expression-bodied
 * getter returning a BenchTestColors constant or a system colour, so a theme holds no state and
 * every read gives the same value.
 */
using System.Drawing;

namespace DalleVex.Components.Themes;

#nullable disable

/// <summary>
/// Headers and sub-headers use white text; a selected sub-header takes the plain header colour,
/// while a plain sub-header uses the main toolbar colour.
/// </summary>
public abstract class BenchThemeBaseBase : UiThemeBase
{
	protected BenchThemeBaseBase() {}

	/// <summary>
	/// Black by default; BenchTestMainUiTheme overrides it to white for text on its TOOLBAR_MAIN
	/// background.
	/// </summary>
	public override Color TextColor => Color.Black;
	public override Color HeaderBackColor => BenchTestColors.HEADER;
	public override Color HeaderForeColor => Color.White;
	public override Color HeaderSelectedColor => BenchTestColors.HEADER_SELECTED;

	public override Color SubHeaderBackColor => BenchTestColors.TOOLBAR_MAIN;
	public override Color SubHeaderForeColor => Color.White;
	public override Color SubHeaderSelectedColor => BenchTestColors.HEADER;

}

public class BenchTestMainUiTheme : BenchThemeBaseBase
{
	public override string Name => "BenchModeMain";
	/// <summary>
	/// Both ends of every gradient pair are equal here and in each theme below, so each gradient
	/// runs between two identical colours.
	/// </summary>
	public override Color GradientStartColor => BenchTestColors.TOOLBAR_MAIN;
	public override Color GradientEndColor => BenchTestColors.TOOLBAR_MAIN;
	/// <summary>
	/// Checked items use the toolbar colour itself here, unlike Panel1, which uses
	/// TOOLBAR_HIGHLIGHT.
	/// </summary>
	public override Color CheckedGradientStartColor => BenchTestColors.TOOLBAR_MAIN;
	public override Color CheckedGradientEndColor => BenchTestColors.TOOLBAR_MAIN;
	public override Color SelectedGradientStartColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color SelectedGradientEndColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color TextColor => Color.White;
	public override Color BackColor => BenchTestColors.TOOLBAR_MAIN;
	public override Color ControlBackColor => BenchTestColors.TOOLBAR_MAIN;
}

public class BenchTestPanel1UiTheme : BenchThemeBaseBase
{
	public override string Name => "BenchModePanel1";
	public override Color GradientStartColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color GradientEndColor => BenchTestColors.TOOLBAR_OTHER;
	/// <summary>
	/// Panel1 is the only theme whose checked colour equals its selected colour
	/// (TOOLBAR_HIGHLIGHT); Panel2 and Panel3 check with TOOLBAR_OTHER.
	/// </summary>
	public override Color CheckedGradientStartColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color CheckedGradientEndColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color SelectedGradientStartColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color SelectedGradientEndColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color BackColor => BenchTestColors.PANEL1;
	public override Color ControlBackColor => BenchTestColors.PANEL1;
}

public class BenchTestPanel2UiTheme : BenchThemeBaseBase
{
	public override string Name => "BenchModePanel2";
	public override Color GradientStartColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color GradientEndColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color CheckedGradientStartColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color CheckedGradientEndColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color SelectedGradientStartColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color SelectedGradientEndColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color BackColor => BenchTestColors.PANEL2;
	public override Color ControlBackColor => BenchTestColors.PANEL2;
}

public class BenchTestPanel3UiTheme : BenchThemeBaseBase
{
	public override string Name => "BenchModePanel3";
	public override Color GradientStartColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color GradientEndColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color CheckedGradientStartColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color CheckedGradientEndColor => BenchTestColors.TOOLBAR_OTHER;
	public override Color SelectedGradientStartColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	public override Color SelectedGradientEndColor => BenchTestColors.TOOLBAR_HIGHLIGHT;
	/// <summary>
	/// Panel3 differs from Panel2 only in Name and these two back colours; PANEL3 equals
	/// TOOLBAR_OTHER, so its background matches its gradient.
	/// </summary>
	public override Color BackColor => BenchTestColors.PANEL3;
	public override Color ControlBackColor => BenchTestColors.PANEL3;
}
