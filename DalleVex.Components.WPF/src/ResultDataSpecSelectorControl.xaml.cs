/*
 * Code-behind whose constructor only loads the control's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class ResultDataSpecSelectorControl : UserControl
    {
        public ResultDataSpecSelectorControl()
        {
            InitializeComponent();
        }
    }
}
