using System.Windows;
using System.Windows.Media;

namespace System.Windows
{
    public static class UIElementExtensions
    {
        /// <summary>
        /// Works out the enabled state from the element's own current IsEnabled value.
        /// </summary>
        public static bool CalculateIsEnabled(this UIElement element, bool? overrideIsEnabledValue)
        {
            return element.CalculateIsEnabled(element.IsEnabled, overrideIsEnabledValue);
        }
        public static bool CalculateIsEnabled(this UIElement element, bool newIsEnabledValue, bool? overrideIsEnabledValue)
        {
            // A non-null override always wins, even over a disabled parent.
            if (overrideIsEnabledValue.HasValue)
                return overrideIsEnabledValue.Value;

            var parent = VisualTreeHelper.GetParent(element) as FrameworkElement;
            // Only a parent that is a FrameworkElement counts; as in WPF's own inheritance, a
            // disabled parent disables the element even where its IsEnabled is set locally.
            if (parent != null && !parent.IsEnabled)
                return false;

            return newIsEnabledValue;
        }
    }
}
