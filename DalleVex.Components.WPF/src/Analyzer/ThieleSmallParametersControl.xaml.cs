/*
 * WPF user control defined by its XAML markup, with no code-behind logic beyond loading that
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.Analyzer
{
    /// <summary>
    /// Interaction logic for ThieleSmallParametersControl.xaml
    /// </summary>
    public partial class ThieleSmallParametersControl : UserControl
    {
        public ThieleSmallParametersControl()
        {
            InitializeComponent();
        }
    }
}
