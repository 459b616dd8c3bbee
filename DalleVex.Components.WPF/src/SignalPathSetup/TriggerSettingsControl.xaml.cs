/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content and which
 * holds no state of its own.
 */
using System.Windows.Controls;
using FenmeVio.UiModel;
using DalleVex.Components.WPF.Common;
using DalleVex.Core;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for TriggerSettingsControl.xaml
    /// </summary>
    public partial class TriggerSettingsControl : UserControl
    {
        public TriggerSettingsControl()
        {
            InitializeComponent();
        }
    }
}
