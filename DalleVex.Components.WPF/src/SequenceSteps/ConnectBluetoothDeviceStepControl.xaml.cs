/*
 * Code-behind for the connect Bluetooth device step editor; the constructor only builds the
 * control from its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SequenceSteps
{
    /// <summary>
    /// Interaction logic for ConnectBluetoothDeviceStepControl.xaml
    /// </summary>
    public partial class ConnectBluetoothDeviceStepControl : UserControl
    {
        public ConnectBluetoothDeviceStepControl()
        {
            InitializeComponent();
        }
    }
}
