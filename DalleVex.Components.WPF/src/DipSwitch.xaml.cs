/*
 * Displays an integer address as a row of DIP switch states. Changing Address, TotalSwitchCount or
 * ActiveSwitchCount calls RebuildAddressArray through a property-changed callback. That rebuild
 * replaces BitStates with a fresh collection and refreshes the read-only AddressString. Bit i of
 * Address sets switch i, and switches past the active count are shown as disabled.
 */
using DalleVex.Core;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// Interaction logic for DipSwitchControl.xaml
    /// </summary>
    public partial class DipSwitchControl : UserControl
    {
        public DipSwitchControl()
        {
            // Runs before InitializeComponent while every count is still its default 0, so
            // BitStates starts as an empty collection rather than null and AddressString already
            // holds the text for address 0.
            this.RebuildAddressArray();
            this.InitializeComponent();
        }

        public static readonly DependencyProperty TotalSwitchCountProperty =
            DependencyProperty.Register("TotalSwitchCount",
                                        typeof(int),
                                        typeof(DipSwitchControl),
                                        new PropertyMetadata(0, OnSwitchCountChanged));

        public static readonly DependencyProperty ActiveSwitchCountProperty =
            DependencyProperty.Register("ActiveSwitchCount",
                                        typeof(int),
                                        typeof(DipSwitchControl),
                                        new PropertyMetadata(0, OnSwitchCountChanged));

        public static readonly DependencyProperty BitStatesProperty =
            DependencyProperty.Register("BitStates",
                                        typeof(ObservableCollection<BitState>),
                                        typeof(DipSwitchControl));

        /// <summary>
        /// Makes AddressString read-only through its public property; the value is written only
        /// through this key, which RebuildAddressArray does after each rebuild.
        /// </summary>
        public static readonly DependencyPropertyKey AddressStringKey =
            DependencyProperty.RegisterReadOnly("AddressString",
                                                typeof(string),
                                                typeof(DipSwitchControl),
                                                new PropertyMetadata());

        public static readonly DependencyProperty AddressStringProperty = AddressStringKey.DependencyProperty;

        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register("Address",
                                        typeof(int),
                                        typeof(DipSwitchControl),
                                        new PropertyMetadata(0, OnAddressChanged));

        public int TotalSwitchCount
        {
            get { return (int)this.GetValue(TotalSwitchCountProperty); }
            set { this.SetValue(TotalSwitchCountProperty, value); }
        }
        public int ActiveSwitchCount
        {
            get { return (int)this.GetValue(ActiveSwitchCountProperty); }
            set { this.SetValue(ActiveSwitchCountProperty, value); }
        }

        public ObservableCollection<BitState> BitStates
        {
            get { return (ObservableCollection<BitState>)this.GetValue(BitStatesProperty); }
            set { this.SetValue(BitStatesProperty, value); }
        }

        public string AddressString
        {
            get { return (string)this.GetValue(AddressStringProperty); }
        }

        public int Address
        {
            get { return (int)this.GetValue(AddressProperty); }
            set { this.SetValue(AddressProperty, value); }
        }

        private void RebuildAddressArray()
        {
            // A new collection is assigned each time instead of clearing the old one, so anything
            // bound to BitStates receives a whole new list on every rebuild.
            this.BitStates = new ObservableCollection<BitState>();

            // BitConverter.GetBytes yields the int's bytes in machine order; on a little-endian
            // machine switches[i] is bit i of Address, counting from the least significant bit.
            BitArray switches = new BitArray(BitConverter.GetBytes(this.Address));
            for (int i = 0; i < this.TotalSwitchCount; i++)
            {
                // The bit is read only for active switches. Example: Address 5, TotalSwitchCount 4
                // and ActiveSwitchCount 3 give bits 1, 0, 1 for the first three switches, so the
                // states are On, Off, On, Disabled.
                BitState state = (i < this.ActiveSwitchCount) ? (switches[i] ? BitState.On : BitState.Off) : BitState.Disabled;
                this.BitStates.Add(state);
            }
            this.SetValue(DipSwitchControl.AddressStringKey, CoreUtils.GetBinaryString(Address));
        }

        /// <summary>
        /// Shared by both count properties; WPF calls it only when the stored value actually
        /// changes.
        /// </summary>
        private static void OnSwitchCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DipSwitchControl dipSwitch = d as DipSwitchControl;
            dipSwitch.RebuildAddressArray();
        }

        /// <summary>
        /// Any new address rebuilds every switch state, not only the bits that differ.
        /// </summary>
        private static void OnAddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DipSwitchControl dipSwitch = d as DipSwitchControl;
            dipSwitch.RebuildAddressArray();
        }
    }
}
