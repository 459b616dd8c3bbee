using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
	/// <summary>
	/// Interaction logic for DefineGroupControl.xaml
	/// </summary>
	public partial class DefineGroupControl : UserControl
	{
		public DefineGroupControl()
		{
			// Loads the group definition XAML layout; no code-behind handlers follow.
			InitializeComponent();
		}
	}
}
