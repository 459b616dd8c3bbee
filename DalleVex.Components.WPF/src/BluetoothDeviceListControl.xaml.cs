/*
 * Code-behind for a device list where double-clicking the grid runs the OK button's bound command,
 * as if OK were pressed.
 */
using System.Windows.Controls;
using System.Windows.Input;
using JetBrains.Annotations;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothDeviceListControl.xaml
	/// </summary>
	public partial class BluetoothDeviceListControl : UserControl
	{
		public BluetoothDeviceListControl()
		{
			InitializeComponent();
		}

		private void DeviceGrid_OnMouseDoubleClick([UsedImplicitly] object sender, [UsedImplicitly] MouseButtonEventArgs e)
		{
			var command = ButtonOk.Command;
			// Honours CanExecute, so a double-click does nothing while OK's command is
			// unavailable.
			if (command != null && command.CanExecute(null))
				command.Execute(null);
		}
	}
}
