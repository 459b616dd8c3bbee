using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for BluetoothPromptUserForAddressControl.xaml
	/// </summary>
	public partial class BluetoothPromptUserForAddressControl : UserControl
	{
		public BluetoothPromptUserForAddressControl()
		{
			// Builds the address prompt from XAML; nothing else happens in code-behind.
			InitializeComponent();
		}
	}
}
