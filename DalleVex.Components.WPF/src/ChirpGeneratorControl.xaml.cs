using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for ChirpGeneratorControl.xaml
	/// </summary>
	public partial class ChirpGeneratorControl : UserControl
	{
		public ChirpGeneratorControl()
		{
			// Loads the chirp generator's XAML layout; no extra logic runs here.
			InitializeComponent();
		}
	}
}
