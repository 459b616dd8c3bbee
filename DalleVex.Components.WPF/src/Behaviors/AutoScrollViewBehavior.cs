/*
 * Keeps a ScrollViewer pinned to its bottom while AutoScroll is true. Enabling it scrolls to the
 * bottom once and subscribes to ScrollChanged, which scrolls down again whenever the content
 * height changes. Disabling it removes the handler.
 */
using System.Windows;
using System.Windows.Controls;

namespace DalleVex.Components.WPF.Behaviors {
    public class AutoScrollViewBehavior {
        public static readonly DependencyProperty AutoScrollProperty =
            DependencyProperty.RegisterAttached("AutoScroll", typeof(bool), typeof(AutoScrollViewBehavior), new PropertyMetadata(false, AutoScrollPropertyChanged));
        public static bool GetAutoScroll(DependencyObject obj) {
            return (bool)obj.GetValue(AutoScrollProperty);
        }

        public static void SetAutoScroll(DependencyObject obj, bool value) {
            obj.SetValue(AutoScrollProperty, value);
        }

        private static void AutoScrollPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
            // The property has no effect on elements other than ScrollViewer.
            var scrollViewer = obj as ScrollViewer;
            if (scrollViewer == null) {
                return;
            }
            // if true add a ScrollChanged event handler
            if ((bool)args.NewValue) {
                scrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                scrollViewer.ScrollToBottom();
            }
            else // otherwise remove it.
            {
                scrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
            }
        }

        /// <summary>
        /// Checking ExtentHeightChange stops the user's own scrolling, which changes only the
        /// offset, from snapping the view back to the bottom.
        /// </summary>
        private static void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            // Only scroll to bottom when the extent changes
            if (e.ExtentHeightChange != 0) {
                (sender as ScrollViewer)?.ScrollToBottom();
            }
        }
    }
}
