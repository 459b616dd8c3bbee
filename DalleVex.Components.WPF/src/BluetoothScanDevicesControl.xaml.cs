using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothScanDevicesControl.xaml
	/// </summary>
	public partial class BluetoothScanDevicesControl : UserControl
	{
		public BluetoothScanDevicesControl()
		{
			// Loads the scan panel's XAML layout; no code-behind logic follows it.
			InitializeComponent();
		}
	}
}
