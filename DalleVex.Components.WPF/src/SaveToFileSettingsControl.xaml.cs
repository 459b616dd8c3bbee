/*
 * Code-behind that only loads the control's XAML markup via InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class SaveToFileSettingsControl : UserControl
    {
        public SaveToFileSettingsControl()
        {
            InitializeComponent();
        }
    }
}
