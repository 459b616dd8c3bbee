/*
 * Rich text editor control that moves its document in and out as RTF strings and keeps a
 * formatting toolbar in step with the caret or selection. SetRtf and GetRtf convert between a
 * string and the FlowDocument through an in-memory stream and a TextRange that spans the whole
 * document. On each selection change it reads the selection's formatting and sets the toggle
 * buttons, list buttons and font combo boxes to match. Picking a font family or size applies that
 * value back to the selection. The _updatingFontFamily flag stops a font that code displays in the
 * combo from being written back into the text.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace DalleVex.Components.WPF
{
    public partial class EditPromptControl : UserControl
    {
        /// <summary>
        /// Font shown in the family combo when the selection has no single font family.
        /// </summary>
        private readonly FontFamily _defaultFont;

        /// <summary>
        /// True only while UpdateSelectedFontFamily sets the combo, so FontFamily_SelectionChanged
        /// ignores that change.
        /// </summary>
        private bool _updatingFontFamily;

        public EditPromptControl()
        {
            InitializeComponent();
            _defaultFont = new FontFamily("Segoe UI");
            SelectionFontFamily.SelectedItem = _defaultFont;
        }

        public void SetRtf(string rtf)
        {
            // A null or empty string leaves the current content untouched rather than clearing it.
            if (string.IsNullOrEmpty(rtf))
                return;
            using (MemoryStream rtfMemoryStream = new MemoryStream())
            {
                using (StreamWriter rtfStreamWriter = new StreamWriter(rtfMemoryStream))
                {
                    rtfStreamWriter.Write(rtf);
                    rtfStreamWriter.Flush();
                    // The writer leaves the stream positioned at its end, so rewinding lets Load
                    // read the RTF from the start.
                    rtfMemoryStream.Position = 0;
                    var textRange = new TextRange(MessageTextBox.Document.ContentStart, MessageTextBox.Document.ContentEnd);
                    // Loading into a range from ContentStart to ContentEnd replaces the whole
                    // document.
                    textRange.Load(rtfMemoryStream, DataFormats.Rtf);
                }
            }
        }

        public string GetRtf()
        {
            string retRtf = string.Empty;
            using (MemoryStream rtfMemoryStream = new MemoryStream())
            {
                var textRange = new TextRange(MessageTextBox.Document.ContentStart, MessageTextBox.Document.ContentEnd);
                // An empty document still yields a paragraph break in its text, so trailing CR and
                // LF are trimmed first. A document holding only blank lines returns an empty
                // string instead of RTF.
                if (string.IsNullOrEmpty(textRange.Text.TrimEnd('\r', '\n')))
                    return retRtf;
                textRange.Save(rtfMemoryStream, DataFormats.Rtf);
                // Save leaves the position at the end, so it is reset before reading.
                rtfMemoryStream.Seek(0, SeekOrigin.Begin);
                using (StreamReader rtfStreamReader = new StreamReader(rtfMemoryStream))
                    retRtf = rtfStreamReader.ReadToEnd();
            }
            return retRtf;
        }

        private void TextBoxBase_OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            UpdateVisualState();
        }

        private void UpdateVisualState()
        {
            UpdateToggleButtonState();
            UpdateSelectionListType();
            UpdateSelectedFontFamily();
            UpdateSelectedFontSize();
        }

        private void UpdateToggleButtonState()
        {
            UpdateItemCheckedState(ButtonBold, TextElement.FontWeightProperty, FontWeights.Bold);
            UpdateItemCheckedState(ButtonItalic, TextElement.FontStyleProperty, FontStyles.Italic);
            UpdateItemCheckedState(ButtonUnderline, Inline.TextDecorationsProperty, TextDecorations.Underline);
            UpdateItemCheckedState(ButtonLeftAlign, Block.TextAlignmentProperty, TextAlignment.Left);
            UpdateItemCheckedState(ButtonCenter, Block.TextAlignmentProperty, TextAlignment.Center);
            UpdateItemCheckedState(ButtonRightAlign, Block.TextAlignmentProperty, TextAlignment.Right);
            UpdateItemCheckedState(ButtonJustify, Block.TextAlignmentProperty, TextAlignment.Justify);
        }

        /// <summary>
        /// Checks the button only when the selection has one defined value equal to expectedValue.
        /// GetPropertyValue returns UnsetValue when the selection mixes values, so a half-bold
        /// selection leaves ButtonBold unchecked.
        /// </summary>
        private void UpdateItemCheckedState(System.Windows.Controls.Primitives.ToggleButton button, DependencyProperty formattingProperty, object expectedValue)
        {
            if (MessageTextBox != null)
            {
                var currentValue = MessageTextBox.Selection.GetPropertyValue(formattingProperty);
                button.IsChecked = (currentValue != DependencyProperty.UnsetValue) && (currentValue != null) && (currentValue.Equals(expectedValue));
            }
        }

        /// <summary>
        /// Checks ButtonBullets for a Disc list or ButtonNumbers for a Decimal list, but only when
        /// the selection starts and ends in paragraphs of the same List. Otherwise both buttons are
        /// cleared.
        /// </summary>
        private void UpdateSelectionListType()
        {
            if (MessageTextBox != null)
            {
                Paragraph firstPara = MessageTextBox.Selection.Start.Paragraph;
                Paragraph lastPara = MessageTextBox.Selection.End.Paragraph;
                if (firstPara != null && lastPara != null && firstPara.Parent is ListItem && lastPara.Parent is ListItem && ReferenceEquals(((ListItem)firstPara.Parent).List, ((ListItem)lastPara.Parent).List))
                {
                    List list = ((ListItem)firstPara.Parent).List;
                    if (list != null)
                    {
                        TextMarkerStyle style = list.MarkerStyle;
                        if (style == TextMarkerStyle.Disc)
                            ButtonBullets.IsChecked = true;
                        else if (style == TextMarkerStyle.Decimal)
                            ButtonNumbers.IsChecked = true;
                    }
                }
                else
                {
                    ButtonBullets.IsChecked = false;
                    ButtonNumbers.IsChecked = false;
                }
            }
        }

        private void UpdateSelectedFontFamily()
        {
            if (MessageTextBox != null)
            {
                var currentFont = MessageTextBox.Selection.GetPropertyValue(TextElement.FontFamilyProperty);
                // A mixed selection gives UnsetValue, which becomes null here and then
                // _defaultFont below.
                var fontFamily = (currentFont == DependencyProperty.UnsetValue) ? null : (FontFamily)currentFont;
                // Setting SelectedItem raises FontFamily_SelectionChanged, and the flag keeps that
                // handler from applying the font to the text. The finally block clears the flag
                // even if the assignment throws.
                _updatingFontFamily = true;
                try
                {
                    SelectionFontFamily.SelectedItem = fontFamily ?? _defaultFont;
                }
                finally
                {
                    _updatingFontFamily = false;
                }
            }
            else
                SelectionFontFamily.SelectedItem = _defaultFont;
        }

        private void UpdateSelectedFontSize()
        {
            if (MessageTextBox != null)
            {
                var currentFontSize = MessageTextBox.Selection.GetPropertyValue(Inline.FontSizeProperty);
                // A selection with mixed sizes shows 12 in the size combo.
                SelectionFontSize.SelectedValue = (currentFontSize == DependencyProperty.UnsetValue) ? 12 : currentFontSize;
            }
        }

        /// <summary>
        /// Applies a formatting value to the current selection and ignores a null value.
        /// </summary>
        private void ApplyPropertyValueToSelectedText(DependencyProperty formattingProperty, object value)
        {
            if (value == null)
                return;
            if (MessageTextBox != null)
                MessageTextBox.Selection.ApplyPropertyValue(formattingProperty, value);
        }

        private void FontFamily_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a choice made by the user reaches the text, because changes made by
            // UpdateSelectedFontFamily are skipped while the flag is set.
            if (e.AddedItems.Count > 0 && !_updatingFontFamily)
            {
                var fontFamily = (FontFamily)e.AddedItems[0];
                ApplyPropertyValueToSelectedText(Inline.FontFamilyProperty, fontFamily);
            }
        }

        /// <summary>
        /// Applies the newly chosen size item, as is, to the selection.
        /// </summary>
        private void FontSize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
                ApplyPropertyValueToSelectedText(Inline.FontSizeProperty, e.AddedItems[0]);
        }
    }
}
