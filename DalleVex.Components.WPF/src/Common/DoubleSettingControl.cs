using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DalleVex.API;

namespace DalleVex.Components.WPF.Common
{
    /// <summary>
    /// Edits a numeric setting (with its unit) in a text box: shows the setting's text and writes what the
    /// user enters back to it on Enter or focus loss (TextBoxEx). The channel mapping list tells a click into
    /// it from a drag by this type.
    /// </summary>
    public class DoubleSettingControl : UserControl
    {
        public static readonly DependencyProperty SettingProperty =
            DependencyProperty.Register(nameof(Setting), typeof(IDoubleSetting), typeof(DoubleSettingControl),
                new PropertyMetadata(null, OnSettingChanged));

        private readonly TextBoxEx _textBox = new TextBoxEx();

        public DoubleSettingControl()
        {
            Content = _textBox;
        }

        public IDoubleSetting Setting
        {
            get => (IDoubleSetting)GetValue(SettingProperty);
            set => SetValue(SettingProperty, value);
        }

        private static void OnSettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (DoubleSettingControl)d;
            if (e.NewValue == null)
            {
                BindingOperations.ClearBinding(control._textBox, TextBox.TextProperty);
                return;
            }
            control._textBox.SetBinding(TextBox.TextProperty, new Binding(nameof(ISetting.Text))
            {
                Source = e.NewValue,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
            });
        }
    }
}
