/*
 * Code-behind whose constructor only loads the control's XAML via InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class SwitcherSweepControl : UserControl
    {
        public SwitcherSweepControl()
        {
            InitializeComponent();
        }
    }
}
