/*
 * Keeps a toggle button's shown text and image in step with its state. The four source properties
 * share one change callback. The constructor hooks the Checked, Unchecked, Indeterminate and
 * IsEnabledChanged events. All of these call one update method, which copies the chosen pair into
 * DisplayText and DisplayImage. Nothing runs at construction, so the display properties keep their
 * empty or null defaults until one of these triggers fires.
 */
namespace DalleVex.Components.WPF.Common {
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    /// <summary>
    /// Mirrors CheckedText and CheckedImage, or UncheckedText and UncheckedImage, into DisplayText
    /// and DisplayImage according to IsChecked.
    /// </summary>
    public class ToggleButtonImage : ToggleButton {
        /// <summary>
        /// Defaults to the empty string. Any change refreshes the display at once, even when this
        /// text is not the one being shown.
        /// </summary>
        public static readonly DependencyProperty CheckedTextProperty =
            DependencyProperty.Register("CheckedText", typeof(string), typeof(ToggleButtonImage),
                new PropertyMetadata(string.Empty, OnImageOrTextChanged));

        public static readonly DependencyProperty UncheckedTextProperty =
            DependencyProperty.Register("UncheckedText", typeof(string), typeof(ToggleButtonImage),
                new PropertyMetadata(string.Empty, OnImageOrTextChanged));

        /// <summary>
        /// Written by UpdateDisplayProperties. Any value set from outside is replaced on the next
        /// change to IsChecked, IsEnabled or any of the four source properties.
        /// </summary>
        public static readonly DependencyProperty DisplayTextProperty =
            DependencyProperty.Register("DisplayText", typeof(string), typeof(ToggleButtonImage),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Null by default, so DisplayImage is null while checked unless an image is set here.
        /// </summary>
        public static readonly DependencyProperty CheckedImageProperty =
            DependencyProperty.Register("CheckedImage", typeof(ImageSource), typeof(ToggleButtonImage),
                new PropertyMetadata(null, OnImageOrTextChanged));

        public static readonly DependencyProperty UncheckedImageProperty =
            DependencyProperty.Register("UncheckedImage", typeof(ImageSource), typeof(ToggleButtonImage),
                new PropertyMetadata(null, OnImageOrTextChanged));

        /// <summary>
        /// Has no change callback; like DisplayText, it is written by UpdateDisplayProperties.
        /// </summary>
        public static readonly DependencyProperty DisplayImageProperty =
            DependencyProperty.Register("DisplayImage", typeof(ImageSource), typeof(ToggleButtonImage),
                new PropertyMetadata(null));

        public string CheckedText {
            get => (string) GetValue(CheckedTextProperty);
            set => SetValue(CheckedTextProperty, value);
        }

        public string UncheckedText {
            get => (string) GetValue(UncheckedTextProperty);
            set => SetValue(UncheckedTextProperty, value);
        }

        public string DisplayText {
            get => (string) GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }

        public ImageSource CheckedImage {
            get => (ImageSource) GetValue(CheckedImageProperty);
            set => SetValue(CheckedImageProperty, value);
        }

        public ImageSource UncheckedImage {
            get => (ImageSource) GetValue(UncheckedImageProperty);
            set => SetValue(UncheckedImageProperty, value);
        }

        public ImageSource DisplayImage {
            get => (ImageSource) GetValue(DisplayImageProperty);
            set => SetValue(DisplayImageProperty, value);
        }

        /// <summary>
        /// Checked, Unchecked and Indeterminate together cover every IsChecked value, so any state
        /// change triggers a refresh.
        /// </summary>
        public ToggleButtonImage() {
            //Listen for changes on IsEnabled and IsChecked and update accordingly
            Checked += delegate { UpdateDisplayProperties(); };
            Unchecked += delegate { UpdateDisplayProperties(); };
            Indeterminate += delegate { UpdateDisplayProperties(); };

            // IsEnabled does not affect which pair is chosen; this handler only re-applies the
            // current selection.
            IsEnabledChanged += delegate { UpdateDisplayProperties(); };
        }

        private void UpdateDisplayProperties() {
            // Only true selects the checked pair; false and null (indeterminate) both select the
            // unchecked pair.
            if (IsChecked == true) {
                DisplayText = CheckedText;
                DisplayImage = CheckedImage;
            }
            else {
                DisplayText = UncheckedText;
                DisplayImage = UncheckedImage;
            }
        }

        private static void OnImageOrTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            // The "as" cast with a null-conditional call means a callback on any other
            // DependencyObject type does nothing.
            ToggleButtonImage tb = d as ToggleButtonImage;
            tb?.UpdateDisplayProperties();
        }
    }
}
