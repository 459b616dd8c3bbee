using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The serial interface monitor's settings: for each of its lines, the signal shown and its source
    /// (DataContext: the monitor's PsioMonitorUiModel).
    /// </summary>
    public partial class PsioMonitorSettingsControl : UserControl
    {
        public PsioMonitorSettingsControl()
        {
            InitializeComponent();
        }
    }
}
