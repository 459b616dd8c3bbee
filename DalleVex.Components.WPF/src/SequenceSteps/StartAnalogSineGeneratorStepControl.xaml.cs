/*
 * Code-behind for the start analog sine generator step editor; its constructor only loads the
 * XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for StartAnalogSineGeneratorStepControl.xaml
    /// </summary>
    public partial class StartAnalogSineGeneratorStepControl : UserControl
    {
        public StartAnalogSineGeneratorStepControl()
        {
            InitializeComponent();
        }
    }
}
