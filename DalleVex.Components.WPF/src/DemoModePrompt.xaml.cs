using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The prompt shown when no licensed instrument is found at start: why (the ui model's
    /// message), the instrument model to run demo mode on, and the host's commands to add a
    /// licence, retry, start demo mode or exit. The hosting form is the DataContext.
    /// </summary>
    public partial class DemoModePrompt : UserControl
    {
        public DemoModePrompt()
        {
            InitializeComponent();
        }
    }
}
