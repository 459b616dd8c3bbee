using System;
using System.Windows;
using System.Windows.Interop;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The advanced Bluetooth LE window: the chip's name, address, broadcast name and device class, and the ui model's broadcast, device name and copy commands.
    /// It stays above the window whose handle it is given.
    /// </summary>
    public partial class BluetoothLeChipControl : Window
    {
        public BluetoothLeChipControl(IntPtr owner)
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
