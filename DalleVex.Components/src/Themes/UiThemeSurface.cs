namespace DalleVex.Components.Themes
{
	/// <summary>
	/// Identifies which surface a theme applies to, one value for each bench theme class.
	/// </summary>
	public enum UiThemeSurface
	{
		MainWindow,
		Panel1,
		Panel2,
		Panel3,
		/// <summary>A generator sweep setup: no theme of its own (GetTheme refuses it); the nested sweep editor sits at its top edge.</summary>
		GeneratorSweepSetup
	}
}
