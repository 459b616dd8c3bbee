namespace DalleVex.Components.WPF.Common {
    using System.Windows;
    using System.Windows.Forms.Integration;

    /// <summary>
    /// An element host that, when it sizes itself to its WPF child, follows the child's later size
    /// changes too (the plain host measures the child only when its own layout runs).
    /// </summary>
    public class ElementHostEx : ElementHost {
        public ElementHostEx() {
            ChildChanged += OnChildChanged;
        }

        private void OnChildChanged(object sender, ChildChangedEventArgs e) {
            // Hosts that take the child away unsubscribe this handler by its name (see
            // BenchMeasurementPanel.ClearElementHostChild), so it stays an instance method.
            if (e.PreviousChild is FrameworkElement previous) {
                previous.SizeChanged -= childFrameworkElement_SizeChanged;
            }
            if (Child is FrameworkElement child) {
                child.SizeChanged += childFrameworkElement_SizeChanged;
            }
        }

        private void childFrameworkElement_SizeChanged(object sender, SizeChangedEventArgs e) {
            if (AutoSize) {
                // The parent lays the host out again, which asks it for the child's new size.
                if (Parent != null) {
                    Parent.PerformLayout(this, nameof(Size));
                } else {
                    PerformLayout();
                }
            }
        }
    }
}
