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
		Panel3
	}
}
