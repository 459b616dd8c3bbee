/*
 * Code-behind for a user control that only loads its XAML-defined content in the constructor.
 */
using System.Windows.Controls;
using FenmeVio.UiModel;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for PdmOutputControl.xaml
    /// </summary>
    public partial class PdmOutputControl : UserControl
    {
        public PdmOutputControl()
        {
            InitializeComponent();
        }
    }
}
