using System.Windows;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.Components.WPF.TEDS
{
    /// <summary>
    /// The TEDS calibration window of an input: the TEDS settings ui model that the host sets as
    /// DataContext, closed with Close or Esc; F1 and Help open its help topic.
    /// </summary>
    public partial class TedsDialogControl : Window
    {
        public TedsDialogControl()
        {
            InitializeComponent();
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (s, e) => HelpContextProvider.ShowHelp(HelpId, Title)));
        }

        /// <summary>The help topic that F1 and Help open.</summary>
        public HelpContextId HelpId { get; set; }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
