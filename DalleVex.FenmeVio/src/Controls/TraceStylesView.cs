/*
 * Lists every channel of every TraceStyleList in a TraceStyleCollection in one grid and writes
 * colour, line style and width edits back through the collection's setters. Each row's Tag holds
 * the list and channel index it shows, so edits find their target without working back from the
 * row number. Connect always disconnects first, subscribes to the collection's ListChanged and to
 * every list's TraceStyleChanged, then rebuilds the rows; a ListChanged repeats the whole Connect.
 * The _loading flag is held while rows are built and while an edit is written, so style change
 * events raised meanwhile do not rebuild the grid.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// The project's trace style cycles in a grid, a row for each channel of each cycle: its color
    /// (double-click the cell to choose another), line style and line width, each edit written to
    /// the cycle at once. Connect shows a collection and follows its changes; Disconnect lets go.
    /// </summary>
    public class TraceStylesView : UserControl
    {
        /// <summary>
        /// Column indexes in the order the constructor adds the columns.
        /// </summary>
        private const int ColumnCycle = 0, ColumnChannel = 1, ColumnColor = 2, ColumnLineStyle = 3, ColumnLineWidth = 4;
        private readonly DataGridView _grid;
        private TraceStyleCollection _styles;
        /// <summary>
        /// Set while LoadRows runs or an edit is written; it mutes Grid_CellValueChanged and
        /// List_TraceStyleChanged.
        /// </summary>
        private bool _loading;

        public TraceStylesView()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                EditMode = DataGridViewEditMode.EditOnEnter,
            };
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Cycle", ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Channel", ReadOnly = true });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Color", ReadOnly = true });
            // With ValueType DashStyle and DashStyle items, the cell value is the enum itself,
            // which the edit handler tests with a pattern match.
            var lineStyle = new DataGridViewComboBoxColumn { HeaderText = "Line Style", ValueType = typeof(DashStyle) };
            foreach (DashStyle style in new[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot, DashStyle.DashDotDot })
            {
                lineStyle.Items.Add(style);
            }
            _grid.Columns.Add(lineStyle);
            // Typed widths are converted to int by the grid; text that does not convert raises
            // DataError.
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Line Width", ValueType = typeof(int) });
            _grid.CellDoubleClick += Grid_CellDoubleClick;
            _grid.CellValueChanged += Grid_CellValueChanged;
            // Handling DataError replaces the grid's default error dialog, and Cancel stops the
            // failing operation, so the value that raised the error is not committed.
            _grid.DataError += (s, e) => e.Cancel = true;
            Controls.Add(_grid);
        }

        /// <summary>Shows the cycles of the collection and follows their changes.</summary>
        public void Connect(TraceStyleCollection styles)
        {
            // Drops the subscriptions on the collection already held, so calling Connect again for
            // the same collection, as Styles_ListChanged does, does not subscribe its lists twice.
            Disconnect();
            _styles = styles;
            _styles.ListChanged += Styles_ListChanged;
            foreach (TraceStyleList list in _styles)
            {
                list.TraceStyleChanged += List_TraceStyleChanged;
            }
            LoadRows();
        }

        /// <summary>Stops following the collection, e.g. before its cycles are put back.</summary>
        public void Disconnect()
        {
            if (_styles != null)
            {
                _styles.ListChanged -= Styles_ListChanged;
                foreach (TraceStyleList list in _styles)
                {
                    list.TraceStyleChanged -= List_TraceStyleChanged;
                }
            }
            // The rows stay on screen; only the subscriptions and the reference go, so later edits
            // and double clicks are ignored by the _styles null tests.
            _styles = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the event subscriptions so the collection and its lists stop calling
                // into a disposed control.
                Disconnect();
            }
            base.Dispose(disposing);
        }

        private void Styles_ListChanged(object sender, EventArgs e)
        {
            // Cycles came or went: follow the new set.
            Connect((TraceStyleCollection)sender);
        }

        private void List_TraceStyleChanged(object sender, EventArgs e)
        {
            // Skipped while this view writes an edit, so its own change does not clear and rebuild
            // the rows.
            if (!_loading)
            {
                LoadRows();
            }
        }

        private void LoadRows()
        {
            _loading = true;
            try
            {
                _grid.Rows.Clear();
                // Rows go cycle by cycle, then channel by channel; for example, two cycles of two
                // channels give rows (1,1), (1,2), (2,1), (2,2). They are numbered from one for
                // display, while the Tag keeps the zero-based channel.
                for (int cycle = 0; cycle < _styles.Length; cycle++)
                {
                    TraceStyleList list = _styles[cycle];
                    for (int channel = 0; channel < list.Length; channel++)
                    {
                        TraceStyle style = list.GetTraceStyle(channel);
                        // Line style and width go in as DashStyle and int to match the columns'
                        // value types; the colour cell shows only its back colour.
                        int row = _grid.Rows.Add(cycle + 1, channel + 1, string.Empty, style.LineStyle, style.LineWidth);
                        _grid.Rows[row].Cells[ColumnColor].Style.BackColor = style.Color;
                        _grid.Rows[row].Cells[ColumnColor].Style.SelectionBackColor = style.Color;
                        // The edit and double-click handlers read this tag to find the list and
                        // channel.
                        _grid.Rows[row].Tag = Tuple.Create(list, channel);
                    }
                }
            }
            finally
            {
                _loading = false;
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the colour cells of real rows open the picker, and only while a collection is
            // connected.
            if (_styles == null || e.RowIndex < 0 || e.ColumnIndex != ColumnColor)
            {
                return;
            }
            var tag = (Tuple<TraceStyleList, int>)_grid.Rows[e.RowIndex].Tag;
            TraceStyleList list = tag.Item1;
            int channel = tag.Item2;
            using (var dialog = new ColorDialog { Color = list.GetTraceStyle(channel).Color })
            {
                // Owned by the form that holds this view, so the dialog is modal over it.
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    // Written through the collection; this handler leaves the grid alone, so the
                    // cell's colour changes only when LoadRows runs again.
                    _styles.SetColor(dialog.Color, list, channel);
                }
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row adds in LoadRows also raise this event; _loading drops them.
            if (_loading || _styles == null || e.RowIndex < 0)
            {
                return;
            }
            var tag = (Tuple<TraceStyleList, int>)_grid.Rows[e.RowIndex].Tag;
            TraceStyleList list = tag.Item1;
            int channel = tag.Item2;
            object value = _grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Held while the collection is written, so a TraceStyleChanged raised for this edit
            // does not rebuild the rows.
            _loading = true;
            try
            {
                // Only the style and width columns write; the other columns are read-only.
                if (e.ColumnIndex == ColumnLineStyle && value is DashStyle lineStyle)
                {
                    _styles.SetLineStyle(lineStyle, list, channel);
                }
                else if (e.ColumnIndex == ColumnLineWidth && value is int width && width > 0)
                {
                    // A width of zero or less is not written, and the cell keeps showing it until
                    // the next rebuild.
                    _styles.SetLineWidth(width, list, channel);
                }
            }
            finally
            {
                _loading = false;
            }
        }
    }
}
