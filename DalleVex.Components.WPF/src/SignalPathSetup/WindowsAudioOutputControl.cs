/*
 * Code-behind for the WindowsAudioOutputControl user control, which only builds its XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for WindowsAudioOutputControl.xaml
    /// </summary>
    public partial class WindowsAudioOutputControl : UserControl
    {
        public WindowsAudioOutputControl()
        {
            InitializeComponent();
        }
    }
}
