/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content, with no
 * state or logic of its own.
 */
using System.Windows.Controls;
using FenmeVio.UiModel;
using DalleVex.API;
using DalleVex.Components.WPF.Common;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for TransducerInputControl.xaml
    /// </summary>
    public partial class TransducerInputControl : UserControl
    {
        public TransducerInputControl()
        {
            InitializeComponent();
        }
    }
}
