using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothFirmwareUpdateControl.xaml
	/// </summary>
	public partial class BluetoothFirmwareUpdateControl : UserControl
	{
		public BluetoothFirmwareUpdateControl()
		{
			// Loads the XAML layout; all firmware update behaviour comes from bindings there.
			InitializeComponent();
		}
	}
}
