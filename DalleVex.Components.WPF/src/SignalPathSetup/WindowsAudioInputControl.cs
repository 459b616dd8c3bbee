/*
 * Code-behind for the WindowsAudioInputControl user control, which only builds its XAML-defined
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for WindowsAudioInputControl.xaml
    /// </summary>
    public partial class WindowsAudioInputControl : UserControl
    {
        public WindowsAudioInputControl()
        {
            InitializeComponent();
        }
    }
}
