/*
 * Code-behind for the HDMI2eArcRxSettingsControl user control, which only builds its XAML-defined
 * content through the generated InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup.Hdmi2
{
    /// <summary>
    /// Interaction logic for HDMI2eArcRxSettingsControl.xaml
    /// </summary>
    public partial class HDMI2eArcRxSettingsControl : UserControl
    {
        public HDMI2eArcRxSettingsControl()
        {
            InitializeComponent();
        }
    }
}
