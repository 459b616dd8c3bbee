/*
 * A list view that draws owner-drawn rows in alternating colours, marks one error row from a
 * bitstream comparison result, and scales its font so every row fits a given area. SetResult
 * stores the result that the colour overrides and AdjustFontSize read. While no result is set, no
 * row is highlighted and every row is measured. Flicker is reduced by dropping background-erase
 * messages and by clearing the scroll bar style bits whenever the non-client area is recalculated.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.UiServices;

namespace DalleVex.FenmeVio.Controls
{
    internal class APListView : AlternatingRowColorListView
    {
        /// <summary>
        /// Stays null until SetResult is called. A null value turns off the error-row colours and
        /// the row skip in AdjustFontSize.
        /// </summary>
        private CompareBitstreamResult _result = null;
        private IContainer components;

        public APListView()
        {
            InitializeComponent();
            // EnableNotifyMessage is what routes window messages to OnNotifyMessage below. Double
            // buffering complements the dropped erase messages.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.EnableNotifyMessage | ControlStyles.OptimizedDoubleBuffer, true);
        }

        internal void SetResult(CompareBitstreamResult result)
        {
            _result = result;
        }

        protected override void OnNotifyMessage(Message m)
        {
            // Filter out the WM_ERASEBKGND message as a way to prevent flickering
            const int WM_ERASEBKGND = 0x14;
            const int WM_NCCALCSIZE = 0x83;

            //Instead of filtering WM_ERASEBKGND, modify the styles to remove WS_VSCROLL and WS_HSCROLL that repaints the control and clears the background
            if (m.Msg == WM_NCCALCSIZE)
            {
                // On each WM_NCCALCSIZE the current style is read and both scroll bar bits are
                // cleared. The style is written back only if at least one bit was set, and the
                // message is then still passed to the base.
                int wl = (int)Win32ImportMethods.GetWindowLong(this.Handle, Win32Constants.GWL_STYLE);
                bool update = false;
                if ((wl & Win32Constants.WS_VSCROLL) == Win32Constants.WS_VSCROLL)
                {
                    wl = wl & ~Win32Constants.WS_VSCROLL;
                    update = true;
                }
                if ((wl & Win32Constants.WS_HSCROLL) == Win32Constants.WS_HSCROLL)
                {
                    wl = wl & ~Win32Constants.WS_HSCROLL;
                    update = true;
                }
                if (update)
                {
                    Win32ImportMethods.SetWindowLong(this.Handle, Win32Constants.GWL_STYLE, (uint)wl);
                }
                base.OnNotifyMessage(m);
            }
            else if (m.Msg != WM_ERASEBKGND)
            {
                // WM_ERASEBKGND is swallowed. Every other message goes to the base.
                base.OnNotifyMessage(m);
            }
        }

        /// <summary>
        /// Returns the tallest measured main-item text in the current font, rounded up. It returns
        /// 0 when there are no items, which makes AdjustFontSize do nothing.
        /// </summary>
        private int GetCurrentRowHeight(Graphics g)
        {
            float result = 0;
            foreach (ListViewItem item in this.Items)
            {
                result = Math.Max(result, g.MeasureString(item.Text, this.Font).Height);
            }
            return (int)Math.Ceiling(result);
        }

        internal void AdjustFontSize(int width, int height)
        {
            if (this.Items.Count > 0 && width > 0)
            {
                string fontFamily = string.Intern(this.Font.FontFamily.Name);
                FontStyle fontStyle = this.Font.Style;
                float currentFontSize = this.Font.Size;
                using (Graphics g = this.CreateGraphics())
                {
                    int currentRowHeight = GetCurrentRowHeight(g);
                    if (currentRowHeight > 0)
                    {
                        // For example, a height of 300 with 10 items gives 30, minus 3 gives 27.
                        // With a current row height of 18, the multiplier becomes 1.5.
                        int desiredRowHeight = height / this.Items.Count;
                        desiredRowHeight -= 3; //Minimum row heights account for 3px between rows
                        float fontSizeMultiplier = desiredRowHeight / (1 * (float)currentRowHeight);
                        float[] columnWidths = new float[Columns.Count];
                        for (int rowIndex = 0; rowIndex < this.Items.Count; rowIndex++)
                        {
                            // When a result is set, the row just after ErrorRowIndex is left out
                            // of the width measurement.
                            if (_result == null || _result.ErrorRowIndex + 1 != rowIndex)
                            {
                                var row = this.Items[rowIndex];
                                for (int i = 0; i < columnWidths.Length; i++)
                                {
                                    columnWidths[i] = Math.Max(columnWidths[i], g.MeasureString(row.SubItems[i].Text, this.Font).Width);
                                }
                            }
                        }
                        // The widest text of each column is summed, so this is the width that all
                        // columns would need at the current font.
                        float desiredWidth = columnWidths.Sum() + g.MeasureString("X", this.Font).Width; // Adding padding of one X because Sum seems underestimate the width 

                        // For example, a multiplier of 1.5, a desiredWidth of 400 and a width of
                        // 500 give 600, which is more than 500. The multiplier then becomes 1.5 ×
                        // 500/600 × 0.9 = 1.125.
                        if (fontSizeMultiplier * desiredWidth > width)
                        {
                            fontSizeMultiplier *= width / (fontSizeMultiplier * desiredWidth) * 0.90F; // Adding additional padding in case the width of the font causes the control to not show the entire line
                        }
                        // Truncates the new size to two decimals, and the next line keeps it at no
                        // less than 8.25.
                        float adjustedSize = (int)(100 * currentFontSize * fontSizeMultiplier) / 100F;
                        float adjustedFontSize = Math.Max(adjustedSize, 8.25F);
                        // Adjust row height, and if the display width has grown, adjust the width
                        if (adjustedFontSize > currentFontSize)
                        {
                            this.Font = new Font(fontFamily, adjustedFontSize, fontStyle);
                        }
                        else if (adjustedFontSize < currentFontSize)
                        {
                            // A smaller font is applied only when the content at the current size
                            // is at least as wide as the available width. Otherwise the current
                            // font stays as it is.
                            if (desiredWidth >= width)
                            {
                                this.Font = new Font(fontFamily, adjustedFontSize, fontStyle);
                            }
                        }
                    }
                }
            }
        }

        protected override Color GetItemBackColor(int itemIndex, int subItemIndex)
        {
            // Every sub-item of the error row gets a dark red background, but only while the error
            // has a frame other than -1.
            return (_result != null && itemIndex == _result.ErrorRowIndex && _result.Error.ErrorFrame != -1) ? Color.DarkRed : base.GetItemBackColor(itemIndex, subItemIndex);
        }

        protected override Color GetItemForeColor(int itemIndex, int subItemIndex)
        {
            return (_result != null && itemIndex == _result.ErrorRowIndex && _result.Error.ErrorFrame != -1) ? Color.White : base.GetItemForeColor(itemIndex, subItemIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Drops the reference to the result so the disposed control no longer holds it.
                _result = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OwnerDraw is switched on so that rows are painted through the draw events, where the
        /// colour overrides above take effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // APListView
            // 
            this.GridLines = true;
            this.OwnerDraw = true;
            this.Size = new System.Drawing.Size(404, 229);
            this.ResumeLayout(false);
        }
    }
}
