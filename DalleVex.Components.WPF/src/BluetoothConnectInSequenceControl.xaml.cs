using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothConnectInSequenceControl.xaml
	/// </summary>
	public partial class BluetoothConnectInSequenceControl : UserControl
	{
		public BluetoothConnectInSequenceControl()
		{
			// Builds the panel from its XAML; this class adds no further logic.
			InitializeComponent();
		}
	}
}
