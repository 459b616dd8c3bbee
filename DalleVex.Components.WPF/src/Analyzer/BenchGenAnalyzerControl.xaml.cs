using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.Analyzer
{
	/// <summary>
	/// Interaction logic for BenchGenAnalyzerControl.xaml
	/// </summary>
	public partial class BenchGenAnalyzerControl : UserControl
	{
		public BenchGenAnalyzerControl()
		{
			// Builds the visual tree declared in the matching XAML file.
			InitializeComponent();
		}
	}
}
