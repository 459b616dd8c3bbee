/*
 * Code-behind whose only work is loading the control's XAML in InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class SaveWaveformControl : UserControl
    {
        public SaveWaveformControl()
        {
            InitializeComponent();
        }
    }
}
