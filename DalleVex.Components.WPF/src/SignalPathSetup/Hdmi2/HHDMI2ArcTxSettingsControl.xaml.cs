/*
 * Code-behind for the HDMI2ArcTxSettingsControl user control, which only builds its XAML-defined
 * content through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup.Hdmi2
{
    /// <summary>
    /// Interaction logic for HDMI2ArcTxSettingsControl.xaml
    /// </summary>
    public partial class HDMI2ArcTxSettingsControl : UserControl
    {
        public HDMI2ArcTxSettingsControl()
        {
            InitializeComponent();
        }
    }
}
