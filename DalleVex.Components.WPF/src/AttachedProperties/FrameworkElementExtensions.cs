/*
 * Attaches a help entry point to any FrameworkElement that gets a HelpId. Each change of HelpId
 * outside the designer registers a CommandBinding for ApplicationCommands.Help on the element. It
 * also adds a help item to the element's context menu, creating the menu if there is none. Both
 * routes end in ShowHelpDialog, which reads the element's HelpId and name and passes them to
 * HelpContextProvider.ShowHelp. The shared HelpCommand instance lets the menu scan recognise an
 * item it added before.
 */
using FenmeVio.UiModel.Commands;
using DalleVex.Components.WPF.Properties;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HelpContextId = DalleVex.FenmeVio.UserModel.HelpContextId;

namespace DalleVex.Components.WPF.AttachedProperties {
    public class FrameworkElementExtensions : FrameworkElement {
        public static readonly DependencyProperty HelpIdProperty =
            DependencyProperty.RegisterAttached("HelpId", typeof(HelpContextId), typeof(FrameworkElementExtensions), new PropertyMetadata(HelpContextId.NoHelp, OnHelpIdPropertyChanged));

        /// <summary>
        /// One static command serves all elements; the element to show help for travels as the menu
        /// item's CommandParameter, not as state in the command.
        /// </summary>
        private static readonly BasicCommand HelpCommand = new BasicCommand(DoCustomHelpCommand);
        private static void OnHelpIdPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // In the designer no binding or menu item is added, so design surfaces do not gain a
            // help entry.
            if (DesignerProperties.GetIsInDesignMode(d)) {
                return;
            }
            // The cast throws if HelpId is set on a DependencyObject that is not a
            // FrameworkElement.
            AddHelpCommandAndContextOption((FrameworkElement)d, (HelpContextId)e.OldValue, (HelpContextId)e.NewValue);
        }

        private static void AddHelpCommandAndContextOption(FrameworkElement frameworkElement, HelpContextId oldValue, HelpContextId newValue) {
            frameworkElement.CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, HelpCommandExecuted, HelpCommandCanExecute));
            CreateOrAddHelpContextMenuOption(frameworkElement);
        }

        /// <summary>
        /// The HelpId value is not checked here, so help can always run wherever the binding was
        /// added.
        /// </summary>
        private static void HelpCommandCanExecute(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = true;
        }

        private static void HelpCommandExecuted(object sender, ExecutedRoutedEventArgs e) {
            ShowHelpDialog((FrameworkElement)sender);
        }

        public static void SetHelpId(DependencyObject element, HelpContextId value) {
            element.SetValue(HelpIdProperty, value);
        }
        public static HelpContextId GetHelpId(DependencyObject element) {
            return (HelpContextId)element.GetValue(HelpIdProperty);
        }

        private static void CreateOrAddHelpContextMenuOption(FrameworkElement frameworkElement) {

            if (frameworkElement.ContextMenu == null) {
                frameworkElement.ContextMenu = new ContextMenu();
            }
            else {
                // Existing items are scanned so that repeated HelpId changes do not add a second
                // help entry; items that are not MenuItems are skipped.
                foreach (var item in frameworkElement.ContextMenu.Items) {
                    var menuItem = item as MenuItem;
                    if (menuItem != null && menuItem.Command == HelpCommand) {
                        return;
                    }
                }
            }
            frameworkElement.ContextMenu.Items.Add(CreateHelpMenuItem(frameworkElement));
        }

        private static MenuItem CreateHelpMenuItem(FrameworkElement frameworkElement) {
            return new MenuItem {
                Header = Properties.Resources.HelpContextMenuHeader,
                Command = HelpCommand,
                CommandParameter = frameworkElement
            };
        }

        private static void DoCustomHelpCommand(object obj) {
            ShowHelpDialog((FrameworkElement)obj);
        }

        /// <summary>
        /// Falls back to the type name when the element has no Name, so an unnamed Button passes
        /// "Button".
        /// </summary>
        private static void ShowHelpDialog(FrameworkElement frameworkElement) {
            HelpContextId helpContextId = GetHelpId(frameworkElement);
            string contextName = !string.IsNullOrEmpty(frameworkElement.Name) ? frameworkElement.Name : frameworkElement.GetType().Name;
            HelpContextProvider.ShowHelp(helpContextId, contextName);
        }
    }
}
