/*
 * A TextBox that pushes its text to the binding source on Return, on losing focus and when
 * keyboard focus leaves it, and selects all its text when focus arrives. With CustomUpDownKeys
 * set, the Up and Down keys run CustomUpCommand and CustomDownCommand; the mouse wheel runs them
 * whenever the box has focus, for example to step a value. A double-click selects either the
 * number or the unit part of text such as "12.5 mm", or a two-character byte when DisplayHex is
 * set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DalleVex.Components.WPF.Common {
    public class TextBoxEx : TextBox {
        public static readonly DependencyProperty CustomUpDownKeysProperty =
            DependencyProperty.Register("CustomUpDownKeys", typeof(bool), typeof(TextBoxEx), new PropertyMetadata(false));

        public bool CustomUpDownKeys {
            get => (bool)GetValue(CustomUpDownKeysProperty);
            set => SetValue(CustomUpDownKeysProperty, value);
        }


        public static readonly DependencyProperty CustomUpCommandProperty =
            DependencyProperty.Register("CustomUpCommand", typeof(ICommand), typeof(TextBoxEx), new PropertyMetadata(null));

        public ICommand CustomUpCommand {
            get => (ICommand)GetValue(CustomUpCommandProperty);
            set => SetValue(CustomUpCommandProperty, value);
        }

        public static readonly DependencyProperty CustomDownCommandProperty =
            DependencyProperty.Register("CustomDownCommand", typeof(ICommand), typeof(TextBoxEx), new PropertyMetadata(null));

        public ICommand CustomDownCommand {
            get => (ICommand)GetValue(CustomDownCommandProperty);
            set => SetValue(CustomDownCommandProperty, value);
        }

        public static readonly DependencyProperty DisplayHexProperty =
            DependencyProperty.Register("DisplayHex", typeof(bool), typeof(TextBoxEx), new PropertyMetadata(false));

        public bool DisplayHex {
            get => (bool)GetValue(DisplayHexProperty);
            set => SetValue(DisplayHexProperty, value);
        }

        protected override void OnKeyDown(KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Return) {
                UpdateSource();
                SelectAll();
            }
            // With CustomUpDownKeys false the method returns here, and base.OnKeyDown is not
            // called for any key.
            if (!CustomUpDownKeys) {
                return;
            }
            // At most one command runs per key press; when CanExecute is false, Handled stays
            // false and the key is processed normally.
            if (e.Key == Key.Up && CustomUpCommand != null && CustomUpCommand.CanExecute(null)) {
                e.Handled = true;
                CustomUpCommand.Execute(null);
            }
            else if (e.Key == Key.Down && CustomDownCommand != null && CustomDownCommand.CanExecute(null)) {
                e.Handled = true;
                CustomDownCommand.Execute(null);
            }
            base.OnKeyDown(e);
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e) {
            // Leaving the box pushes the typed text to the source, and entering it selects
            // everything so that typing replaces the value.
            if (!IsKeyboardFocusWithin) {
                UpdateSource();
            }
            else {
                SelectAll();
            }
            base.OnIsKeyboardFocusWithinChanged(e);
        }
        /// <summary>
        /// Forces an update to the bound source property
        /// </summary>
        private void UpdateSource() {
            var bindingExpression = GetBindingExpression(TextProperty);
            bindingExpression?.UpdateSource();
        }
        protected override void OnGotFocus(RoutedEventArgs e) {
            // Marking GotFocus as handled stops it from bubbling to ancestor handlers that do not
            // ask for handled events.
            e.Handled = true;
            SelectAll();
            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(RoutedEventArgs e) {
            base.OnLostFocus(e);
            UpdateSource();
        }
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e) {
            base.OnMouseDoubleClick(e);
            HandleMouseDoubleClick(this, e, DisplayHex);
        }

        /// <summary>
        /// When clicking on a text box that contains a value with units, intelligently select the number to allow
        /// the value to be quickly changed.
        /// </summary>
        /// <param name="textBox">text box being clicked on</param>
        /// <param name="e">arguments containing the location that was clicked on</param>
        /// <param name="displayHex">when true, double clicking on a char will select the other char too since
        /// the view is representing a hex byte value</param>
        public static void HandleMouseDoubleClick(TextBox textBox, MouseButtonEventArgs e, bool displayHex) {
            // With snapToText true, a click past the end of the text still gives the index of the
            // nearest character.
            var i = textBox.GetCharacterIndexFromPoint(e.GetPosition(textBox), true);

            if (displayHex) {
                // Hex pairs start at even indexes. In "0A1B", clicking index 2 selects "1B" with
                // Select(2, 2), and clicking index 3 also reaches Select(2, 2). With a single
                // character, index 0 selects nothing.
                if (i % 2 == 0 && textBox.Text.Length > i + 1) {
                    textBox.Select(i, 2);
                }
                else if (i > 0) {
                    textBox.Select(i - 1, 2);
                }
                e.Handled = true;
                return;
            }

            // Only the first space splits the text. In "12.5 mm", iSpace is 4: a click at index 2,
            // or on the space itself, selects "12.5", and a click at index 5 selects the text
            // after the space. Text without a space is selected whole.
            var iSpace = textBox.Text.IndexOf(' ');
            if (iSpace == -1) {
                textBox.SelectAll();
                e.Handled = true;
                return;
            }
            if (i <= iSpace) {
                textBox.Select(0, iSpace);
            }
            else {
                textBox.Select(iSpace + 1, textBox.Text.Length);
            }
            e.Handled = true;
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e) {
            // The wheel steps the value only while the box has keyboard focus, so scrolling over
            // an unfocused box leaves the event to the surrounding panel. A positive Delta, with
            // the wheel turned away from the user, runs the up command, and a negative one runs
            // the down command.
            if (!IsKeyboardFocusWithin) {
                return;
            }

            if (e.Delta > 0 && CustomUpCommand != null && CustomUpCommand.CanExecute(null)) {
                e.Handled = true;
                CustomUpCommand.Execute(null);
            }
            if (e.Delta < 0 && CustomDownCommand != null && CustomDownCommand.CanExecute(null)) {
                e.Handled = true;
                CustomDownCommand.Execute(null);
            }
            base.OnPreviewMouseWheel(e);
        }
    }
}
