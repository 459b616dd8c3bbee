using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for DelayMeasurementControl.xaml
	/// </summary>
	public partial class DelayMeasurementControl : UserControl
	{
		public DelayMeasurementControl()
		{
			// Builds the delay measurement panel from XAML; no other logic here.
			InitializeComponent();
		}
	}
}
