using System;
using System.Windows;
using System.Windows.Interop;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The Bluetooth LE scan and pair window: the scan time and address filter, the devices found (name, address, class, paired), and the ui model's scan, pair and pair-by-address commands.
    /// It stays above the window whose handle it is given.
    /// </summary>
    public partial class BluetoothLeScanPairControl : Window
    {
        public BluetoothLeScanPairControl(IntPtr owner)
        {
            InitializeComponent();
            new WindowInteropHelper(this).Owner = owner;
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
