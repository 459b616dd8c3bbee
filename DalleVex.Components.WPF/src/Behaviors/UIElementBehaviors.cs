/*
 * Runs an ICommand when the left mouse button is released over an element. Assigning a command
 * hooks MouseLeftButtonUp, and assigning null removes that hook. The handler looks the command up
 * at click time and runs Execute with a null parameter only if CanExecute allows it.
 */
using System.Windows;
using System.Windows.Input;

namespace DalleVex.Components.WPF.Behaviors {
    public class UIElementBehaviors {
        public static readonly DependencyProperty LeftClickCommandProperty =
            DependencyProperty.RegisterAttached("LeftClickCommand", typeof(ICommand), typeof(UIElementBehaviors), new PropertyMetadata(null, LeftClickCommandChanged));

        public static ICommand GetLeftClickCommand(UIElement uiElement) {
            return uiElement.GetValue(LeftClickCommandProperty) as ICommand;
        }

        public static void SetLeftClickCommand(UIElement uiElement, ICommand command) {
            uiElement.SetValue(LeftClickCommandProperty, command);
        }

        private static void LeftClickCommandChanged(object sender, DependencyPropertyChangedEventArgs e) {
            var host = (UIElement)sender;
            if (e.NewValue is ICommand) {
                // Removing before adding keeps one subscription when one command replaces another;
                // a second subscription would run the command twice per click.
                host.MouseLeftButtonUp -= UiElement_MouseLeftButtonUp;
                host.MouseLeftButtonUp += UiElement_MouseLeftButtonUp;
            }
            else {
                host.MouseLeftButtonUp -= UiElement_MouseLeftButtonUp;
            }
        }

        private static void UiElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            var command = GetLeftClickCommand((UIElement)sender);
            if (command == null) {
                return;
            }
            if (command.CanExecute(null)) {
                command.Execute(null);
            }
        }
    }
}
