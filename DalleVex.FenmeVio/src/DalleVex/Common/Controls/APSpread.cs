/*
 * Extends the FarPoint spread grid with fixed defaults for cursor, focus frame, split boxes, zoom
 * and keys, and applies the Classic skin to the control and to every sheet added later. The
 * ISupportInitialize.EndInit step completes base initialization, then installs the remaining key
 * mappings and hooks the vertical scrollbar, which Dispose unhooks again. Edit-mode-off, scroll
 * and scrollbar-size changes are re-raised as the control's own events; the edit event is queued
 * and dropped if the control is disposed first. Nested cell types paint domain values: text with
 * an error icon, exponents as superscripts, channel labels with limit glyphs, Thiele-Small data
 * with subscripts and superscripts, and line style, width and colour swatches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Core;
using DalleVex.Om.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace DalleVex.Common.Controls
{
    public class APSpread : FpSpread,ISupportInitialize
    {
        /// <summary>
        /// Shared by every instance. Each constructor increments it and copies the new value into
        /// _index, so the first spread gets 1 and the third gets 3.
        /// </summary>
        private static int _count = 0;
        private readonly int _index;
        /// <summary>
        /// Set once the first Dispose call has run. It keeps later Dispose calls from running the
        /// cleanup again, and the queued CustomEditModeOff callback reads it so it does not fire
        /// after disposal.
        /// </summary>
        private bool disposed;

        public APSpread()
        {
            _index = _count = _count + 1;
            SetCursor(CursorType.Normal, Cursors.IBeam);

            RetainSelectionBlock = false;
            // Draws the focus frame two pixels wide in black with alpha 150 of 255, which makes it
            // partly transparent.
            FocusRenderer = new SolidFocusIndicatorRenderer(Color.FromArgb(150, Color.Black), 2);

            ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            RowSplitBoxPolicy = SplitBoxPolicy.Never;

            AllowUserZoom = false;

            var map = GetInputMap(InputMapMode.WhenAncestorOfFocusedComponent);
            // Mapping Shift+Space to SpreadActions.None turns off whatever the spread would
            // otherwise do for that key pair while a child of the control, such as an editor, has
            // focus.
            map.Put(new Keystroke(Keys.Space, Keys.Shift), SpreadActions.None);

            // Sheets added from now on are styled in Sheets_Changed. The control itself is skinned
            // later, in EndInit.
            Sheets.Changed += Sheets_Changed;
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    DefaultSpreadSkins.Reset(this);

                    // These handlers are attached only in EndInit. Removing a handler that was
                    // never added does nothing, so this is harmless for a control that was
                    // disposed before initialization finished.
                    VerticalScrollBar.VisibleChanged -= VerticalScrollBar_Changed;
                    VerticalScrollBar.SizeChanged -= VerticalScrollBar_Changed;
                    VerticalScrollBar.Scroll -= VerticalScrollBar_Scroll;
                    Sheets.Changed -= Sheets_Changed;

                    // Each SheetView is disposed explicitly here, before base.Dispose runs.
                    foreach (SheetView sv in Sheets)
                    {
                        sv.Dispose();
                    }
                }
                disposed = true;               
            }
            base.Dispose(disposing);
        }

        private static void Sheets_Changed(object sender, CollectionChangeEventArgs e)
        {
            // Only additions of SheetView objects are styled. Removals, refreshes and other
            // element types are ignored.
            if (e.Action == CollectionChangeAction.Add && e.Element is SheetView)
            {
                DefaultSpreadSkins.Classic.Apply((SheetView)e.Element);
            }
        }

        void ISupportInitialize.EndInit()
        {
            // This class implements ISupportInitialize again, so FpSpread's own EndInit can't be
            // reached with a base call. Its implementation is looked up through FpSpread's
            // interface map instead, and it runs before the key mappings below so they are added
            // on top of the base setup.
            var mapping = typeof(FpSpread).GetInterfaceMap(typeof(ISupportInitialize));
            mapping.TargetMethods[1].Invoke(this, null);	// call base.EndInit()

            var map = GetInputMap(InputMapMode.WhenFocused);
            // Return moves to the next row both when the grid itself has focus and, through the
            // second map below, when an editing control inside it has focus.
            map.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.MoveToNextRow);
            map.Put(new Keystroke(Keys.F2, Keys.None), SpreadActions.StartEditing);
            map.Put(new Keystroke(Keys.Delete, Keys.None), SpreadActions.ClearCell);

            map = GetInputMap(InputMapMode.WhenAncestorOfFocusedComponent);
            map.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.MoveToNextRow);

            // The Classic skin is applied to the control here. Sheets added afterwards get it
            // through Sheets_Changed.
            DefaultSpreadSkins.Classic.Apply(this);

            VerticalScrollBar.SizeChanged += VerticalScrollBar_Changed;
            VerticalScrollBar.VisibleChanged += VerticalScrollBar_Changed;
            VerticalScrollBar.Scroll += VerticalScrollBar_Scroll;
        }

        private void VerticalScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Subscribers run while this control instance is locked, the same lock
            // VerticalScrollBar_Changed takes, so the two re-raised events never run their
            // handlers at the same moment.
            lock (this)
            {
                VerticalScroll?.Invoke(this, e);
            }
        }

        public event ScrollEventHandler VerticalScroll;

        protected override void OnEditModeOn(EventArgs e)
        {
            base.OnEditModeOn(e);
            // Only SuperEditBase editors are recoloured, to the system window colours, whatever
            // the cell's own appearance is.
            if (EditingControl is SuperEditBase edit)
            {
                edit.BackColor = SystemColors.Window;
                edit.ForeColor = SystemColors.WindowText;
            }
        }

        protected override void OnEditModeOff(EventArgs e)
        {
            var cell = ActiveSheet.ActiveCell;
            if (cell != null && CustomEditModeOff!=null)
            {
                //Queue event to be fired. Cell.Text returns correct new text at the moment base.OnEditModeOff is called.
                var text = cell.Text;
                // The row and column are captured now because the active cell can change, for
                // example after Return moves to the next row, before the queued callback runs.
                int row = cell.Row.Index;
                int col = cell.Column.Index;
                // The event is posted rather than raised inline, so subscribers run after
                // base.OnEditModeOff has finished. The disposed check drops the call if the
                // control was disposed while it was waiting.
                InvokeServices.BeginInvoke(() =>
                {
                    if (!disposed)
                    {
                        CustomEditModeOff?.Invoke(this, new EditModeOffEventArgs { Row = row, Column = col, Text = text });
                    }
                });
            }
            base.OnEditModeOff(e);
        }
        /// <summary>
        /// Holds the cell position and the text as they were when editing ended, not as they are
        /// when the handler runs.
        /// </summary>
        public class EditModeOffEventArgs : EventArgs
        {
            public int Row;
            public int Column;
            public string Text;
        }

        public event EventHandler<EditModeOffEventArgs> CustomEditModeOff;

        private void VerticalScrollBar_Changed(object sender, EventArgs e)
        {
            lock (this)
            {
                VerticalScrollBarChanged?.Invoke(this, e);
            }
        }

        public event EventHandler VerticalScrollBarChanged;

        public int GetVerticalScrollBarWidth()
        {
            return this.VerticalScrollBar.Width;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Backspace, Space and Delete are swallowed unless the current editor is an FpCombo
            // that allows typing. When nothing is being edited, EditingControl is not an FpCombo,
            // so the else branch suppresses them too. KeyDown still reaches the base class either
            // way.
            switch (e.KeyCode)
            {
                case Keys.Back:
                case Keys.Space:
                case Keys.Delete:
                        if (EditingControl is FpCombo combo)
                        {
                            if (!combo.Editable)
                            {
                                e.SuppressKeyPress = true;
                            }
                        }
                        else
                        {
                            e.SuppressKeyPress = true;
                        }
                    break;
            }
            base.OnKeyDown(e);
        }
        protected override void OnSubEditorOpening(SubEditorOpeningEventArgs e)
        {
            // A number type on the cell, its row or its column is enough to cancel the sub-editor,
            // so the cell, row and column levels are each checked.
            if (ActiveSheet.Cells[e.Row, e.Column].CellType is NumberCellType ||
                ActiveSheet.Rows[e.Row].CellType is NumberCellType ||
                ActiveSheet.Columns[e.Column].CellType is NumberCellType)
            {
                e.Cancel = true;
            }
            base.OnSubEditorOpening(e);
        }

        /// <summary>
        /// Does nothing if there is no active sheet, no active cell, or no editor open for that
        /// cell.
        /// </summary>
        public void CancelActiveCellEditing()
        {
            var sheet = this.ActiveSheet;
            if (sheet == null) return;

            var cell = sheet.ActiveCell;
            if (cell != null)
            {
                if (this.ActiveSheet.GetEditor(cell.Row.Index, cell.Column.Index) != null)
                    this.ActiveSheet.GetEditor(cell.Row.Index, cell.Column.Index).CancelEditing();
            }
        }

        /// <summary>
        /// Fits every column to its header label and, when measureCellWidth is true, its cells.
        /// limitRowsToConsider measures only the first rows of a long sheet (MaxRowsToMeasure), so
        /// sizing stays quick; recalcHeaderHeight then makes the header rows tall enough for the
        /// tallest label.
        /// </summary>
        public void AutosizeColumns(bool measureCellWidth = true, bool recalcHeaderHeight = false, bool limitRowsToConsider = false)
        {
            foreach (SheetView sheet in Sheets)
            {
                for (int i = 0; i < sheet.ColumnCount; i++)
                {
                    // The row limit applies only when cells are measured. With measureCellWidth
                    // false the column fits its label alone, whatever limitRowsToConsider says.
                    var width = limitRowsToConsider && measureCellWidth
                        ? FarpointCells.GetColumnWidthWithLabel(sheet, i, Font, MaxRowsToMeasure)
                        : FarpointCells.GetColumnWidthWithLabel(sheet, i, Font, measureCellWidth);
                    sheet.Columns[i].Width = width;
                }
                if (recalcHeaderHeight)
                {
                    float height = 0;
                    for (int i = 0; i < sheet.ColumnCount; i++)
                        height = Math.Max(height, TextRenderer.MeasureText(sheet.Columns[i].Label ?? string.Empty, Font).Height);
                    // Six pixels of padding are added to the tallest label. A label measuring 15
                    // pixels high gives header rows 21 pixels tall.
                    sheet.ColumnHeader.Rows.Default.Height = height + 6;
                }
            }
        }

        /// <summary>The rows AutosizeColumns measures when asked to limit the rows it considers.</summary>
        private const int MaxRowsToMeasure = 100;

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Reading Handle creates the window handle if it does not exist yet, so this
            // measurement also works before the control is shown.
            using (var g = Graphics.FromHwnd(Handle))
            {
                foreach (SheetView sheet in Sheets)
                {
                    // Only the label of the first column is measured in the new font. Its height
                    // plus six pixels becomes the default height of both data rows and
                    // column-header rows.
                    var size = g.MeasureString(sheet.Columns[0].Label, Font);
                    sheet.Rows.Default.Height = size.Height + 6;
                    sheet.ColumnHeader.Rows.Default.Height = size.Height + 6;
                }
            }
        }

        /// <summary>
        /// Paints a TextWithError value as an optional error image followed by its text, placed
        /// according to the cell's horizontal alignment.
        /// </summary>
        internal class CellTypeErrorText : TextCellType
        {
            private readonly Image _errorImage;

            public CellTypeErrorText(Image errorImage)
            {
                _errorImage = errorImage;
            }

            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                // The base class is passed null so it paints only the cell background and no text.
                // The text and icon are drawn by hand below.
                base.PaintCell(g, r, appearance, null, isSelected, isLocked, zoomFactor);

                if (!(value is TextWithError tv))
                {
                    return;
                }

                var drawSize = g.MeasureString(tv.Text, appearance.Font);
                var textWidth = drawSize.Width;
                var textY = r.Top + (r.Height - drawSize.Height) / 2;

                if (!string.IsNullOrEmpty(tv.Error))
                {
                    // The image width is added so centring and right alignment place the image and
                    // the text as one block.
                    textWidth += _errorImage.Width;
                }

                float textX = r.X;
                if (appearance.HorizontalAlignment == CellHorizontalAlignment.Center)
                {
                    // Worked example: r.X 10, width 100, text 40 wide, image 16 wide. The block is
                    // 56 wide, so textX = 10 + (100 − 56) / 2 = 32. The image is drawn at 32 and
                    // the text at 48.
                    textX = r.X + (r.Width - textWidth) / 2;
                }
                else if (appearance.HorizontalAlignment == CellHorizontalAlignment.Right)
                {
                    textX = r.X + (r.Width - textWidth);
                }

                Brush foreBrush;
                if (!string.IsNullOrEmpty(tv.Error))
                {
                    var imageY = r.Top + (r.Height - _errorImage.Height) / 2;
                    g.DrawImage(_errorImage, textX, imageY);
                    textX += _errorImage.Width;
                }

                // Active values use the normal window text colour. Inactive ones are drawn in the
                // system grey text colour.
                foreBrush = tv.Active ? SystemBrushes.WindowText : SystemBrushes.GrayText;
                g.DrawString(tv.Text, appearance.Font, foreBrush, textX, textY);
            }

        }
        /// <summary>
        /// An immutable value for CellTypeErrorText. A null or empty Error means no icon is drawn.
        /// </summary>
        internal class TextWithError
        {
            public string Text { get; private set; }
            public string Error { get; private set; }
            public bool Active { get; private set; }
            public TextWithError(string text, string error, bool active)
            {
                // A null or empty text is stored as "----", so a missing value still shows
                // something in the cell.
                Text = string.IsNullOrEmpty(text) ? "----" : text;
                Error = error;
                Active = active;
            }

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Formats double values with the unit format string of an AxisModel, and follows that axis
        /// while it stays subscribed.
        /// </summary>
        internal class CellTypePrefixedDouble : GeneralCellType
        {
            private SIFormatStringRecord formatString;
            protected AxisModel _axisModel;

            public CellTypePrefixedDouble(AxisModel axisModel)
            {
                _axisModel = axisModel;
                // Both axis events refresh the cached format string. Without them, cells would
                // keep formatting with the unit that applied when this cell type was created.
                _axisModel.DisplayUnitChanged += AxisChanged;
                _axisModel.FormatChanged += AxisChanged;
                UpdateFormatString();
            }
            private void AxisChanged(object sender, EventArgs e)
            {
                UpdateFormatString(); 
            }
            private void UpdateFormatString()
            {
                formatString = _axisModel.UnitFormatString;
            }

            public override string Format(object obj)
            {
                // The value is unboxed directly to double, so a null value or any other boxed type
                // throws an exception here.
                double value = (double)obj;
                return PrefixedDouble.ToString(value, formatString);
            }
            /// <summary>
            /// Unsubscribes from both axis events and drops the reference to the axis model.
            /// </summary>
            public void Dispose()
            {
                _axisModel.DisplayUnitChanged -= AxisChanged;
                _axisModel.FormatChanged -= AxisChanged;
                _axisModel = null;
                base.Dispose();
            }
        }

        /// <summary>
        /// Shows numbers whose text form uses E notation as a mantissa followed by "×10", with the
        /// exponent drawn as a superscript in a smaller font.
        /// </summary>
        public class CellTypeNumberOfBits : GeneralCellType
        {
            private static readonly StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap)
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center,
            };
            private static readonly StringFormat stringSuperScriptFormat = new StringFormat(stringFormat)
            {
                LineAlignment = StringAlignment.Near
            };

            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                // Passing null lets the base class paint only the background. A null value leaves
                // the cell at that.
                base.PaintCell(g, r, appearance, null, isSelected, isLocked, zoomFactor);
                if(value == null)
                {
                    return;
                }
                var bounds = new RectangleF(r.Location, r.Size);
                using (var brush = new SolidBrush(appearance.ForeColor))
                {
                    Utility.SetDefaultTextRendering(g, appearance.Font.Size);

                    string text = GetDisplayString(value, out int? exp);
                    // With no exponent, exp is null, and both comparisons on a null int? are
                    // false, so no superscript is drawn.
                    if (exp < 0 || exp > 1)
                    {
                        // The superscript font is 70% of the cell font size.
                        using (var scriptFont = new Font(appearance.Font.FontFamily, appearance.Font.Size * 0.7f))
                        {
                            var superBounds = g.MeasureString(exp.ToString(), scriptFont, bounds.Size,
                                stringSuperScriptFormat);
                            g.DrawString(exp.ToString(), scriptFont, brush, bounds, stringSuperScriptFormat);
                            // The superscript is drawn right-aligned at the top of the cell. The
                            // main text's box is then narrowed by half the superscript width on
                            // each side, which moves its right-aligned text left by that amount.
                            bounds.Inflate(-superBounds.Width / 2f, 0);
                        }
                    }

                    g.DrawString(text, appearance.Font, brush, bounds, stringFormat);
                }
            }
            protected virtual string GetDisplayString(object value, out int? exp)
            {
                exp = null;
                if(value == null)
                {
                    return "----";
                }
                // The value's ToString output is split on 'E'. For 1.5E+20 this gives "1.5" and
                // "+20", exp becomes 20, and "1.5×10" is returned.
                string[] exponents = value.ToString().Split('E');
                if (exponents.Length==1)
                {
                    return exponents[0];
                }
                exp = int.Parse(exponents[1]);
                if (exp < 0 || exp > 1)
                    return exponents[0] + "×10";
                // For exponent 0 or 1 the value is parsed back into a double and reformatted,
                // while exp keeps its value.
                return double.Parse(value.ToString()).ToString();
            }
            public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor)
            {
                string text = GetDisplayString(value, out var exp);
                // The extra "W" adds about one character of spare width. When exp is set, the
                // width and height of the exponent text are added as well.
                SizeF drawSize = g.MeasureString(text + "W", appearance.Font);
                if (exp != null)
                {
                    drawSize += g.MeasureString(exp.ToString(), appearance.Font);
                }
                return drawSize.ToSize();
            }
        }

        /// <summary>
        /// Painting an Enum value shows the ResourceService string for that key. Any other value is
        /// painted as it is.
        /// </summary>
        public class ResourceKeyTextCellType : TextCellType
        {
            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                var key = value as Enum;
                base.PaintCell(g, r, appearance, key != null ? ResourceService.GetString(key) : value, isSelected, isLocked, zoomFactor);
            }
        }

        /// <summary>
        /// Paints a GraphChannel as a limit-status glyph followed by its name and an optional
        /// subscript, and edits the channel label in a text box.
        /// </summary>
        public class CellTypeChannelLabel : GeneralCellType
        {
            private readonly bool _centerLabel;
            private GraphChannel _editorValue;
            private TextBox _editControl;

            public CellTypeChannelLabel(bool center)
            {
                _centerLabel = center;
                // One TextBox serves as the editor for every cell that uses this instance.
                _editControl = new TextBox { TextAlign = HorizontalAlignment.Left };
            }

            ~CellTypeChannelLabel()
            {
                if (_editControl != null)
                {
                    _editControl.Dispose();
                    _editControl = null;
                }
            }

            public override Control GetEditorControl(Appearance appearance, float zoomFactor)
            {
                return _editControl;
            }

            public override void SetEditorValue(object value)
            {
                // Values that are not GraphChannels leave the text box unchanged, and _editorValue
                // becomes null.
                _editorValue = value as GraphChannel;
                if (_editorValue != null)
                {
                    _editControl.Text = _editorValue.Label;
                }
            }

            public override object GetEditorValue()
            {
                // The edited text is written straight into the GraphChannel that SetEditorValue
                // received, and that same object is returned as the cell value.
                _editorValue.Label = _editControl.Text;
                return _editorValue;
            }

            private const int MAXGLYPHSIZE = 16;

            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                base.PaintCell(g, r, appearance, null, isSelected, isLocked, zoomFactor);
                var gc = value as GraphChannel;
                if (gc == null)
                {
                    // A cell without a GraphChannel is filled light grey.
                    g.FillRectangle(Brushes.LightGray, r);
                    return;
                }
                var channelColor = gc.ChannelColor;
                var channelName = gc.ChannelName;
                var channelNameSubscript = gc.ChannelNameSubscript;
                var channelLimitStatus = gc.ChannelLimitStatus;
                var channelSelectedState = gc.ChannelSelectedState;
                var textSize = g.MeasureString(channelName, appearance.Font, r.Size);
                var subTextSize = SizeF.Empty;
                Font subscriptFont = null;
                if (!string.IsNullOrEmpty(channelNameSubscript))
                {
                    // The subscript font is 90% of the cell font size. It is disposed at the end
                    // of this method.
                    subscriptFont = new Font(appearance.Font.FontFamily, appearance.Font.Size * 0.9f);
                    subTextSize = g.MeasureString(channelNameSubscript, subscriptFont);
                }
                if (channelSelectedState == SelectedState.Selected)
                {
                    // A selected channel gets a background in its own colour at alpha 0x41, which
                    // is 65 of 255, a light tint.
                    var backgroundColor = Color.FromArgb(0x41, channelColor);
                    using (var backgroundBrush = new SolidBrush(backgroundColor))
                    {
                        g.FillRectangle(backgroundBrush, r);
                    }
                }

                // When centred, the block is the name width plus subscript width plus a 16-pixel
                // glyph slot. Example: cell left 0, width 200, name 60, subscript 10 gives a width
                // of 86 and drawX of 57. Otherwise the block spans the whole cell.
                var drawWidth = _centerLabel ? textSize.Width + subTextSize.Width + MAXGLYPHSIZE : r.Width;
                var drawX = _centerLabel ? r.Left + (r.Width - drawWidth) / 2 : r.Left;
                var bounds = new RectangleF(drawX, r.Top, drawWidth, r.Height);


                // The glyph is at most 16 pixels square, less in shorter rows. Inflate then
                // shrinks it by 2 pixels on each side, so a row 16 or more pixels high gets a
                // 12-pixel square.
                var glyphSize = Math.Min(MAXGLYPHSIZE, r.Height);
                var glyphY = r.Top + (r.Height - glyphSize) / 2;
                if (_centerLabel)
                {
                    glyphY--;
                }

                var glyphBounds = new RectangleF(bounds.Left, glyphY, glyphSize, glyphSize);
                glyphBounds = RectangleF.Inflate(glyphBounds, -2, -2);
                if (channelLimitStatus == LimitStatus.Pass)
                {
                    using (SolidBrush channelBrush = new SolidBrush(channelColor))
                    {
                        g.FillRectangle(channelBrush, glyphBounds);
                    }
                }
                else
                {
                    // Any status other than Pass shows an image: the fail triangle for Fail and
                    // the warning triangle for everything else. The image is drawn at its own size
                    // from the top of the cell.
                    var image = channelLimitStatus == LimitStatus.Fail ? StaticResources.TriangleFail : StaticResources.TriangleWarning;
                    g.DrawImage(image, glyphBounds.Left, r.Top, image.Width, image.Height);
                }

                Utility.SetDefaultTextRendering(g, appearance.Font.Size);

                // The name starts after the full 16-pixel glyph slot, even when the glyph was
                // drawn smaller.
                var drawRect = new RectangleF(bounds.Left + MAXGLYPHSIZE, bounds.Top, bounds.Width - MAXGLYPHSIZE, bounds.Height);
                var format = _centerLabel ? Utility.CenterCenterEllipsisFormat : Utility.NearCenterEllipsisFormat;
                g.DrawString(channelName, appearance.Font, SystemBrushes.WindowText, drawRect, format);
                if (!string.IsNullOrEmpty(channelNameSubscript))
                {
                    // The subscript box starts right after the measured width of the name, so the
                    // two read as one label.
                    var drawRectSub = new RectangleF(drawRect.Left + textSize.Width, bounds.Y, drawRect.Width - textSize.Width, bounds.Height);
                    g.DrawString(channelNameSubscript, subscriptFont, SystemBrushes.WindowText, drawRectSub, Utility.NearFarFormat);
                }

                if (subscriptFont != null)
                    subscriptFont.Dispose();
            }
            /// <summary>
            /// Falls back to the base size when the value is null, is not a GraphChannel, or has an
            /// empty name, since MeasureSize returns an empty size in those cases.
            /// </summary>
            public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor)
            {
                if(value == null)
                {
                    return base.GetPreferredSize(g, size, appearance, value, zoomFactor);
                }
                var gc = value as GraphChannel;
                var drawSize = MeasureSize(g, gc, appearance.Font);
                if (drawSize.IsEmpty)
                {
                    return base.GetPreferredSize(g, size, appearance, value, zoomFactor);
                }
                return new Size((int)Math.Ceiling(drawSize.Width), (int)Math.Ceiling(drawSize.Height));
            }
            internal SizeF MeasureSize(Graphics g, GraphChannel gc, Font font)
            {
                if (gc == null || string.IsNullOrEmpty(gc.ChannelName))
                {
                    return SizeF.Empty;
                }
                var textSize = g.MeasureString(gc.ChannelName, font);
                var subTextSize = SizeF.Empty;
                if (!string.IsNullOrEmpty(gc.ChannelNameSubscript))
                {
                    using (var subscriptFont = new Font(font.FontFamily, font.Size * 0.9f))
                        subTextSize = g.MeasureString(gc.ChannelNameSubscript, subscriptFont);
                }
                // Width is name plus subscript plus the 16-pixel glyph slot plus 6 pixels, rounded
                // up. For example 60.2 + 10.5 + 16 + 6 = 92.7 becomes 93. Height is the name
                // height only.
                return new Size((int)Math.Ceiling(textSize.Width + subTextSize.Width + MAXGLYPHSIZE + 6), (int)Math.Ceiling(textSize.Height));
            }
        }

        /// <summary>
        /// Shows the symbol of a ThieleSmallDatum: its name in italics with the subscript in
        /// regular style.
        /// </summary>
        public class CellTypeThieleSmallSymbol : ScalingFontCellStyle
        {
            public CellTypeThieleSmallSymbol(string fontName, float fontsize) :
                base(fontName, fontsize, FontStyle.Italic, FontStyle.Regular)
            { }

            public override string Format(object obj)
            {
                // Text formatting, unlike painting, joins the name and subscript into one plain
                // string.
                var t = obj == null ? null : obj as ThieleSmallDatum;
                if (t == null)
                {
                    return base.Format(obj);
                }
                return t.Name + t.NameSubscript;
            }

            protected override string HeaderText
            {
                get { return UserModelResources.ColumnHeader_Parameter; }
            }

            protected override void GetBrushes(object value, out Brush backbrush, out Brush forebrush)
            {
                // Null brushes mean DrawCell fills no background and draws in the window text
                // colour.
                backbrush = null;
                forebrush = null;
            }

            protected override string GetSubScriptText(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                return t != null ? t.NameSubscript : string.Empty;
            }

            protected override string GetSuperScriptText(object value)
            {
                return string.Empty;
            }

            protected override string GetMainValueText(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                return t != null ? t.Name : string.Empty;
            }

            protected override bool HasValue(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                return t != null;
            }
        }

        /// <summary>
        /// Shows a ThieleSmallDatum's value and unit, with the unit superscript, and highlights
        /// values outside their limits.
        /// </summary>
        public class CellTypeThieleSmallValue : ScalingFontCellStyle
        {
            public CellTypeThieleSmallValue(string fontName, float fontsize) :
                base(fontName, fontsize, FontStyle.Regular, FontStyle.Regular)
            { }

            protected override string HeaderText
            {
                get { return UserModelResources.ColumnHeader_Value; }
            }

            protected override void GetBrushes(object value, out Brush backbrush, out Brush forebrush)
            {
                backbrush = null;
                forebrush = null;

                var t = value == null ? null : value as ThieleSmallDatum;
                if (t != null)
                {
                    // Failing either the lower or the upper limit switches to the limit-failed
                    // background and text brushes.
                    if (!t.PassedLower || !t.PassedUpper)
                    {
                        backbrush = Utility.AP_LIMIT_FAILED_BACKBRUSH;
                        forebrush = Utility.AP_LIMIT_FAILED_FOREBRUSH;
                    }
                }
            }

            protected override string GetSubScriptText(object value)
            {
                return string.Empty;
            }

            protected override string GetSuperScriptText(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                return t == null ? string.Empty : t.UnitSuperscript;
            }

            protected override string GetMainValueText(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                // The value text and unit are joined with a space. Any unit superscript is drawn
                // after them by DrawCell.
                return t != null ? t.ValueText + " " + t.Unit : string.Empty;
            }

            protected override bool HasValue(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                return t != null;
            }

            public override string Format(object obj)
            {
                var t = obj == null ? null : obj as ThieleSmallDatum;
                if (t == null)
                {
                    return base.Format(obj);
                }
                return t.TextWithUnit;
            }
        }

        /// <summary>
        /// Shows the upper or lower limit text of a ThieleSmallDatum. The constructor flag fixes
        /// which one, for both the cell text and the header.
        /// </summary>
        public class CellTypeThieleSmallLimit : ScalingFontCellStyle
        {
            private readonly bool _upperLimit;

            public CellTypeThieleSmallLimit(bool upper, string fontname, float fontsize) :
                base(fontname, fontsize, FontStyle.Regular, FontStyle.Regular)
            {
                _upperLimit = upper;
            }

            protected override bool HasValue(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                return t != null;
            }

            string GetValue(ThieleSmallDatum data)
            {
                if (_upperLimit)
                {
                    return data.UpperLimitText;
                }
                return data.LowerLimitText;
            }

            protected override string HeaderText
            {
                get
                {
                    if(_upperLimit)
                    {
                        return UserModelResources.ColumnHeader_UpperLimit;
                    }
                    return UserModelResources.ColumnHeader_LowerLimit;
                }
            }

            protected override string GetSuperScriptText(object value)
            {
                return string.Empty;
            }

            protected override string GetMainValueText(object value)
            {
                var t = value == null ? null : value as ThieleSmallDatum;
                if (t == null)
                {
                    return string.Empty;
                }

                return GetValue(t);
            }

            public override string Format(object obj)
            {
                var t = obj == null ? null : obj as ThieleSmallDatum;
                if (t == null)
                {
                    return base.Format(obj);
                }
                return GetValue(t);
            }

            protected override void GetBrushes(object value, out Brush backbrush, out Brush forebrush)
            {
                backbrush = null;
                forebrush = null;
            }

            protected override string GetSubScriptText(object value)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Shows any value through ToString, under a header text given by the caller.
        /// </summary>
        public class TableValue : ScalingFontCellStyle
        {
            private string _header;

            public TableValue(string header, string fontName, float fontsize) :
                base(fontName, fontsize, FontStyle.Regular, FontStyle.Regular)
            {
                _header = header;
            }

            protected override string HeaderText
            {
                get { return _header; }
            }

            protected override void GetBrushes(object value, out Brush backbrush, out Brush forebrush)
            {
                backbrush = null;
                forebrush = null;
            }

            protected override string GetSubScriptText(object value)
            {
                return string.Empty;
            }

            protected override string GetSuperScriptText(object value)
            {
                return string.Empty;
            }

            protected override string GetMainValueText(object value)
            {
                if (value == null)
                {
                    // DrawCell never reaches this for null, because HasValue is false then. The
                    // "----" only affects GetPreferredSize.
                    return "----";
                }

                return value.ToString();
            }

            protected override bool HasValue(object value)
            {
                return value != null;
            }
        }
        /// <summary>
        /// Base for cell types that draw a main text plus small subscript and superscript texts in
        /// fonts it owns. Subclasses supply the texts, brushes, header text and the check for
        /// whether there is a value.
        /// </summary>
        public abstract class ScalingFontCellStyle : TextCellType
        {
            private readonly string _fontName;
            private readonly FontStyle _mainstyle;
            private readonly FontStyle _substyle;
            /// <summary>
            /// Changing this through FontSize recreates both fonts. Setting the same value does
            /// nothing.
            /// </summary>
            private float _fontSize;
            private Font _mainFont;
            private Font _subFont;

            protected abstract string HeaderText { get; }

            protected abstract void GetBrushes(object value, out Brush backbrush, out Brush forebrush);

            protected abstract string GetSubScriptText(object value);
            protected abstract string GetSuperScriptText(object value);
            protected abstract string GetMainValueText(object value);

            protected abstract bool HasValue(object value);

            public ScalingFontCellStyle(string fontName, float fontsize, FontStyle mainstyle, FontStyle substyle)
            {
                _fontName = fontName;
                _fontSize = fontsize;
                _mainstyle = mainstyle;
                _substyle = substyle;
                CreateFonts();
            }

            ~ScalingFontCellStyle()
            {
                if (_mainFont != null)
                {
                    _mainFont.Dispose();
                    _mainFont = null;
                }
                if (_subFont != null)
                {
                    _subFont.Dispose();
                    _subFont = null;
                }
            }

            public float FontSize
            {
                get { return _fontSize; }
                set
                {
                    if (_fontSize != value)
                    {
                        _fontSize = value;
                        CreateFonts();
                    }
                }
            }

            private void CreateFonts()
            {
                if (_mainFont != null)
                {
                    _mainFont.Dispose();
                }
                _mainFont = new Font(_fontName, _fontSize, _mainstyle);

                if (_subFont != null)
                {
                    _subFont.Dispose();
                }
                // The secondary font used for subscripts and superscripts is half the main size.
                _subFont = new Font(_fontName, _fontSize * 0.5f, _substyle);
            }

            /// <summary>
            /// Draws nothing unless HasValue accepts the value. The background brush fills the
            /// whole cell, while the text is placed inside a box inset by 2 pixels.
            /// </summary>
            public void DrawCell(Graphics g, Rectangle r, object value)
            {
                if (!HasValue(value))
                {
                    return;
                }

                var bounds = new RectangleF(r.Location, r.Size);
                bounds.Inflate(-2, -2);

                Utility.SetDefaultTextRendering(g, _mainFont.Size);

                Brush foreBrush;
                Brush backBrush;
                GetBrushes(value, out backBrush, out foreBrush);
                if (backBrush != null)
                {
                    g.FillRectangle(backBrush, r);
                }

                if (foreBrush == null)
                {
                    foreBrush = SystemBrushes.WindowText;
                }

                string numberText = GetMainValueText(value);
                var numberTextSize = g.MeasureString(numberText, _mainFont, bounds.Size);
                if (!string.IsNullOrEmpty(numberText))
                {
                    g.DrawString(numberText, _mainFont, foreBrush, bounds, Utility.NearCenterFormat);
                }

                var xOffset = g.MeasureString("W", _subFont);
                // The small-text box starts at the end of the main text, pulled back left by a
                // third of the width of "W" in the small font, and covers the rest of the cell.
                var superscriptLocation = new PointF(r.Location.X + numberTextSize.Width - (xOffset.Width/3), r.Location.Y);
                var superSize = new SizeF(r.Size.Width - numberTextSize.Width, r.Size.Height);

                var superBounds = new RectangleF(superscriptLocation, superSize);
                // superText holds the subscript, which sits at the bottom of that box. The
                // superscript below shares the same box but sits at its top.
                string superText = GetSubScriptText(value);
                if (!string.IsNullOrEmpty(superText))
                {
                    g.DrawString(superText, _subFont, foreBrush, superBounds, Utility.NearFarFormat);
                }
                string suffixText = GetSuperScriptText(value);
                if (!string.IsNullOrEmpty(suffixText))
                {
                    g.DrawString(suffixText, _subFont, foreBrush, superBounds, Utility.NearNearFormat);
                }
            }

            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                base.PaintCell(g, r, appearance, null, isSelected, isLocked, zoomFactor);
                DrawCell(g, r, value);
            }

            public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor)
            {
                // The appended "W" pads the width. The small text is the subscript, or the
                // superscript when there is no subscript, and only the main text's height counts.
                string mainValue = GetMainValueText(value) + "W";
                var numberTextSize = g.MeasureString(mainValue, _mainFont);
                string subValue = GetSubScriptText(value);
                if (string.IsNullOrEmpty(subValue))
                {
                    subValue = GetSuperScriptText(value);
                }
                var superscriptSize = g.MeasureString(subValue, _subFont);
                return new Size((int)Math.Ceiling(numberTextSize.Width + superscriptSize.Width), (int)Math.Ceiling(numberTextSize.Height));
            }

            public override void InitializeEditorControl(Control control, Appearance appearance, float zoomFactor)
            {
                // The editor uses the main font, so text being edited has the same size as the
                // painted text.
                appearance.Font = _mainFont;
                base.InitializeEditorControl(control, appearance, zoomFactor);
            }
        }

        /// <summary>
        /// Paints a TraceStyle as a colour swatch over the left third of the cell, followed by a
        /// sample line in that style's colour, width and dash pattern.
        /// </summary>
        public class TraceStyleSummaryCell : GeneralCellType
        {
            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                var style = value == null ? null : value as TraceStyle;
                if (style != null)
                {
                    using (var brushColor = new SolidBrush(style.Color))
                    {
                        base.PaintCell(g, r, appearance, null, isSelected, isLocked, zoomFactor);
                        // Example: a cell 90 wide gets a 30-pixel swatch, and the line runs from
                        // 30 pixels in to the right edge at mid-height.
                        Rectangle swatchRect = new Rectangle(r.X, r.Y, r.Width / 3, r.Height);
                        g.FillRectangle(brushColor, swatchRect);
                        using (Pen pen = new Pen(style.Color, style.LineWidth))
                        {
                            pen.DashStyle = style.LineStyle;
                            var lineHeight = r.Top + (r.Height / 2);
                            var lineLeft = r.X + swatchRect.Width;
                            g.DrawLine(pen, lineLeft, lineHeight, r.Right, lineHeight);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits a GraphChannel's dash style with a LineStyleCombo and paints the channel's current
        /// trace dash style.
        /// </summary>
        public class FpLineStyleCombo : ApComboBoxCellType
        {
            LineStyleCombo _combo;
            private bool _disposed;
            public FpLineStyleCombo()
            {
                _combo = new LineStyleCombo();
            }

            protected override void Dispose(bool disposing)
            {
                if (!_disposed)
                {
                    // The flag is set first, so a repeated Dispose call skips both the combo
                    // disposal and the base call.
                    _disposed = true;
                    _combo?.Dispose();
                    _combo = null;
                    base.Dispose(disposing);
                }
            }
            public override Control GetEditorControl(Appearance appearance, float zoomFactor)
            {
                return _combo;
            }
            public override object GetEditorValue()
            {
                // The edited value is the GraphChannel object itself, as held by the combo, not
                // the selected item.
                return _combo.Channel;
            }
            public override void SetEditorValue(object value)
            {
                var gc = value == null ? null : value as GraphChannel;
                if (gc != null)
                {
                    _combo.Channel = gc;
                }
            }
            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                var gc = value == null ? null : value as GraphChannel;
                if (gc == null)
                {
                    return;
                }
                using (Pen p = new Pen(gc.TraceStyle.Color, 2))
                {
                    // The base paints with isSelected forced to false, so this cell never shows
                    // the selection highlight. The 2-pixel sample line stops a vertical-scrollbar
                    // width short of the right edge.
                    base.PaintCell(g, r, appearance, value, false, isLocked, zoomFactor);
                    p.DashStyle = gc.TraceStyle.LineStyle;
                    g.DrawLine(p, r.X, r.Y + r.Height / 2, r.X + r.Width - SystemInformation.VerticalScrollBarWidth, r.Y + r.Height / 2);
                }
            }
        }

        /// <summary>
        /// An owner-drawn drop-down list showing every DashStyle except Custom as a sample line in
        /// the channel's colour.
        /// </summary>
        public class LineStyleCombo : ComboBox
        {
            GraphChannel _graphChannel;
            public LineStyleCombo()
            {
                DrawMode = DrawMode.OwnerDrawFixed;
                DropDownStyle = ComboBoxStyle.DropDownList;
                foreach (DashStyle style in Enum.GetValues(typeof(DashStyle)))
                {
                    if (style != DashStyle.Custom)
                    {
                        Items.Add(style);
                    }
                }
            }
            /// <summary>
            /// Must be set before the list is drawn, because OnDrawItem reads this channel's
            /// colour. Setting it selects the channel's current line style.
            /// </summary>
            internal GraphChannel Channel
            {
                get { return _graphChannel; }
                set
                {
                    _graphChannel = value;
                    SelectedItem = _graphChannel.LineStyle;
                }
            }
            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                base.OnDrawItem(e);
                // An index of −1 means no item is being drawn, and the channel's current style is
                // used instead.
                var style = e.Index >= 0 ? (DashStyle)Items[e.Index] : _graphChannel.LineStyle;
                using (Pen p = new Pen(_graphChannel.Color, 2) { DashStyle = style })
                {
                    var lineHeight = e.Bounds.Y + (e.Bounds.Height / 2);
                    e.Graphics.DrawLine(p, e.Bounds.X, lineHeight, e.Bounds.X + e.Bounds.Width, lineHeight);
                }
            }
        }

        /// <summary>
        /// Edits a GraphChannel's line width with a LineWidthCombo and paints a sample line at the
        /// channel's trace width.
        /// </summary>
        public class FpLineWidthCombo : ApComboBoxCellType
        {
            LineWidthCombo _combo;
            public FpLineWidthCombo()
            {
                _combo = new LineWidthCombo();
            }

            protected override void Dispose(bool disposing)
            {
                _combo?.Dispose();
                _combo = null;
                base.Dispose(disposing);
            }
            public override Control GetEditorControl(Appearance appearance, float zoomFactor)
            {
                return _combo;
            }
            public override object GetEditorValue()
            {
                return _combo.Channel;
            }
            public override void SetEditorValue(object value)
            {
                var gc = value == null ? null : value as GraphChannel;
                if (gc != null)
                {
                    _combo.Channel = gc;
                }
            }
            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                var gc = value == null ? null : value as GraphChannel;
                if (gc == null)
                {
                    return;
                }

                // The pen uses the trace colour and width, and the line stops a vertical-scrollbar
                // width short of the right edge, as in FpLineStyleCombo.
                using (Pen p = new Pen(gc.TraceStyle.Color, gc.TraceStyle.LineWidth))
                {
                    base.PaintCell(g, r, appearance, value, false, isLocked, zoomFactor);
                    g.DrawLine(p, r.X, r.Y + r.Height / 2, r.X + r.Width - SystemInformation.VerticalScrollBarWidth, r.Y + r.Height / 2);
                }
            }
        }

        /// <summary>
        /// An owner-drawn drop-down list of widths 1 to 5, each shown as a line of that thickness
        /// in the channel's colour.
        /// </summary>
        public class LineWidthCombo : ComboBox
        {
            GraphChannel _graphChannel;
            public LineWidthCombo()
            {
                DrawMode = DrawMode.OwnerDrawFixed;
                DropDownStyle = ComboBoxStyle.DropDownList;
                for (int i = 1; i <= 5; i++)
                {
                    Items.Add(i);
                }
            }
            internal GraphChannel Channel
            {
                get { return _graphChannel; }
                set
                {
                    _graphChannel = value;
                    // The widths are stored as boxed ints, so the channel's LineWidth is matched
                    // against them by value.
                    SelectedItem = value.LineWidth;
                }
            }
            protected override void OnDrawItem(DrawItemEventArgs e)
            {
                base.OnDrawItem(e);
                // An index of −1 falls back to the channel's own LineWidth. _graphChannel must
                // already be set through Channel, or reading its colour fails.
                int size = e.Index >= 0 ? (int)Items[e.Index] : _graphChannel.LineWidth;
                using (Pen p = new Pen(_graphChannel.Color, size))
                {
                    var lineHeight = e.Bounds.Y + (e.Bounds.Height / 2);
                    e.Graphics.DrawLine(p, e.Bounds.X, lineHeight, e.Bounds.X + e.Bounds.Width, lineHeight);
                }
            }
        }

        /// <summary>
        /// The base class paints the value without the selection highlight, and a GraphChannel
        /// value is then covered completely by its colour.
        /// </summary>
        public class ColorCellType : GeneralCellType
        {
            public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
            {
                base.PaintCell(g, r, appearance, value, false, isLocked, zoomFactor);
                GraphChannel gc = value as GraphChannel;
                if (gc == null)
                {
                    return;
                }

                using (var brush = new SolidBrush(gc.Color))
                {
                    g.FillRectangle(brush, r);
                }
            }
        }
    }
}
