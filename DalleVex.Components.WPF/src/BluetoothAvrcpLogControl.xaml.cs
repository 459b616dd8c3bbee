/*
 * Code-behind for a log view that scrolls its data grid to whichever row becomes selected.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothAvrcpLogControl.xaml
	/// </summary>
	public partial class BluetoothAvrcpLogControl : UserControl
	{
		public BluetoothAvrcpLogControl()
		{
			InitializeComponent();
		}

		private void ElementGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var selectedItem = ((DataGrid)sender).SelectedItem;
			// Selection becomes null when cleared, so scrolling is skipped then.
			if (selectedItem != null)
				ElementGrid.ScrollIntoView(selectedItem);
		}
	}
}
