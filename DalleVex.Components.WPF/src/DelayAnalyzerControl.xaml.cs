using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for DelayAnalyzerControl.xaml
	/// </summary>
	public partial class DelayAnalyzerControl : UserControl
	{
		public DelayAnalyzerControl()
		{
			// Builds the delay analyzer panel from XAML; nothing else runs here.
			InitializeComponent();
		}
	}
}
