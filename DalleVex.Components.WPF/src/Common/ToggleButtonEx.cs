/*
 * Combines a toggle button's enabled state with a nullable override. The IsEnabled metadata is
 * replaced so that every candidate value first goes through the coercion ToggleButton registers.
 * The result is then passed, with IsEnableOverrideValue, to CalculateIsEnabled. Changing the
 * override re-runs that coercion, so the two stay in step.
 */
namespace DalleVex.Components.WPF.Common {
    using System.Windows;
    using System.Windows.Controls.Primitives;

    public class ToggleButtonEx : ToggleButton {
        /// <summary>
        /// Defaults to null, and every change re-coerces IsEnabled through CoerceIsEnabled below.
        /// </summary>
        public static readonly DependencyProperty IsEnableOverrideValueProperty =
            DependencyProperty.Register("IsEnableOverrideValue", typeof(bool?), typeof(ToggleButtonEx),
                new PropertyMetadata(null, OnIsEnableOverrideValuePropertyChanged));

        static ToggleButtonEx() {
            // Every IsEnabled value passes through CoerceIsEnabled, which combines it with
            // IsEnableOverrideValue.
            IsEnabledProperty.OverrideMetadata(typeof(ToggleButtonEx),
                new FrameworkPropertyMetadata(true, IsEnabledPropertyChanged, CoerceIsEnabled));
        }

        private static void OnIsEnableOverrideValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((ToggleButtonEx) d).OnIsEnableOverrideValuePropertyChanged((bool?) e.OldValue, (bool?) e.NewValue);
        }

        private void OnIsEnableOverrideValuePropertyChanged(bool? oldValue, bool? newValue) {
            // Re-coerces IsEnabled when the override changes. CoerceValue leaves any binding
            // or local value on IsEnabled in place.
            this.CoerceValue(IsEnabledProperty);
        }

        public bool? IsEnableOverrideValue {
            get { return (bool?) GetValue(IsEnableOverrideValueProperty); }
            set { SetValue(IsEnableOverrideValueProperty, value); }
        }

        /// <summary>
        /// Returns without acting; the coercion callback alone decides the value.
        /// </summary>
        private static void IsEnabledPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args) {
            return;
        }

        private static object CoerceIsEnabled(DependencyObject source, object value) {
            var button = (ToggleButtonEx) source;
            // ToggleButton's own coercion is applied first, and its result is unboxed to bool
            // before the override is combined with it.
            value = IsEnabledProperty.GetMetadata(typeof(ToggleButton)).CoerceValueCallback(source, value);
            return button.CalculateIsEnabled((bool) value, button.IsEnableOverrideValue);
        }
    }
}
