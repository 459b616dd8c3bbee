/*
 * Code-behind for the SetWindowsDeviceVolumeStepControl user control, which only builds its
 * XAML-defined content through InitializeComponent.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    public partial class SetWindowsDeviceVolumeStepControl : UserControl
    {
        public SetWindowsDeviceVolumeStepControl()
        {
            InitializeComponent();
        }
    }
}
