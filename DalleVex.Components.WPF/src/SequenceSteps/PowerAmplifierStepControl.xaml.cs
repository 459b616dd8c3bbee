/*
 * Code-behind for the power amplifier step editor, whose only logic is a constructor loading the
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for PowerAmplifierStepControl.xaml
    /// </summary>
    public partial class PowerAmplifierStepControl : UserControl
    {
        public PowerAmplifierStepControl()
        {
            InitializeComponent();
        }
    }
}
