using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The properties of a measurement in a sequence: its name, what a failure does and how often
    /// it is retried, and for a signal path setup step the reference levels, the Bluetooth device
    /// and the HDMI DDC check. The hosting dialog is the DataContext, with its OK and help commands.
    /// </summary>
    public partial class MeasurementPropertiesControl : UserControl
    {
        public MeasurementPropertiesControl()
        {
            InitializeComponent();
        }
    }
}
