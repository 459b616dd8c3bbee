/*
 * Code-behind for a control; the constructor just calls InitializeComponent to load its XAML.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    public partial class SaveWaveformResultToWavControl : UserControl
    {
        public SaveWaveformResultToWavControl()
        {
            InitializeComponent();
        }
    }
}
