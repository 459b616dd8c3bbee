/*
 * Code-behind for the HDMI2SinkInputSettingsControl user control, which only builds its
 * XAML-defined content through the generated InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup.Hdmi2
{
    /// <summary>
    /// Interaction logic for HDMI2SinkInputSettingsControl.xaml
    /// </summary>
    public partial class HDMI2SinkInputSettingsControl : UserControl
    {
        public HDMI2SinkInputSettingsControl()
        {
            InitializeComponent();
        }
    }
}
