/*
 * Hosts a prompt whose layout is sized by hand: MeasureOverride measures each named part against a
 * bound derived from the screen work area. It adds up a fixed group (buttons, amplitude and
 * readings grids) and a variable group (header image, message panel, inputs scroll viewer), then
 * narrows, shrinks or rescales parts when the total is too wide for its height, too tall or too
 * wide for the bound. ScaleVariableHeight shares a height budget among the variable parts for two
 * of those passes. The remaining methods load and save the message as RTF, play a sound, set
 * initial focus, move focus on Enter and tell each input's model whether it has text.
 */
using System;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DalleVex.FenmeVio.UserModel;
using Clipboard = System.Windows.Clipboard;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// Interaction logic for PromptControl.xaml
    /// </summary>
    public partial class PromptControl
    {
        /// <summary>
        /// Upper bounds used both as the control's MaxHeight/MaxWidth and as the measuring size for
        /// every child in MeasureOverride.
        /// </summary>
        private readonly double _maxHeight;
        private readonly double _maxWidth;
        /// <summary>
        /// Work-area aspect ratio (width over height), kept so the too-wide pass can reshape the
        /// variable group to the screen's proportions.
        /// </summary>
        private readonly double _ratio;
        public PromptControl()
        {
            // 80% of the work-area height; because the width is derived as height times ratio,
            // _maxWidth works out to 80% of the work-area width.
            _maxHeight = SystemParameters.WorkArea.Height * 0.8;
            _ratio = SystemParameters.WorkArea.Width / SystemParameters.WorkArea.Height;
            _maxWidth = _maxHeight * _ratio;
            MaxHeight = _maxHeight;
            MaxWidth = _maxWidth;
            InitializeComponent();
        }

        /// <summary>
        /// Returns a size computed only from the children's desired sizes and these rules; the
        /// incoming constraint is not used, and each child is measured against the fixed maximum
        /// instead.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            var maxSize  = new Size(_maxWidth, _maxHeight);
            ButtonsGrid.Measure(maxSize);
            InputsScrollViewer.Measure(maxSize);
            ReadingsGrid.Measure(maxSize);
            AmplitudeGrid.Measure(maxSize);
            MessagePanel.Measure(maxSize);
            HeaderImage.Measure(maxSize);
            // Fixed sizes:
            var size = GetDesiredFixedSize();
            var height1 = size.Height;
            var width1 = size.Width;
            // Variable sizes:
            size = GetDesiredVariableSize();
            var height2 = size.Height;
            var width2 = size.Width;
            // Total Height:
            var height = height2 + height1;
            var width = Math.Max(width2, width1);
            // Too wide:
            if (width / height > 7)
            {
                // Maintain area.
                var area = Math.Min(_maxWidth * _maxHeight, height2 * width2);
                width2 = Math.Max(width1, Math.Sqrt(_ratio * area));
                height2 = Math.Sqrt(area / _ratio);
                // Each variable part wider than the new width is narrowed to it; the image is set
                // to scale down uniformly so its aspect ratio is kept.
                if (HeaderImage.DesiredSize.Width > width2)
                {
                    HeaderImage.StretchDirection = StretchDirection.DownOnly;
                    HeaderImage.Stretch = Stretch.Uniform;
                    HeaderImage.Width = width2;
                }
                
                if (MessagePanel.DesiredSize.Width > width2)
                {
                    MessagePanel.Width = width2;
                }

                if (InputsScrollViewer.DesiredSize.Width > width2)
                {
                    InputsScrollViewer.Width = width2;
                }
                ScaleVariableHeight(height2);
                width = width2;
                height = height1 + height2;
            }
            // Too tall, reduce scrollviewer heights
            if(height > _maxHeight)
            {
                // When the fixed group dominates, the excess is taken from the inputs scroll
                // viewer and the amplitude data grid in proportion to their heights. An excess of
                // 100 with inputs 300 and amplitude 100 gives ampShare 25 and inputShare 75,
                // leaving 75 and 225. The returned height is not changed in this branch.
                if (height1 > height2)
                {
                    var increment = height - _maxHeight;
                    var oldInputHeight = InputsScrollViewer.DesiredSize.Height;
                    var oldAmpHeight = AmplitudeDataGrid.DesiredSize.Height;
                    var commonOriginalHeight = oldInputHeight + oldAmpHeight;
                    var ampShare = increment * (oldAmpHeight / commonOriginalHeight);
                    var inputShare = increment - ampShare;
                    oldInputHeight -= inputShare;
                    oldAmpHeight -= ampShare;
                    AmplitudeDataGrid.Height = oldAmpHeight;
                    InputsScrollViewer.Height = oldInputHeight;
                }
                else
                {
                    // Otherwise the whole remaining height after the fixed group goes to the
                    // variable parts, and the reported height is clamped to the bound.
                    var newPanelHeight = _maxHeight - height1;
                    ScaleVariableHeight(newPanelHeight);
                    height = _maxHeight;
                }
            }
            // Too wide - reduce image and message panel widths accordingly.
            if (width > _maxWidth)
            {
                // messages panel can wrap.
                var margin = MessagePanel.Margin.Left + MessagePanel.Margin.Right;
                // The message panel's text can wrap, so setting an explicit width narrower than
                // its desired width lets it fit within the bound including margins.
                if (MessagePanel.DesiredSize.Width + margin > _maxWidth)
                {
                    MessagePanel.Width = _maxWidth - margin;
                }
                // image can scale to smaller width.
                margin = HeaderImage.Margin.Left + HeaderImage.Margin.Right;
                if (HeaderImage.DesiredSize.Width + margin > _maxWidth)
                {
                    HeaderImage.Stretch = Stretch.Uniform;
                    HeaderImage.StretchDirection = StretchDirection.DownOnly;
                    HeaderImage.Width = _maxWidth - margin;
                }
                // scroll bars should resize to match the new width.
                width = _maxWidth;
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Only visible parts with a positive desired height count, so collapsed or empty parts add
        /// neither width nor margins; the buttons grid is taken first, and the other two widen and
        /// stack onto it.
        /// </summary>
        private Size GetDesiredFixedSize()
        {
            double width = 0;
            double height = 0;
            if (ButtonsGrid.Visibility == Visibility.Visible)
            {
                if (ButtonsGrid.DesiredSize.Height > 0)
                {
                    width = ButtonsGrid.DesiredSize.Width + ButtonsGrid.Margin.Left + ButtonsGrid.Margin.Right;
                    height = ButtonsGrid.DesiredSize.Height + ButtonsGrid.Margin.Top + ButtonsGrid.Margin.Bottom;
                }
            }
            if (AmplitudeGrid.Visibility == Visibility.Visible)
            {
                if (AmplitudeGrid.DesiredSize.Height > 0)
                {
                    width = Math.Max(width, AmplitudeGrid.DesiredSize.Width + AmplitudeGrid.Margin.Left + AmplitudeGrid.Margin.Right);
                    height += AmplitudeGrid.DesiredSize.Height + AmplitudeGrid.Margin.Top + AmplitudeGrid.Margin.Bottom;
                }
            }
            if (ReadingsGrid.Visibility == Visibility.Visible)
            {
                if (ReadingsGrid.DesiredSize.Height > 0)
                {
                    width = Math.Max(width, ReadingsGrid.DesiredSize.Width + ReadingsGrid.Margin.Left + ReadingsGrid.Margin.Right);
                    height += ReadingsGrid.DesiredSize.Height + ReadingsGrid.Margin.Top + ReadingsGrid.Margin.Bottom;
                }
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Same rule as the fixed group for the header image, message panel and inputs: heights
        /// including vertical margins are summed, and width is the widest part including horizontal
        /// margins.
        /// </summary>
        private Size GetDesiredVariableSize()
        {
            double height =0;
            if (HeaderImage.Visibility == Visibility.Visible)
            {
                if (HeaderImage.DesiredSize.Height > 0)
                {
                    height = HeaderImage.DesiredSize.Height + HeaderImage.Margin.Top + HeaderImage.Margin.Bottom;
                }
            }
            if (MessagePanel.Visibility == Visibility.Visible)
            {
                if (MessagePanel.DesiredSize.Height > 0)
                {
                    height += MessagePanel.DesiredSize.Height + MessagePanel.Margin.Bottom + MessagePanel.Margin.Top;
                }
            }
            if (InputsScrollViewer.Visibility == Visibility.Visible)
            {
                if (InputsScrollViewer.DesiredSize.Height > 0)
                {
                    height += InputsScrollViewer.DesiredSize.Height + InputsScrollViewer.Margin.Bottom + InputsScrollViewer.Margin.Top;
                }
            }

            double width = 0;
            if (HeaderImage.Visibility == Visibility.Visible)
            {
                if (HeaderImage.DesiredSize.Height > 0)
                {
                    width = HeaderImage.DesiredSize.Width + HeaderImage.Margin.Left + HeaderImage.Margin.Right;
                }
            }
            if (MessagePanel.Visibility == Visibility.Visible)
            {
                if (MessagePanel.DesiredSize.Height > 0)
                {
                    width = Math.Max(width, MessagePanel.DesiredSize.Width + MessagePanel.Margin.Left + MessagePanel.Margin.Right);
                }
            }
            if (InputsScrollViewer.Visibility == Visibility.Visible)
            {
                if (InputsScrollViewer.DesiredSize.Height > 0)
                {
                    width = Math.Max(width, InputsScrollViewer.DesiredSize.Width + InputsScrollViewer.Margin.Left + InputsScrollViewer.Margin.Right);
                }
            }
            return new Size(width, height);
        }

        /// <summary>
        /// Splits varheight evenly among the parts with a positive desired height, then walks
        /// message panel, image and inputs in that order. A part that fits its share gives its
        /// unused height back to the parts after it. With 600 and three parts each gets 200; a
        /// 50-high message panel leaves 550 for two parts, giving 275 each.
        /// </summary>
        private void ScaleVariableHeight(double varheight)
        {
            // How many need resizing?
            double count = 0;
            if (MessagePanel.DesiredSize.Height > 0) count ++;
            if (HeaderImage.DesiredSize.Height > 0) count ++;
            if (InputsScrollViewer.DesiredSize.Height > 0) count ++;
            // With no variable part showing there is nothing to scale and no height is set.
            if (count > 0)
            {
                var height = varheight / count;
                if (MessagePanel.DesiredSize.Height > height)
                {
                    MessagePanel.Height = height;
                }
                else
                {
                    // Decrementing is floored at 1 so the later divisions never divide by zero.
                    if (MessagePanel.DesiredSize.Height > 0) count = Math.Max(count - 1, 1);
                    varheight -= MessagePanel.DesiredSize.Height;
                    height = varheight / count;
                }
                var marginT = HeaderImage.Margin.Top + HeaderImage.Margin.Bottom;
                // The image share includes its vertical margins, so the image itself gets height
                // minus those margins.
                if (HeaderImage.DesiredSize.Height + marginT > height)
                {
                    HeaderImage.StretchDirection = StretchDirection.DownOnly;
                    HeaderImage.Stretch = Stretch.Uniform;
                    // The ratio is read before Height is assigned so the new width keeps the
                    // image's measured proportions.
                    var currentRatio = HeaderImage.DesiredSize.Width / HeaderImage.DesiredSize.Height;
                    HeaderImage.Height = height - marginT;
                    HeaderImage.Width = currentRatio * HeaderImage.Height;
                    // image scaling may have expanded width so make sure.
                    if (MessagePanel.DesiredSize.Width < HeaderImage.Width)
                    {
                        MessagePanel.Width = HeaderImage.Width;
                        var sbsize = SystemParameters.VerticalScrollBarWidth;
                        // The flow document's page width follows the widened panel, less the icon
                        // and a vertical scroll bar, so the text wraps to the panel's inner width.
                        MessageTextBox.Document.PageWidth = MessagePanel.Width - MessageIcon.DesiredSize.Width - sbsize;
                    }
                }
                else
                {
                    if (HeaderImage.DesiredSize.Height > 0) count = Math.Max(count - 1, 1);
                    // An image that fits returns its spare height, and the remaining budget is
                    // shared among the parts still counted.
                    height = (varheight - HeaderImage.DesiredSize.Height) / count;
                }
                
                // Only the inputs scroll viewer is capped here; if it already fits, its height is
                // left unset.
                if (InputsScrollViewer.DesiredSize.Height > height)
                {
                    InputsScrollViewer.Height = height;
                }
            }
        }

        /// <summary>
        /// A null or empty string only hides the text box and leaves any earlier content in the
        /// document.
        /// </summary>
        public void SetRtf(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
            {
                MessageTextBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                MessageTextBox.Visibility = Visibility.Visible;
                using (var stream = new MemoryStream())
                {
                    // The string is written into a memory stream with the writer's default
                    // encoding. The position is reset to 0 before Load, otherwise reading would
                    // start at the end and load nothing. The range covers the whole document, so
                    // the loaded RTF replaces all existing content.
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(rtf);
                        writer.Flush();
                        stream.Position = 0;
                        var textRange = new TextRange(MessageTextBox.Document.ContentStart, MessageTextBox.Document.ContentEnd);
                        textRange.Load(stream, DataFormats.Rtf);
                    }
                }
            }

        }

        /// <summary>
        /// Saves the entire document as RTF to a memory stream, rewinds it and reads it back as a
        /// string, so the result reflects the document even when the text box is collapsed.
        /// </summary>
        public string GetRtf()
        {
            string rtf = string.Empty;
            using (var stream = new MemoryStream())
            {
                var textRange = new TextRange(MessageTextBox.Document.ContentStart, MessageTextBox.Document.ContentEnd);
                textRange.Save(stream, DataFormats.Rtf);
                stream.Seek(0, SeekOrigin.Begin);
                using (var reader = new StreamReader(stream))
                {
                    rtf = reader.ReadToEnd();
                }
            }
            return rtf;
        }

        /// <summary>
        /// A null sound is skipped, so callers can pass an optional sound without checking it.
        /// </summary>
        public void PlaySound(SystemSound val)
        {
            if(val != null)
                val.Play();
        }

        /// <summary>
        /// An index above 0 focuses the first TextBox found inside that item's container in Inputs.
        /// Index 0, a missing container or a container with no TextBox falls back to the first
        /// focusable element. A null container is handled because FindVisualChild returns null for
        /// null input.
        /// </summary>
        public void OnShown(int index)
        {
            Focus();
            if (index > 0)
            {
                var piu = Inputs.ItemContainerGenerator.ContainerFromIndex(index) as ContentPresenter;
                TextBox current = FindVisualChild<TextBox>(piu);
                if (current != null)
                {
                    current.Focus();
                    return;
                }
            }
            MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
        }


        /// <summary>
        /// Depth-first, pre-order search of the visual tree that tests each child before descending
        /// into it, returning the first match of type T or null when none exists.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    var child = VisualTreeHelper.GetChild(depObj, i);
                    if (child is T result)
                    {
                        return result;
                    }

                    T childItem = FindVisualChild<T>(child);
                    if (childItem != null) return childItem;
                }
            }
            return null;
        }

        

        /// <summary>
        /// Enter moves focus to the next element like Tab and is normally swallowed.
        /// </summary>
        private void InputsPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (e.OriginalSource is UIElement element)
                {
                    e.Handled = true;
                    element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    var btn = Keyboard.FocusedElement as Button;
                    if (btn != null)
                    {
                        // If it has AcceptsReturn = False then an enter will bubble up here even if it moved the focus.
                        e.Handled = !btn.IsDefault;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the bound InputOptionModel's ResponseHasText on every edit; senders without that
        /// model as DataContext are ignored.
        /// </summary>
        private void InputTextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tb)
            {
                if (tb.DataContext is InputOptionModel ipm)
                {
                    ipm.ResponseHasText = tb.Text.Length > 0;
                }
            }
        }
    }
}
