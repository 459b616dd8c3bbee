/*
 * Code-behind for a WPF user control whose content is defined entirely in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.Analyzer
{
	/// <summary>
	/// Interaction logic for ImpedanceAnalysisControl.xaml
	/// </summary>
	public partial class ImpedanceAnalysisControl : UserControl
	{
        public ImpedanceAnalysisControl()
		{
			// Loads the markup, so code touching named elements must follow this call.
			InitializeComponent();

        }
	}
}
