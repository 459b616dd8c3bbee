/*
 * Code-behind for the sequence step name control; the constructor only builds the control from its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for SequenceStepNameControl.xaml
    /// </summary>
    public partial class SequenceStepNameControl : UserControl
    {
        public SequenceStepNameControl()
        {
            InitializeComponent();
        }
    }
}
