/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content, with no
 * state or logic of its own.
 */
using System.Windows.Controls;
using FenmeVio.UiModel;
using DalleVex.Components.WPF.Common;
using DalleVex.Core;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for SyncSettingsControl.xaml
    /// </summary>
    public partial class SyncSettingsControl : UserControl
    {
        public SyncSettingsControl()
        {
            InitializeComponent();
        }
    }
}
