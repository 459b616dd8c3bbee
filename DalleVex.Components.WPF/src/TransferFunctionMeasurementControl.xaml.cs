using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The transfer function measurement panel (the sequence view's and the bench mode's): the measurement's start, generate, analyze, advanced and help commands of its WPF ui model, which the host sets as DataContext.
    /// </summary>
    public partial class TransferFunctionMeasurementControl : UserControl
    {
        public TransferFunctionMeasurementControl()
        {
            InitializeComponent();
        }
    }
}
