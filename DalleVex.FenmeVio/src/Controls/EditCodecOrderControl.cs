using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// WPF view of the A2DP codecs in priority order, the order the module offers them when it
    /// connects: each codec with its enable box and what its settings allow. The selected codec
    /// moves up or down, and its settings open for edit. Binds CodecList, SelectedCodec,
    /// MoveCodecUpCommand, MoveCodecDownCommand (with the selected codec) and
    /// EditCodecSettingsCommand (with the selected index, -1 for none) of its DataContext.
    /// </summary>
    internal class EditCodecOrderControl : UserControl
    {
        public EditCodecOrderControl()
        {
            var codecs = new ListBox { Margin = new Thickness(4), MinHeight = 140, MinWidth = 280, ItemTemplate = CodecTemplate() };
            codecs.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("CodecList"));
            codecs.SetBinding(Selector.SelectedItemProperty, new Binding("SelectedCodec") { Mode = BindingMode.TwoWay });

            var buttons = new StackPanel { Margin = new Thickness(4) };
            buttons.Children.Add(CommandButton("Move up", "MoveCodecUpCommand", codecs, Selector.SelectedItemProperty));
            buttons.Children.Add(CommandButton("Move down", "MoveCodecDownCommand", codecs, Selector.SelectedItemProperty));
            buttons.Children.Add(CommandButton("Settings...", "EditCodecSettingsCommand", codecs, Selector.SelectedIndexProperty));
            DockPanel.SetDock(buttons, Dock.Right);

            var panel = new DockPanel();
            panel.Children.Add(buttons);
            panel.Children.Add(codecs);
            Content = panel;
        }

        /// <summary>A button on a command of the DataContext, handed the list's <paramref name="parameter"/>.</summary>
        private static Button CommandButton(string text, string command, ListBox codecs, DependencyProperty parameter)
        {
            var button = new Button { Content = text, Margin = new Thickness(0, 0, 0, 4), MinWidth = 90 };
            button.SetBinding(ButtonBase.CommandProperty, new Binding(command));
            button.SetBinding(ButtonBase.CommandParameterProperty, new Binding { Source = codecs, Path = new PropertyPath(parameter) });
            return button;
        }

        /// <summary>A codec's row: its enable box with its name, and below it what its settings allow.</summary>
        private static DataTemplate CodecTemplate()
        {
            var enable = new FrameworkElementFactory(typeof(CheckBox));
            enable.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsEnabled"));
            enable.SetBinding(UIElement.IsEnabledProperty, new Binding("IsEnabledActive") { Mode = BindingMode.OneWay });
            enable.SetBinding(ContentControl.ContentProperty, new Binding("Name") { Mode = BindingMode.OneWay });
            var description = new FrameworkElementFactory(typeof(TextBlock));
            description.SetBinding(TextBlock.TextProperty, new Binding("Description") { Mode = BindingMode.OneWay });
            description.SetValue(FrameworkElement.MarginProperty, new Thickness(20, 0, 0, 4));
            var row = new FrameworkElementFactory(typeof(StackPanel));
            row.AppendChild(enable);
            row.AppendChild(description);
            return new DataTemplate { VisualTree = row };
        }
    }
}
