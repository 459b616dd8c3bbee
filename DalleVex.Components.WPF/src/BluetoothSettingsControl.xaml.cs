using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothSettingsControl.xaml
	/// </summary>
	public partial class BluetoothSettingsControl : UserControl
	{
		public BluetoothSettingsControl()
		{
			// Builds the settings panel from XAML; there is no further code-behind.
			InitializeComponent();
		}
	}
}
