/*
 * Code-behind for a user control that only loads its XAML-defined content in the constructor.
 */
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for TransducerOutputControl.xaml
    /// </summary>
    public partial class TransducerOutputControl : UserControl
    {
        public TransducerOutputControl()
        {
            InitializeComponent();
        }
    }
}
