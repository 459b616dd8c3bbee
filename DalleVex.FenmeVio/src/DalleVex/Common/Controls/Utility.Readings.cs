using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// Shows the crest factor as a ratio (item 0) and in dB (item 1), and selects the unit
        /// index given (the one the user chose last).
        /// </summary>
        public static void LoadCrestFactorCombo(ComboBox comboBox, double crestFactor, int unitIndex)
        {
            comboBox.Items.Clear();
            comboBox.Items.Add(crestFactor.ToString("0.000", CultureInfo.CurrentCulture));
            comboBox.Items.Add((20 * Math.Log10(crestFactor)).ToString("0.000", CultureInfo.CurrentCulture) + " dB");
            comboBox.SelectedIndex = unitIndex >= 0 && unitIndex < comboBox.Items.Count ? unitIndex : 0;
        }

        /// <summary>
        /// Reads the delay (in seconds; the text may name another time unit) that the box holds.
        /// A delay that is no number or is negative is not taken: the box shows the current one
        /// again, which is returned.
        /// </summary>
        public static double ValidateDelayTextBox(TextBox textBox, double currentDelay)
        {
            var delay = currentDelay;
            try
            {
                var read = ReferencedValues.Empty.GetDouble(textBox.Text, Unit.Seconds, currentDelay, out _);
                if (!double.IsNaN(read) && read >= 0)
                {
                    delay = read;
                }
            }
            catch (Exception ex) when (ex is CoreException || ex is APException || ex is FormatException)
            {
                // Not a time: the current delay stays.
            }
            textBox.Text = ReferencedValues.Empty.GetString(delay, Unit.Seconds, Unit.Seconds);
            return delay;
        }

        /// <summary>
        /// Shows a read-only reading with the control's text in its place (same cell, bounds and
        /// docking), for a dialog that only views its settings.
        /// </summary>
        public static void ReplaceControlWithReading(Control control)
        {
            var parent = control.Parent;
            if (parent == null)
            {
                return;
            }
            var reading = new TextBox
            {
                ReadOnly = true,
                BackColor = ReadingBackColor,
                ForeColor = ReadingForeColor,
                Text = control.Text,
                Font = control.Font,
                Bounds = control.Bounds,
                Dock = control.Dock,
                Anchor = control.Anchor,
                Margin = control.Margin,
                TabStop = false
            };
            if (parent is TableLayoutPanel table)
            {
                var cell = table.GetCellPosition(control);
                var columnSpan = table.GetColumnSpan(control);
                table.Controls.Remove(control);
                table.Controls.Add(reading, cell.Column, cell.Row);
                table.SetColumnSpan(reading, columnSpan);
            }
            else
            {
                var index = parent.Controls.GetChildIndex(control);
                parent.Controls.Remove(control);
                parent.Controls.Add(reading);
                parent.Controls.SetChildIndex(reading, index);
            }
        }

        /// <summary>Draws a cursor's marker in the rectangle: filled when the cursor is selected.</summary>
        public static void DrawCursorShape(Graphics graphics, Pen pen, Brush brush, RectangleF rect, CursorShape shape, bool selected)
        {
            var cx = rect.Left + rect.Width / 2;
            var cy = rect.Top + rect.Height / 2;
            switch (shape)
            {
                case CursorShape.Square:
                    if (selected) graphics.FillRectangle(brush, rect);
                    graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    break;
                case CursorShape.Diamond:
                    var diamond = new[] { new PointF(cx, rect.Top), new PointF(rect.Right, cy), new PointF(cx, rect.Bottom), new PointF(rect.Left, cy) };
                    if (selected) graphics.FillPolygon(brush, diamond);
                    graphics.DrawPolygon(pen, diamond);
                    break;
                case CursorShape.X:
                    DrawX(graphics, pen, rect);
                    break;
                case CursorShape.Plus:
                    DrawPlus(graphics, pen, rect, cx, cy);
                    break;
                case CursorShape.Asterisk:
                    DrawX(graphics, pen, rect);
                    DrawPlus(graphics, pen, rect, cx, cy);
                    break;
                default:
                    if (selected) graphics.FillEllipse(brush, rect);
                    graphics.DrawEllipse(pen, rect);
                    break;
            }
        }

        private static void DrawX(Graphics graphics, Pen pen, RectangleF rect)
        {
            graphics.DrawLine(pen, rect.Left, rect.Top, rect.Right, rect.Bottom);
            graphics.DrawLine(pen, rect.Left, rect.Bottom, rect.Right, rect.Top);
        }

        private static void DrawPlus(Graphics graphics, Pen pen, RectangleF rect, float cx, float cy)
        {
            graphics.DrawLine(pen, rect.Left, cy, rect.Right, cy);
            graphics.DrawLine(pen, cx, rect.Top, cx, rect.Bottom);
        }

        /// <summary>
        /// After the blob store refused a file because blobs with its name or content exist: a
        /// file whose name is taken is put in place of those blobs if the user agrees; a file
        /// whose content is there under another name needs nothing more. False when the user
        /// declines, so the caller stops.
        /// </summary>
        public static bool HandleBlobExistsExceptionAndDoReplaceIfRequested(BlobHandleExistsException exception, string fileName)
        {
            if (!exception.MatchesByName)
            {
                return true;
            }
            var answer = MessageBox.Show(exception.Message + Environment.NewLine + Environment.NewLine + "Replace it with '" + fileName + "'?",
                                         Application.ProductName, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (answer != DialogResult.Yes)
            {
                return false;
            }
            BlobStore.Instance.AddBlobFromFile(fileName, exception.BlobHandleMatchesByName.First().Type, true);
            return true;
        }
    }
}
