/*
 * Lets Escape revert a TextBox. With UndoOnEscape true, a PreviewKeyDown handler calls Undo and
 * then selects all the text so the restored value is ready to retype; setting it to false removes
 * the handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DalleVex.Components.WPF.Behaviors {
    public static class TextBoxBehaviors {
        public static readonly DependencyProperty UndoOnEscapeProperty =
            DependencyProperty.RegisterAttached("UndoOnEscape", typeof(bool), typeof(TextBoxBehaviors), new PropertyMetadata(false, UndoOnEscapeChanged));
        /// <summary>
        /// The accessors take a TextBox, and the change callback casts its sender to TextBox, so
        /// the property only works on text boxes.
        /// </summary>
        public static bool GetUndoOnEscape(TextBox obj) {
            return (bool)obj.GetValue(UndoOnEscapeProperty);
        }
        public static void SetUndoOnEscape(TextBox obj, bool value) {
            obj.SetValue(UndoOnEscapeProperty, value);
        }

        private static void UndoOnEscapeChanged(object sender, DependencyPropertyChangedEventArgs e) {
            if ((bool)e.NewValue) {
                ((TextBox)sender).PreviewKeyDown += TextBox_PreviewKeyDown;
            }
            else {
                ((TextBox)sender).PreviewKeyDown -= TextBox_PreviewKeyDown;
            }
        }

        /// <summary>
        /// Escape is not marked handled, so it still reaches the TextBox and later handlers; each
        /// press undoes one more step.
        /// </summary>
        private static void TextBox_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                var textBox = (TextBox)sender;
                textBox.Undo();
                textBox.SelectAll();
            }
        }
    }
}
