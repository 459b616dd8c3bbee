/*
 * Code-behind for the clear variable value step editor, whose constructor does nothing beyond
 * loading its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for ClearVariableValueStepControl.xaml
    /// </summary>
    public partial class ClearVariableValueStepControl : UserControl
    {
        public ClearVariableValueStepControl()
        {
            InitializeComponent();
        }
    }
}
