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
    /// Interaction logic for PdmInputControl.xaml
    /// </summary>
    public partial class PdmInputControl : UserControl
    {
        public PdmInputControl()
        {
            InitializeComponent();
        }
    }
}
