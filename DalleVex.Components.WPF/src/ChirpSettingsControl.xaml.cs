using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for ChirpSettingsControl.xaml
	/// </summary>
	public partial class ChirpSettingsControl : UserControl
	{
		public ChirpSettingsControl()
		{
			// Loads the chirp settings XAML layout; no code-behind logic is added.
			InitializeComponent();
		}
	}
}
