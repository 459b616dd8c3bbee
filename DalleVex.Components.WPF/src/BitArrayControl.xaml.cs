/*
 * Defines a control with no behavior of its own: it only registers four dependency properties,
 * which styles, templates and bindings can set and read. They are the bit array model and three
 * solid brushes, for the selected background, the deselected background and the button text.
 */
using FenmeVio.UiModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DalleVex.Components.WPF
{
    public class BitArrayControl : Control
    {
        #region Dependency Property BitArrayModel

        /// <summary>
        /// Registered without metadata, so the default is null and no callback runs when the model
        /// changes.
        /// </summary>
        public static readonly DependencyProperty BitArrayModelProperty = DependencyProperty.Register("BitArrayModel", typeof(BitArrayUiModel), typeof(BitArrayControl));

        public BitArrayUiModel BitArrayModel
        {
            get { return (BitArrayUiModel)GetValue(BitArrayModelProperty); }
            set { SetValue(BitArrayModelProperty, value); }
        }

        #endregion

        #region Dependency Property SelectedBackground

        /// <summary>
        /// Typed as SolidColorBrush, so assigning a gradient or image brush fails the property's
        /// type check; the default is null.
        /// </summary>
        public static readonly DependencyProperty SelectedBackgroundProperty = DependencyProperty.Register("SelectedBackground", typeof(SolidColorBrush), typeof(BitArrayControl), new PropertyMetadata(null));

        public SolidColorBrush SelectedBackground
        {
            get { return (SolidColorBrush)GetValue(SelectedBackgroundProperty); }
            set { SetValue(SelectedBackgroundProperty, value); }
        }

        #endregion

        #region Dependency Property DeselectedBackground

        public static readonly DependencyProperty DeselectedBackgroundProperty = DependencyProperty.Register("DeselectedBackground", typeof(SolidColorBrush), typeof(BitArrayControl), new PropertyMetadata(null));

        public SolidColorBrush DeselectedBackground
        {
            get { return (SolidColorBrush)GetValue(DeselectedBackgroundProperty); }
            set { SetValue(DeselectedBackgroundProperty, value); }
        }

        #endregion

        #region Dependency Property ButtonForeground

        public static readonly DependencyProperty ButtonForegroundProperty = DependencyProperty.Register("ButtonForeground", typeof(SolidColorBrush), typeof(BitArrayControl), new PropertyMetadata(null));

        public SolidColorBrush ButtonForeground
        {
            // Like the other getters, this casts the object that GetValue returns; it reads null
            // until a style, a binding or a caller sets the brush.
            get { return (SolidColorBrush)GetValue(ButtonForegroundProperty); }
            set { SetValue(ButtonForegroundProperty, value); }
        }

        #endregion

    }
}
