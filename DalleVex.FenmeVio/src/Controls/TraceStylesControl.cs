/*
 * Shows the traces a result lists for its properties in a grid, one row per GraphChannel, and
 * writes each edit straight to that channel. Connect subscribes to the result's two change events,
 * and Fill rebuilds both the channels list and the rows, so row i always stands for channels[i].
 * The filling flag is held while rows are built and while an edit is written, so change events
 * raised during either are ignored and the grid is not rebuilt under itself. After each rebuild or
 * edit, ResetEnabledChanged is raised so the owner can read ResetEnabled again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// The traces tab of the graph properties: one row for each trace the result lists for its
    /// properties, with its label, colour, line style and width, edited in place. Reset gives
    /// every trace its default label and style back.
    /// </summary>
    internal class TraceStylesControl : UserControl
    {
        /// <summary>
        /// Column indexes in the order the constructor adds the columns; the switch in
        /// Grid_CellValueChanged and the double-click test depend on that order.
        /// </summary>
        const int ColumnLabel = 0;
        const int ColumnColor = 1;
        const int ColumnStyle = 2;
        const int ColumnWidth = 3;

        readonly DataGridView grid;
        /// <summary>
        /// Snapshot of result.GraphChannelsForProperties taken by Fill, indexed by grid row.
        /// </summary>
        readonly List<GraphChannel> channels = new List<GraphChannel>();
        ResultBase result;
        /// <summary>
        /// True while Fill or Grid_CellValueChanged runs; both the grid's and the result's change
        /// handlers return at once while it is set.
        /// </summary>
        bool filling;

        public TraceStylesControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = SystemColors.Window,
            };
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Label", FillWeight = 50 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Color", ReadOnly = true, FillWeight = 15 });
            var style = new DataGridViewComboBoxColumn { HeaderText = "Line Style", FillWeight = 20 };
            style.Items.AddRange(Enum.GetNames(typeof(DashStyle)).Where(n => n != nameof(DashStyle.Custom)).Cast<object>().ToArray());
            grid.Columns.Add(style);
            var width = new DataGridViewComboBoxColumn { HeaderText = "Width", FillWeight = 15 };
            // Widths are held as the strings "1" to "5", matching gc.LineWidth.ToString() in Fill,
            // and are parsed back with int.Parse on edit.
            width.Items.AddRange(Enumerable.Range(1, 5).Select(i => (object)i.ToString()).ToArray());
            grid.Columns.Add(width);
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CellDoubleClick += Grid_CellDoubleClick;
            // Commits a combo box choice as soon as it is picked, so CellValueChanged fires then
            // instead of when the cell loses focus; the label text cell still commits on leaving
            // the cell.
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewComboBoxCell)
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            Controls.Add(grid);
        }

        /// <summary>Raised when ResetEnabled may have changed.</summary>
        public event EventHandler ResetEnabledChanged;

        /// <summary>Whether a trace has a label or style of its own that Reset would undo.</summary>
        public bool ResetEnabled => channels.Any(gc => gc.IsCustom || gc.Label != result.GetGenericChannelName(gc));

        /// <summary>The row of the current cell.</summary>
        public int ActiveRowIndex
        {
            // With no current cell, the first row is reported; the setter ignores indexes outside
            // the rows and always lands on the Label cell.
            get { return grid.CurrentCell?.RowIndex ?? 0; }
            set
            {
                if (value >= 0 && value < grid.Rows.Count)
                    grid.CurrentCell = grid.Rows[value].Cells[ColumnLabel];
            }
        }

        /// <summary>
        /// Both events use the same handler, and the grid is filled at once; Disconnect removes
        /// exactly these two subscriptions.
        /// </summary>
        public void Connect(ResultBase resultBase)
        {
            result = resultBase;
            result.TracePropertiesChanged += Result_TracePropertiesChanged;
            result.GraphChannelsChanged += Result_TracePropertiesChanged;
            Fill();
        }

        public void Disconnect()
        {
            if (result == null)
                return;
            result.TracePropertiesChanged -= Result_TracePropertiesChanged;
            result.GraphChannelsChanged -= Result_TracePropertiesChanged;
            result = null;
            // With channels empty, ResetEnabled is false without evaluating anything on the now
            // null result.
            channels.Clear();
        }

        /// <summary>Every trace gets its default label and style back.</summary>
        public void Reset()
        {
            // Each channel is reset through the result, then the grid is rebuilt from the result's
            // current list.
            foreach (GraphChannel gc in channels)
                result.ResetChannelProperties(gc);
            Fill();
        }

        void Result_TracePropertiesChanged(object sender, EventArgs e)
        {
            // Ignored while this control is itself filling or writing an edit.
            if (!filling)
                Fill();
        }

        void Fill()
        {
            filling = true;
            try
            {
                channels.Clear();
                // The snapshot is replaced before the rows, so the row range checked by the
                // handlers matches the new rows.
                channels.AddRange(result.GraphChannelsForProperties);
                grid.Rows.Clear();
                foreach (GraphChannel gc in channels)
                {
                    // The colour cell gets no text; its back colour, also kept when the cell is
                    // selected, is what shows the colour.
                    int row = grid.Rows.Add(gc.Label, string.Empty, gc.LineStyle.ToString(), gc.LineWidth.ToString());
                    grid.Rows[row].Cells[ColumnColor].Style.BackColor = gc.Color;
                    grid.Rows[row].Cells[ColumnColor].Style.SelectionBackColor = gc.Color;
                }
            }
            finally
            {
                filling = false;
            }
            // Raised outside the guarded block after every rebuild, including the ones from Reset
            // and the colour picker.
            ResetEnabledChanged?.Invoke(this, EventArgs.Empty);
        }

        void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row adds during Fill raise this event too; the filling test drops them, and the
            // range test drops header and out-of-range rows.
            if (filling || e.RowIndex < 0 || e.RowIndex >= channels.Count)
                return;
            GraphChannel gc = channels[e.RowIndex];
            object value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Held while the channel is written, so any TracePropertiesChanged raised while the
            // setter runs is skipped and the rows are not rebuilt under the cell being edited.
            filling = true;
            try
            {
                // The read-only colour column has no case here; colour changes go through the
                // double click.
                switch (e.ColumnIndex)
                {
                    case ColumnLabel:
                        // A null or non-string value is stored as an empty label.
                        gc.Label = value as string ?? string.Empty;
                        break;
                    case ColumnStyle:
                        // The cell holds one of the names listed for the column, so it parses back
                        // to its DashStyle; for example, "Dash" gives DashStyle.Dash.
                        gc.LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), (string)value);
                        break;
                    case ColumnWidth:
                        // Values come from the "1" to "5" items; for example, "3" gives a width of
                        // 3.
                        gc.LineWidth = int.Parse((string)value);
                        break;
                }
            }
            finally
            {
                filling = false;
            }
            ResetEnabledChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A double click on the colour picks another one.</summary>
        void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the colour cell of a channel row opens the picker.
            if (e.ColumnIndex != ColumnColor || e.RowIndex < 0 || e.RowIndex >= channels.Count)
                return;
            GraphChannel gc = channels[e.RowIndex];
            using (var dialog = new ColorDialog { Color = gc.Color, FullOpen = true })
            {
                // Cancelling the dialog leaves the channel and the grid as they were.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                gc.Color = dialog.Color;
            }
            // Rebuilt here, which repaints the colour cell and raises ResetEnabledChanged.
            Fill();
        }
    }
}
