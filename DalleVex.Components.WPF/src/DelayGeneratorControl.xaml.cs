using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for DelayGeneratorControl.xaml
	/// </summary>
	public partial class DelayGeneratorControl : UserControl
	{
		public DelayGeneratorControl()
		{
			// Loads the delay generator's XAML layout; no further code-behind logic.
			InitializeComponent();
		}
	}
}
