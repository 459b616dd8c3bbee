/*
 * Code-behind for a settings control that exposes one bindable integer, Address, which a parent
 * can bind or set from XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for SwitcherSettingsControl.xaml
    /// </summary>
    public partial class SwitcherSettingsControl : UserControl
    {
        /// <summary>
        /// No metadata is supplied, so Address defaults to 0 and has no change callback or
        /// validation; any int is accepted.
        /// </summary>
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register(nameof(Address),
                                        typeof(int),
                                        typeof(SwitcherSettingsControl));

        public int Address
        {
            get => (int)GetValue(AddressProperty);
            set => SetValue(AddressProperty, value);
        }

        public SwitcherSettingsControl()
        {
            InitializeComponent();
        }
    }
}
