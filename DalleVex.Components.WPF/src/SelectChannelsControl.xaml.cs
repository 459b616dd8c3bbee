/*
 * Code-behind whose constructor only builds the control from XAML via InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class SelectChannelsControl : UserControl
    {
        public SelectChannelsControl()
        {
            InitializeComponent();
        }
    }
}
