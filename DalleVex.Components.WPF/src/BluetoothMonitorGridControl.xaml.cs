using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothMonitorGridControl.xaml
	/// </summary>
	public partial class BluetoothMonitorGridControl : UserControl
	{
		public BluetoothMonitorGridControl()
		{
			// Loads the XAML layout; this monitor grid has no code-behind handlers.
			InitializeComponent();
		}
	}
}
