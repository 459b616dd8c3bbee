using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for DcxSweepControl.xaml
	/// </summary>
	public partial class DcxSweepControl : UserControl
	{
		public DcxSweepControl()
		{
			// Builds the sweep panel from XAML; this class holds no other logic.
			InitializeComponent();
		}
	}
}
