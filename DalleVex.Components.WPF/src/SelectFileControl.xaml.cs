/*
 * Code-behind that just loads this control's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class SelectFileControl : UserControl
    {
        public SelectFileControl()
        {
			InitializeComponent();
		}
	}
}
