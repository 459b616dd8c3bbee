/*
 * Code-behind for the send AT command step editor, containing only a constructor that loads its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for SendAtCommandStepControl.xaml
    /// </summary>
    public partial class SendAtCommandStepControl : UserControl
    {
        public SendAtCommandStepControl()
        {
            InitializeComponent();
        }
    }
}
