/*
 * Lets pressing Return in the command text box run the command bound to ButtonSend, the same one
 * the button itself triggers.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DalleVex.Components.WPF.Common;

namespace DalleVex.Components.WPF
{
    public partial class SendAtCommandControl : UserControl
    {
        public SendAtCommandControl()
        {
            InitializeComponent();
        }

        private void TextBoxAtCommand_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ExecCommandOnEnter(ButtonSend.Command);
            }
        }
        
        /// <summary>
        /// Runs only when a command is bound and CanExecute(null) returns true, and passes null as
        /// the parameter.
        /// </summary>
        private void ExecCommandOnEnter(ICommand command)
        {
            if ((command == null) || !command.CanExecute(null))
                return;
            command.Execute(null);
        }
    }
}
