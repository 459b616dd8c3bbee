using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The bench mode's time recorder panel: the start, generate, analyze, advanced and help commands of the WPF ui model that the host sets as DataContext.
    /// </summary>
    public partial class TimeRecorderMeasurementControl : UserControl
    {
        public TimeRecorderMeasurementControl()
        {
            InitializeComponent();
        }
    }
}
