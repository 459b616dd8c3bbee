using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for ChirpMeasurementControl.xaml
	/// </summary>
	public partial class ChirpMeasurementControl : UserControl
	{
		public ChirpMeasurementControl()
		{
			// Builds the chirp measurement panel from XAML; nothing more is done here.
			InitializeComponent();
		}
	}
}
