/*
 * Code-behind for a dialog where the user types a MAC address. OK is re-enabled or disabled on
 * each text change, and the chosen result is returned through DialogResult and ValidMacAddress.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace DalleVex.Components.WPF.Common
{
    /// <summary>
    /// Interaction logic for MacAddressControl.xaml
    /// </summary>
    public partial class MacDialogWindow : Window
    {
        public string ValidMacAddress { get; private set; }

        public MacDialogWindow()
        {
            InitializeComponent();
        }

        private void MacTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            OkButton.IsEnabled = IsValidMac(MacTextBox.Text);
        }

        private bool IsValidMac(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return false;
            // Uppercasing lets lowercase hex pass, and every non-hex character is stripped, so
            // separators vanish: "aa:bb:cc:dd:ee:ff" becomes "AABBCCDDEEFF", twelve digits, and is
            // accepted.
            var digits = Regex.Replace(input.ToUpper(), "[^0-9A-F]", "");
            return digits.Length == 12 && Regex.IsMatch(digits, "^[0-9A-F]{12}$");
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the text exactly as typed, separators included, rather than the stripped
            // digits.
            ValidMacAddress = MacTextBox.Text;
            this.DialogResult = true;
            this.Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
