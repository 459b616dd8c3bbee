/*
 * Opens an element's context menu on a left click, not only on a right click. Setting
 * IsLeftClickEnabled to true subscribes OnMouseLeftButtonUp to Click on buttons, because
 * ButtonBase handles the mouse-up itself, and to MouseLeftButtonUp on other elements. Setting it
 * to false removes the same handler. The handler places the menu below the element and opens it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DalleVex.Components.WPF.AttachedProperties {
    class ContextMenuLeftClickBehavior {
        public static readonly DependencyProperty IsLeftClickEnabledProperty =
            DependencyProperty.RegisterAttached(
                "IsLeftClickEnabled", typeof(Boolean), typeof(ContextMenuLeftClickBehavior),
                new UIPropertyMetadata(false, OnIsLeftClickEnabledChanged));
        public static Boolean GetIsLeftClickEnabled(DependencyObject obj) {
            return (Boolean)obj.GetValue(IsLeftClickEnabledProperty);
        }
        public static void SetIsLeftClickEnabled(DependencyObject obj, Boolean value) {
            obj.SetValue(IsLeftClickEnabledProperty, value);
        }
        /// <summary>
        /// Senders that are not UIElements are ignored. The button test on removal must match the
        /// one on adding, or the handler would stay attached to the other event.
        /// </summary>
        static void OnIsLeftClickEnabledChanged(Object sender, DependencyPropertyChangedEventArgs e) {
            UIElement uiElement = sender as UIElement;
            if (uiElement != null) {
                if ((Boolean)e.NewValue) {
                    var buttonBase = uiElement as ButtonBase;
                    if (buttonBase != null) {
                        buttonBase.Click += OnMouseLeftButtonUp;
                    }
                    else {
                        uiElement.MouseLeftButtonUp += OnMouseLeftButtonUp;
                    }
                }
                else {
                    var buttonBase = uiElement as ButtonBase;
                    if (buttonBase != null) {
                        buttonBase.Click -= OnMouseLeftButtonUp;
                    }
                    else {
                        uiElement.MouseLeftButtonUp -= OnMouseLeftButtonUp;
                    }
                }
            }
        }
        static void OnMouseLeftButtonUp(Object sender, RoutedEventArgs e) {
            FrameworkElement fe = sender as FrameworkElement;
            if (fe != null && fe.ContextMenu != null) {
                // A context menu sits outside the element's visual tree, so without a DataContext
                // its item bindings would not see the element's data; binding to the element's
                // DataContext lets them resolve.
                if (fe.ContextMenu.DataContext == null) { // only added in case you did not set it already
                    fe.ContextMenu.SetBinding(ContextMenu.DataContextProperty, new Binding { Source = fe.DataContext });
                }
                // The offsets are reset each time, so the menu opens directly under the element's
                // bottom edge.
                fe.ContextMenu.Placement = PlacementMode.Bottom;
                fe.ContextMenu.PlacementTarget = fe;
                fe.ContextMenu.HorizontalOffset = 0;
                fe.ContextMenu.VerticalOffset = 0;
                fe.ContextMenu.IsOpen = true;
            }
        }
    }
}
