/*
 * Code-behind for the clear Bluetooth device list step editor; its constructor only loads the
 * XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for ClearBluetoothDeviceListStepControl.xaml
    /// </summary>
    public partial class ClearBluetoothDeviceListStepControl : UserControl
    {
        public ClearBluetoothDeviceListStepControl()
        {
            InitializeComponent();
        }
    }
}
