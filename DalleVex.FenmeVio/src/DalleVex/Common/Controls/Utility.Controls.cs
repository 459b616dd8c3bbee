using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.UiServices;
using Registry = Microsoft.Win32.Registry;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        #region File dialogs and files

        /// <summary>Sets the dialog's filter, and its default extension from the filter's first pattern.</summary>
        public static void InitializeFileDialogFilter(this System.Windows.Forms.FileDialog dialog, string filter)
        {
            dialog.Filter = filter;
            dialog.FilterIndex = 1;
            var first = FilterExtensions(filter).FirstOrDefault(e => e != "*");
            if (first != null)
            {
                dialog.DefaultExt = first;
                dialog.AddExtension = true;
            }
        }

        /// <summary>Whether a pattern of the filter ("Text|*.txt;*.csv|...") takes files with the extension (".txt").</summary>
        public static bool IsValidFilterExtension(string extension, string filter)
        {
            var ext = extension.TrimStart('.');
            return FilterExtensions(filter).Any(e => e == "*" || string.Equals(e, ext, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<string> FilterExtensions(string filter)
        {
            var parts = (filter ?? string.Empty).Split('|');
            for (var i = 1; i < parts.Length; i += 2)
            {
                foreach (var pattern in parts[i].Split(';'))
                {
                    var dot = pattern.LastIndexOf('.');
                    if (dot >= 0)
                    {
                        yield return pattern.Substring(dot + 1).Trim();
                    }
                }
            }
        }

        /// <summary>The program that opens files with the extension (".docx"), or null when none is registered.</summary>
        public static string GetAssociation(string extension)
        {
            using (var extKey = Registry.ClassesRoot.OpenSubKey(extension))
            {
                var progId = extKey?.GetValue(null) as string;
                if (string.IsNullOrEmpty(progId))
                {
                    return null;
                }
                using (var commandKey = Registry.ClassesRoot.OpenSubKey(progId + @"\shell\open\command"))
                {
                    var command = commandKey?.GetValue(null) as string;
                    if (string.IsNullOrEmpty(command))
                    {
                        return null;
                    }
                    var match = Regex.Match(command, "^\\s*\"([^\"]+)\"|^\\s*(\\S+)");
                    return match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value;
                }
            }
        }

        public static ImageFormat GetImageFormat(GraphImageType type)
        {
            switch (type)
            {
                case GraphImageType.BMP:
                    return ImageFormat.Bmp;
                case GraphImageType.EMF:
                    return ImageFormat.Emf;
                default:
                    return ImageFormat.Png;
            }
        }

        /// <summary>The size in whole kilobytes, rounded up ("12 KB").</summary>
        public static string GetFormattedLengthInKiloBytes(long sizeInBytes)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0:N0} KB", Math.Ceiling(sizeInBytes / 1024.0));
        }

        /// <summary>
        /// Whether the numbers that the texts start with ("48", "48.0 kHz") differ by at most the
        /// tolerance; texts without a number must be equal.
        /// </summary>
        public static bool AreDoubleStringsWithinTolerance(string first, string second, double tolerance)
        {
            if (TryParseLeadingDouble(first, out var a) && TryParseLeadingDouble(second, out var b))
            {
                return Math.Abs(a - b) <= tolerance;
            }
            return string.Equals(first, second, StringComparison.CurrentCulture);
        }

        private static bool TryParseLeadingDouble(string text, out double value)
        {
            var match = Regex.Match(text ?? string.Empty, @"^\s*[-+]?\d*[.,]?\d+([eE][-+]?\d+)?");
            value = 0;
            return match.Success && double.TryParse(match.Value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        #endregion

        #region Menus and tool strips

        /// <summary>
        /// Detaches the handlers from every item (and the items of their drop-downs), then removes
        /// and disposes the items, so dropped menu items keep no reference to their owner.
        /// </summary>
        public static void ClearToolStripItems(this ToolStripItemCollection items, EventHandler click,
                                               EventHandler dropDownOpening = null, ToolStripItemClickedEventHandler dropDownItemClicked = null)
        {
            foreach (var item in items.Cast<ToolStripItem>().ToList())
            {
                if (click != null)
                {
                    item.Click -= click;
                }
                if (item is ToolStripDropDownItem dropDownItem)
                {
                    if (dropDownOpening != null)
                    {
                        dropDownItem.DropDownOpening -= dropDownOpening;
                    }
                    if (dropDownItemClicked != null)
                    {
                        dropDownItem.DropDownItemClicked -= dropDownItemClicked;
                    }
                    dropDownItem.DropDownItems.ClearToolStripItems(click, dropDownOpening, dropDownItemClicked);
                }
                items.Remove(item);
                item.Dispose();
            }
        }

        #endregion

        #region Trees

        /// <summary>The first node (depth first) whose Tag is the object given.</summary>
        public static TreeNode FindNodeByTag(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (Equals(node.Tag, tag))
                {
                    return node;
                }
                var found = FindNodeByTag(node.Nodes, tag);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static bool ContainsTreeNode(TreeView treeView, TreeNode node)
        {
            return node != null && node.TreeView == treeView;
        }

        /// <summary>Whether the node and every node below it that has children are expanded.</summary>
        public static bool AreAllChildrenExpanded(TreeNode node)
        {
            return node.Nodes.Count == 0
                   || (node.IsExpanded && node.Nodes.Cast<TreeNode>().All(AreAllChildrenExpanded));
        }

        public static bool AreAnyChildrenExpanded(TreeNode node)
        {
            return node != null && node.Nodes.Cast<TreeNode>().Any(n => n.IsExpanded);
        }

        /// <summary>Repaints the node's row across the whole tree.</summary>
        public static void InvalidateTreeNodeRect(TreeView treeView, TreeNode node)
        {
            if (node != null && node.TreeView == treeView)
            {
                var bounds = node.Bounds;
                treeView.Invalidate(new Rectangle(0, bounds.Top, treeView.ClientSize.Width, bounds.Height));
            }
        }

        #endregion

        #region Lists and combo boxes

        private const int LVM_GETHEADER = 0x101F;

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetWindowRect(IntPtr hWnd, out Win32Rect rect);

        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>Makes the column as wide as the wider of its contents and its header.</summary>
        public static void AutoSizeListViewColumn(ListView listView, int column)
        {
            listView.AutoResizeColumn(column, ColumnHeaderAutoResizeStyle.ColumnContent);
            var contentWidth = listView.Columns[column].Width;
            listView.AutoResizeColumn(column, ColumnHeaderAutoResizeStyle.HeaderSize);
            listView.Columns[column].Width = Math.Max(contentWidth, listView.Columns[column].Width);
        }

        /// <summary>The height of the list view's column header (0 when it shows none).</summary>
        public static int GetListViewColumnHeaderSize(ListView listView)
        {
            var header = Win32ImportMethods.SendMessage(listView.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            return header != IntPtr.Zero && GetWindowRect(header, out var rect) ? rect.Bottom - rect.Top : 0;
        }

        /// <summary>Makes the columns of a multi-column list box as wide as its widest item (and its check box).</summary>
        public static void SetMultiColumnListBoxColumnWidth(ListBox listBox)
        {
            var width = listBox.Items.Cast<object>()
                               .Select(item => TextRenderer.MeasureText(listBox.GetItemText(item), listBox.Font).Width)
                               .DefaultIfEmpty(0).Max();
            if (listBox is CheckedListBox)
            {
                width += SystemInformation.MenuCheckSize.Width + 4;
            }
            listBox.ColumnWidth = width + 4;
        }

        /// <summary>
        /// Fills the combo box with the resource texts of the enum's values that include lets
        /// through (all when null), in the enum's order, and selects the text given.
        /// </summary>
        public static void LoadComboBox<T>(this ComboBox comboBox, Func<Enum, bool> include = null, string selectedText = null) where T : struct
        {
            comboBox.Items.Clear();
            // A value with more than one name (an alias) is listed once.
            foreach (Enum value in Enum.GetValues(typeof(T)).Cast<Enum>().Distinct())
            {
                if (include == null || include(value))
                {
                    comboBox.Items.Add(ResourceService.GetString(value));
                }
            }
            if (selectedText != null)
            {
                comboBox.SelectedItem = selectedText;
            }
        }

        /// <summary>Fills the combo box with the texts that include lets through (all when null) and selects the text given.</summary>
        public static void LoadComboBoxStrings(ComboBox comboBox, IEnumerable<string> texts, Func<string, bool> include, string selectedText)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(texts.Where(t => include == null || include(t)).Cast<object>().ToArray());
            if (selectedText != null)
            {
                comboBox.SelectedItem = selectedText;
            }
        }

        /// <summary>Fills the combo box, selects the text given, and widens it, if need be, to show its widest item.</summary>
        public static void PopulateComboBoxEnforceMinimumWidth(this ToolStripComboBox comboBox, IEnumerable<string> texts, string selectedText)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(texts.Cast<object>().ToArray());
            comboBox.SelectedItem = selectedText;
            var widest = comboBox.Items.Cast<string>()
                                 .Select(t => TextRenderer.MeasureText(t, comboBox.Font).Width)
                                 .DefaultIfEmpty(0).Max() + SystemInformation.VerticalScrollBarWidth + 8;
            if (comboBox.Width < widest)
            {
                comboBox.Width = widest;
            }
        }

        #endregion

        #region Layout

        /// <summary>Sets the label's text and makes it as wide as the text.</summary>
        public static void SetControlLabel(this Label label, string text)
        {
            label.Text = text;
            label.Width = TextRenderer.MeasureText(text, label.Font).Width + label.Padding.Horizontal;
        }

        /// <summary>Makes the control just large enough for its visible children.</summary>
        public static void SizeControlToContents(Control control)
        {
            control.Size = CalculateRequiredControlSize(control, true, false);
        }

        /// <summary>
        /// The size that shows all of the control's children (their margins too, if asked, and
        /// hidden ones too, if asked) within its padding.
        /// </summary>
        public static Size CalculateRequiredControlSize(Control control, bool includeMargins, bool includeHidden)
        {
            var right = 0;
            var bottom = 0;
            foreach (Control child in control.Controls)
            {
                if (!includeHidden && !child.Visible)
                {
                    continue;
                }
                right = Math.Max(right, child.Right + (includeMargins ? child.Margin.Right : 0));
                bottom = Math.Max(bottom, child.Bottom + (includeMargins ? child.Margin.Bottom : 0));
            }
            var border = control.Size - control.ClientSize;
            return new Size(right + control.Padding.Right + border.Width, bottom + control.Padding.Bottom + border.Height);
        }

        /// <summary>The width that the controls of the table's column ask for, with their margins.</summary>
        public static int GetPreferredSizeColumnWidth(TableLayoutPanel panel, int column)
        {
            var width = 0;
            for (var row = 0; row < panel.RowCount; row++)
            {
                var control = panel.GetControlFromPosition(column, row);
                if (control != null && control.Visible && panel.GetColumnSpan(control) == 1)
                {
                    width = Math.Max(width, control.GetPreferredSize(Size.Empty).Width + control.Margin.Horizontal);
                }
            }
            return width;
        }

        /// <summary>The outermost control that holds this one.</summary>
        public static Control FindTopParent(Control control)
        {
            while (control?.Parent != null)
            {
                control = control.Parent;
            }
            return control;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetFocus();

        /// <summary>The control that has the keyboard focus, or null.</summary>
        public static Control GetFocusControl()
        {
            var handle = GetFocus();
            return handle == IntPtr.Zero ? null : Control.FromChildHandle(handle);
        }

        /// <summary>Removes the tool tips that were set on the control and hides the one it shows.</summary>
        public static void ClearToolTips(Control control, ToolTip toolTip)
        {
            toolTip.Hide(control);
            toolTip.RemoveAll();
        }

        #endregion

        #region Rich text and drawn text

        /// <summary>
        /// The text as RTF: rich text is returned as it is, plain text is converted (in the main
        /// font when useNewFormat is set, else in the default font).
        /// </summary>
        public static string TextToRtf(string text, bool isRtf, bool useNewFormat)
        {
            if (isRtf)
            {
                return text;
            }
            using (var box = new RichTextBox())
            {
                if (useNewFormat)
                {
                    box.Font = MainFont;
                }
                box.Text = text ?? string.Empty;
                return box.Rtf;
            }
        }

        /// <summary>The plain text of rich text; text that is not RTF comes back as it is.</summary>
        public static string RtfToText(string rtf, bool useNewFormat)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                return rtf ?? string.Empty;
            }
            using (var box = new RichTextBox())
            {
                if (useNewFormat)
                {
                    box.Font = MainFont;
                }
                box.Rtf = rtf;
                return box.Text;
            }
        }

        /// <summary>Whether the two texts (rich or plain) differ once both are laid out in the font.</summary>
        public static bool HasRichTextChanged(string oldText, string newText, Font font)
        {
            return NormalizeRtf(oldText, font) != NormalizeRtf(newText, font);
        }

        private static string NormalizeRtf(string text, Font font)
        {
            using (var box = new RichTextBox { Font = font })
            {
                if (!string.IsNullOrEmpty(text) && text.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
                {
                    box.Rtf = text;
                }
                else
                {
                    box.Text = text ?? string.Empty;
                }
                return box.Rtf;
            }
        }

        /// <summary>
        /// Draws why a display shows no data, centered in the rectangle, in the largest size (12
        /// points at most) that fits. A fontSize of -1 asks for that size to be worked out; it is
        /// handed back for the next paint of the same text.
        /// </summary>
        public static void DrawInvalidText(Rectangle bounds, FontFamily family, string text, Graphics graphics, ref float fontSize)
        {
            DrawFittedText(bounds, family, text, graphics, ref fontSize, SystemBrushes.GrayText);
        }

        /// <summary>Draws the text like DrawInvalidText, in the control text color.</summary>
        public static void DrawControlText(Rectangle bounds, FontFamily family, string text, Graphics graphics, ref float fontSize)
        {
            DrawFittedText(bounds, family, text, graphics, ref fontSize, SystemBrushes.ControlText);
        }

        private static void DrawFittedText(Rectangle bounds, FontFamily family, string text, Graphics graphics, ref float fontSize, Brush brush)
        {
            if (string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0)
            {
                return;
            }
            if (fontSize <= 0)
            {
                fontSize = 12f;
                while (fontSize > 6f)
                {
                    using (var font = new Font(family, fontSize))
                    {
                        var size = graphics.MeasureString(text, font, bounds.Width, CenterCenterFormat);
                        if (size.Height <= bounds.Height && size.Width <= bounds.Width)
                        {
                            break;
                        }
                    }
                    fontSize -= 0.5f;
                }
            }
            using (var font = new Font(family, fontSize))
            {
                SetDefaultTextRendering(graphics, fontSize);
                graphics.DrawString(text, font, brush, bounds, CenterCenterFormat);
            }
        }

        #endregion
    }
}
