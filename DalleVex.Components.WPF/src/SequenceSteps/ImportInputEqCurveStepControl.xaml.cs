/*
 * Code-behind for the import input EQ curve step editor; the constructor only builds its
 * XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for ImportInputEqCurveStepControl.xaml
    /// </summary>
    public partial class ImportInputEqCurveStepControl : UserControl
    {
        public ImportInputEqCurveStepControl()
        {
            InitializeComponent();
        }
    }
}
