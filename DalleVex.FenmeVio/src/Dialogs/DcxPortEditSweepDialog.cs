/*
 * Edits a table of byte values shown as a grid with one row per step and one column per port, with
 * port enable check boxes above it. Load copies the settings' table into the flat list _list and
 * binds each check box to a port setting. Each cell edit writes one byte of _list. Each insert,
 * delete, clear or port toggle changes _list or the ports, then InitGrid rebuilds the whole grid
 * from _list. OK writes _list back to the settings as an array, and Cancel restores the port
 * enables saved at load. A named Blocker stops CellChanged from treating the grid's own writes as
 * user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class DcxPortEditSweepDialog : Form
    {
        /// <summary>
        /// Fixed grid column indexes. InitGrid and the Load bindings use them directly, so the
        /// sheet must keep exactly these four columns.
        /// </summary>
        private const int ColumnPortA = 0, ColumnPortB = 1, ColumnPortC = 2, ColumnPortD = 3;
        private readonly int _cols;
        /// <summary>
        /// Supplies the table and the port settings. The dialog writes the table only on OK, while
        /// the ports are changed live by the bound check boxes.
        /// </summary>
        private readonly DcxSweepSettings _settings;
        /// <summary>
        /// Flat row-major table: the byte for row r and port column c is at r * _cols + c, so with
        /// four ports row 2, Port B is index 9.
        /// </summary>
        private List<byte> _list;
        /// <summary>
        /// Filled in Load with one entry per element of _settings.Ports, and read back in the same
        /// order by Cancel.
        /// </summary>
        private bool[] _portEnable;

        /// <summary>
        /// InitGrid and CellChanged must use this same key, or grid rebuilds would be parsed as
        /// edits.
        /// </summary>
        private const String BLOCK_STRING = "DcxPortEditSweepBlock";

        /// <summary>
        /// Only builds the designer controls. The public constructor chains here so the sheet
        /// exists before it is configured.
        /// </summary>
        private DcxPortEditSweepDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load indexes Ports[0] to Ports[3], so settings need at least four ports.
        /// </summary>
        public DcxPortEditSweepDialog(DcxSweepSettings settings)
            : this()
        {
            _settings = settings;
            // _cols is taken from the designer's column count, which is 4, one column per port.
            _cols = apSpread1_Sheet1.ColumnCount;

            // Locked cells in disabled port columns show a "no" cursor, and editable cells show a
            // text cursor.
            apSpread1.SetCursor(CursorType.LockedCell, Cursors.No);
            apSpread1.SetCursor(CursorType.Normal, Cursors.IBeam);
            apSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            // One shared text cell type keeps typed input as raw text, which CellChanged then
            // parses.
            TextCellType defTextCellType = new TextCellType();
            for (int i = 0; i < _cols; i++)
            {
                apSpread1_Sheet1.Columns[i].CellType = defTextCellType;
            }
            // Locked columns are drawn dark gray, so disabled ports stand out.
            apSpread1_Sheet1.LockBackColor = System.Drawing.Color.DarkGray;
        }

        /// <summary>
        /// Rebuilds the sheet from _list and refreshes the OK button, the error icon and the row
        /// buttons. It runs at load, after every row action and on every port toggle.
        /// </summary>
        private void InitGrid(SheetView sheet)
        {
            // The blocker makes CellChanged ignore the cells written here. Without it, every
            // programmatic write would be parsed back into _list as a user edit.
            using (new Blocker(BLOCK_STRING))
            {
                sheet.RowCount = NumSteps;
                sheet.ColumnCount = _cols;
                // Values are collected first and written once with SetArray, rather than cell by
                // cell.
                String[,] tempValues = new String[sheet.RowCount, sheet.ColumnCount];

                // Pads a short table with zeros to whole rows (9 bytes become 12), so the
                // per-column reads below stay in range and the padding is saved on OK.
                while (_list.Count < (NumSteps * _cols))
                {
                    _list.Add(0);
                }
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    // Columns are filled by fixed index, so the index math and this block assume
                    // _cols is exactly 4.
                    tempValues[i, ColumnPortA] = _list[i * _cols + 0].ToString("X2");
                    tempValues[i, ColumnPortB] = _list[i * _cols + 1].ToString("X2");
                    tempValues[i, ColumnPortC] = _list[i * _cols + 2].ToString("X2");
                    tempValues[i, ColumnPortD] = _list[i * _cols + 3].ToString("X2");
                    // Odd rows (1, 3, 5 and so on) are shaded, and even rows are white.
                    apSpread1_Sheet1.Rows[i].BackColor = ((i & 1) > 0 ? System.Drawing.Color.LightGoldenrodYellow : System.Drawing.Color.White);
                }

                sheet.SetArray(0, 0, tempValues);
                // Disabled ports stay visible but are locked, so their bytes are kept and saved
                // unchanged.
                apSpread1_Sheet1.Columns[ColumnPortA].Locked = !settingCheckBoxEnablePortA.Checked;
                apSpread1_Sheet1.Columns[ColumnPortB].Locked = !settingCheckBoxEnablePortB.Checked;
                apSpread1_Sheet1.Columns[ColumnPortC].Locked = !settingCheckBoxEnablePortC.Checked;
                apSpread1_Sheet1.Columns[ColumnPortD].Locked = !settingCheckBoxEnablePortD.Checked;

                // OK needs at least one step and one enabled port. An empty table is reported
                // first, and it also turns off the row actions below.
                bool anyPortenabled = settingCheckBoxEnablePortA.Checked | settingCheckBoxEnablePortB.Checked | settingCheckBoxEnablePortC.Checked | settingCheckBoxEnablePortD.Checked;
                // Stays true unless the table is empty. It then controls the row buttons below.
                bool rows = true;
                if (anyPortenabled && NumSteps > 0)
                {
                    errorProvider1.Clear();
                    buttonOK.Enabled = true;
                }
                else
                {
                    errorProvider1.SetIconAlignment(buttonOK, ErrorIconAlignment.MiddleLeft);
                    if (NumSteps == 0)
                    {
                        errorProvider1.SetError(buttonOK, "No entries in table. At least one entry is required.");
                        rows = false;
                    }
                    else
                    {
                        errorProvider1.SetError(buttonOK, "No ports selected. At least one port is required.");
                    }
                    buttonOK.Enabled = false;
                }
                // With no rows, Insert only appends, so its label drops "Above".
                buttonInsert.Text = rows ? "Insert Point Above" : "Insert Point";
                buttonInsertAfter.Enabled = rows;
                buttonDelete.Enabled = rows;
                buttonClearAll.Enabled = rows;
            }
        }

        /// <summary>
        /// Parses the edited text back into the byte at the same flat index. A failed parse, or a
        /// value outside 0 to 255, reports the error and restores the previous value, so _list and
        /// the grid stay in step.
        /// </summary>
        private void apSpread1_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                // The flat index of the edited cell. Row 3, Port C gives 3 * 4 + 2 = 14.
                byte oldValue = _list[e.Row * _cols + e.Column];
                Cell cell = apSpread1_Sheet1.Cells[e.Row, e.Column];
                Unit validUnits = Unit.None;
                try
                {
                    // The checked cast throws OverflowException for results outside 0 to 255, such
                    // as 256 or -1. A fraction such as 1.5 is truncated to 1.
                    byte newValue = checked((byte)UnitServices.GetDouble(null, cell.Text, Unit.None, oldValue, ref validUnits));
                    if (newValue != oldValue)
                    {
                        _list[e.Row * _cols + e.Column] = newValue;
                        // Rewrites the cell so the grid always shows two-digit hex, whatever form
                        // was typed.
                        cell.Text = newValue.ToString("X2");
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                    cell.Text = oldValue.ToString("X2");
                }
                catch (OverflowException)
                {
                    // Reports the rejected text against the 0 to 255 byte range.
                    ErrorService.ReportError(APError.ValueOutOfRange.MakeException(null, cell.Text, 0, 255), false);
                    cell.Text = oldValue.ToString("X2");
                }
            }
        }

        private int NumSteps
        {
            // Rounds up so a partial last row still counts. With four columns, 9 bytes give 3
            // steps.
            get { return (int)Math.Ceiling((double)_list.Count / (double)_cols); }
        }

        /// <summary>
        /// Inserts a zero row above the selected row, then rebuilds the grid and selects the new
        /// row.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            int row, column;
            APSheetView.ProcessSelection(apSpread1_Sheet1, NumSteps, out row, out column);
            // With an empty table there is no row to insert above, so the new zero row is appended
            // instead.
            if (_list.Count > 0)
            {
                // Zeros placed at row * _cols push the selected row down. Row 2 inserts at index
                // 8.
                _list.InsertRange(row * _cols, new byte[_cols]);
            }
            else
            {
                _list.AddRange(new byte[_cols]);
            }
            ShowNewGrid(row);
        }

        /// <summary>
        /// Inserts a zero row below the selected row.
        /// </summary>
        private void buttonInsertAfter_Click(object sender, EventArgs e)
        {
            int oldrow, column;
            APSheetView.ProcessSelection(apSpread1_Sheet1, NumSteps, out oldrow, out column);
            // Selected row 2 gives new row 3 at index 12.
            int row = oldrow + 1;
            // Inserting below the last row gives an index equal to Count, which InsertRange
            // accepts as an append.
            _list.InsertRange(row * _cols, new byte[_cols]);
            ShowNewGrid(row);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int currentRow, currentColumn;
            APSheetView.ProcessSelection(apSpread1_Sheet1, NumSteps, out currentRow, out currentColumn);
            // Removes the selected row's _cols bytes. Deleting the only row empties the table, and
            // InitGrid then disables OK and the row buttons.
            _list.RemoveRange(currentRow * _cols, _cols);
            ShowNewGrid(currentRow);
        }

        /// <summary>
        /// The grid is rebuilt before the active cell is set, so the row count already matches
        /// _list.
        /// </summary>
        private void ShowNewGrid(int row)
        {
            InitGrid(apSpread1_Sheet1);
            apSpread1_Sheet1.SetActiveCell(row, 0);
            apSpread1_Sheet1.Models.Selection.SetSelection(row, 0, 1, 1);
            apSpread1.ShowActiveCell(VerticalPosition.Bottom, HorizontalPosition.Left);
            apSpread1.Focus();
        }

        /// <summary>
        /// Resets the table to a single zero row.
        /// </summary>
        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            // Clear leaves one zero row rather than an empty table, so the dialog stays in a state
            // OK accepts.
            _list.Clear();
            _list.AddRange(new byte[_cols]);
            ShowNewGrid(0);
        }

        /// <summary>
        /// Window placement is restored per form Name, and skipped in the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
            {
                WindowUtilities.RestoreWindowPreferences(this, Name);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!DesignMode)
            {
                // Only the size is saved, to match the preference type passed here.
                WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Size);
            }
            base.OnFormClosed(e);
        }

        private void DcxPortEditSweepDialog_Load(object sender, EventArgs e)
        {
            // Copies the settings' array, so edits stay local until OK writes them back.
            _list = new List<byte>(_settings.PortSweepTable.Value);
            // Sizes the sheet before the check boxes are bound. InitGrid at the end sets the final
            // layout.
            apSpread1_Sheet1.RowCount = NumSteps;

            // Snapshot of the port enables taken at load. Cancel writes these back because the
            // check boxes are bound directly to the port settings.
            _portEnable = new bool[_settings.Ports.Length];
            // Binding a check box to its port setting makes toggles write that setting at once.
            settingCheckBoxEnablePortA.Setting = _settings.Ports[0];
            for (int i = 0; i < _settings.Ports.Length; i++)
            {
                _portEnable[i] = _settings.Ports[i].Value;
            }
            // Any port toggle rebuilds the grid to update column locks and the OK state.
            settingCheckBoxEnablePortA.CheckedChanged += settingCheckBoxEnablePort_CheckedChanged;
            settingCheckBoxEnablePortB.Setting = _settings.Ports[1];
            settingCheckBoxEnablePortB.CheckedChanged += settingCheckBoxEnablePort_CheckedChanged;
            settingCheckBoxEnablePortC.Setting = _settings.Ports[2];
            settingCheckBoxEnablePortC.CheckedChanged += settingCheckBoxEnablePort_CheckedChanged;
            settingCheckBoxEnablePortD.Setting = _settings.Ports[3];
            settingCheckBoxEnablePortD.CheckedChanged += settingCheckBoxEnablePort_CheckedChanged;
            // Runs after all bindings, so the column locks reflect the bound port states.
            InitGrid(apSpread1_Sheet1);
        }

        private void DcxPortEditSweepDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Handlers attached in Load are detached here, so a port setting change after closing
            // does not rebuild this grid.
            settingCheckBoxEnablePortA.CheckedChanged -= settingCheckBoxEnablePort_CheckedChanged;
            settingCheckBoxEnablePortB.CheckedChanged -= settingCheckBoxEnablePort_CheckedChanged;
            settingCheckBoxEnablePortC.CheckedChanged -= settingCheckBoxEnablePort_CheckedChanged;
            settingCheckBoxEnablePortD.CheckedChanged -= settingCheckBoxEnablePort_CheckedChanged;
        }

        /// <summary>
        /// Shared by all four port check boxes.
        /// </summary>
        private void settingCheckBoxEnablePort_CheckedChanged(object sender, EventArgs e)
        {
            InitGrid(apSpread1_Sheet1);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK commits only the table. Port enables were already written through the bound check
            // boxes.
            _settings.PortSweepTable.Value = _list.ToArray();
        }

        /// <summary>
        /// Shows help for this form through the help context provider.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Puts each port enable back to its value at load, undoing toggles made in the dialog. The
        /// table needs no undo, because only OK writes it.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _settings.Ports.Length; i++)
            {
                _settings.Ports[i].Value = _portEnable[i];
            }
        }

        /// <summary>
        /// Holds the error and help providers, and is disposed with the form.
        /// </summary>
        private IContainer components = null;
        private Button buttonOK;
        private Button buttonHelp;
        private SettingCheckBox settingCheckBoxEnablePortA;
        private SettingCheckBox settingCheckBoxEnablePortB;
        private SettingCheckBox settingCheckBoxEnablePortC;
        private SettingCheckBox settingCheckBoxEnablePortD;
        private APSpread apSpread1;
        private SheetView apSpread1_Sheet1;
        private Button buttonInsert;
        private Button buttonDelete;
        private Button buttonClearAll;
        private Button buttonInsertAfter;
        private ErrorProvider errorProvider1;
        private Button buttonCancel;
        private HelpContextProvider helpContextProvider1;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private Label label1;

        /// <summary>
        /// Disposes the component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the Click, CellChanged, Load and FormClosing handlers.
        /// The sheet starts with 4 columns and 16 rows, and InitGrid replaces the row count from
        /// _list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DefaultFocusIndicatorRenderer focusIndicatorRenderer1 = new DefaultFocusIndicatorRenderer();
            DefaultScrollBarRenderer scrollBarRenderer1 = new DefaultScrollBarRenderer();
            DefaultScrollBarRenderer scrollBarRenderer2 = new DefaultScrollBarRenderer();
            TextCellType textCellType1 = new TextCellType();
            TextCellType textCellType2 = new TextCellType();
            TextCellType textCellType3 = new TextCellType();
            TextCellType textCellType4 = new TextCellType();
            buttonOK = new Button();
            buttonHelp = new Button();
            buttonInsert = new Button();
            buttonDelete = new Button();
            buttonClearAll = new Button();
            buttonInsertAfter = new Button();
            errorProvider1 = new ErrorProvider(components);
            settingCheckBoxEnablePortD = new SettingCheckBox();
            settingCheckBoxEnablePortC = new SettingCheckBox();
            settingCheckBoxEnablePortB = new SettingCheckBox();
            settingCheckBoxEnablePortA = new SettingCheckBox();
            buttonCancel = new Button();
            helpContextProvider1 = new HelpContextProvider(components);
            apSpread1 = new APSpread();
            apSpread1_Sheet1 = new SheetView();
            apTableLayoutPanel1 = new ApTableLayoutPanel();
            label1 = new Label();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)apSpread1).BeginInit();
            ((ISupportInitialize)apSpread1_Sheet1).BeginInit();
            apTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.FlatStyle = FlatStyle.System;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.Location = new System.Drawing.Point(225, 408);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(87, 27);
            buttonOK.TabIndex = 6;
            buttonOK.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonHelp
            // 
            buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
            buttonHelp.FlatStyle = FlatStyle.System;
            buttonHelp.ImeMode = ImeMode.NoControl;
            buttonHelp.Location = new System.Drawing.Point(414, 408);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new System.Drawing.Size(87, 27);
            buttonHelp.TabIndex = 8;
            buttonHelp.Text = "Help";
            buttonHelp.Click += buttonHelp_Click;
            // 
            // buttonInsert
            // 
            helpContextProvider1.SetContextId(buttonInsert, HelpContextId.None);
            buttonInsert.Location = new System.Drawing.Point(367, 43);
            buttonInsert.Name = "buttonInsert";
            buttonInsert.Size = new System.Drawing.Size(134, 27);
            buttonInsert.TabIndex = 2;
            buttonInsert.Text = "Insert Point Above";
            buttonInsert.UseVisualStyleBackColor = true;
            buttonInsert.Click += buttonInsert_Click;
            // 
            // buttonDelete
            // 
            helpContextProvider1.SetContextId(buttonDelete, HelpContextId.None);
            buttonDelete.Location = new System.Drawing.Point(367, 110);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(134, 27);
            buttonDelete.TabIndex = 4;
            buttonDelete.Text = "Delete Point";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += buttonDelete_Click;
            // 
            // buttonClearAll
            // 
            helpContextProvider1.SetContextId(buttonClearAll, HelpContextId.None);
            buttonClearAll.Location = new System.Drawing.Point(367, 144);
            buttonClearAll.Name = "buttonClearAll";
            buttonClearAll.Size = new System.Drawing.Size(134, 27);
            buttonClearAll.TabIndex = 5;
            buttonClearAll.Text = "Clear";
            buttonClearAll.UseVisualStyleBackColor = true;
            buttonClearAll.Click += buttonClearAll_Click;
            // 
            // buttonInsertAfter
            // 
            helpContextProvider1.SetContextId(buttonInsertAfter, HelpContextId.None);
            buttonInsertAfter.Location = new System.Drawing.Point(367, 77);
            buttonInsertAfter.Name = "buttonInsertAfter";
            buttonInsertAfter.Size = new System.Drawing.Size(134, 27);
            buttonInsertAfter.TabIndex = 3;
            buttonInsertAfter.Text = "Insert Point Below";
            buttonInsertAfter.UseVisualStyleBackColor = true;
            buttonInsertAfter.Click += buttonInsertAfter_Click;
            // 
            // errorProvider1
            // 
            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider1.ContainerControl = this;
            // 
            // settingCheckBoxEnablePortD
            // 
            settingCheckBoxEnablePortD.AutoSize = true;
            helpContextProvider1.SetContextId(settingCheckBoxEnablePortD, HelpContextId.None);
            settingCheckBoxEnablePortD.Location = new System.Drawing.Point(210, 3);
            settingCheckBoxEnablePortD.Name = "settingCheckBoxEnablePortD";
            settingCheckBoxEnablePortD.Setting = null;
            settingCheckBoxEnablePortD.Size = new System.Drawing.Size(34, 19);
            settingCheckBoxEnablePortD.TabIndex = 4;
            settingCheckBoxEnablePortD.Text = "D";
            settingCheckBoxEnablePortD.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxEnablePortC
            // 
            settingCheckBoxEnablePortC.AutoSize = true;
            helpContextProvider1.SetContextId(settingCheckBoxEnablePortC, HelpContextId.None);
            settingCheckBoxEnablePortC.Location = new System.Drawing.Point(170, 3);
            settingCheckBoxEnablePortC.Name = "settingCheckBoxEnablePortC";
            settingCheckBoxEnablePortC.Setting = null;
            settingCheckBoxEnablePortC.Size = new System.Drawing.Size(34, 19);
            settingCheckBoxEnablePortC.TabIndex = 3;
            settingCheckBoxEnablePortC.Text = "C";
            settingCheckBoxEnablePortC.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxEnablePortB
            // 
            settingCheckBoxEnablePortB.AutoSize = true;
            helpContextProvider1.SetContextId(settingCheckBoxEnablePortB, HelpContextId.None);
            settingCheckBoxEnablePortB.Location = new System.Drawing.Point(131, 3);
            settingCheckBoxEnablePortB.Name = "settingCheckBoxEnablePortB";
            settingCheckBoxEnablePortB.Setting = null;
            settingCheckBoxEnablePortB.Size = new System.Drawing.Size(33, 19);
            settingCheckBoxEnablePortB.TabIndex = 2;
            settingCheckBoxEnablePortB.Text = "B";
            settingCheckBoxEnablePortB.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxEnablePortA
            // 
            settingCheckBoxEnablePortA.AutoSize = true;
            helpContextProvider1.SetContextId(settingCheckBoxEnablePortA, HelpContextId.None);
            settingCheckBoxEnablePortA.Location = new System.Drawing.Point(91, 3);
            settingCheckBoxEnablePortA.Name = "settingCheckBoxEnablePortA";
            settingCheckBoxEnablePortA.Setting = null;
            settingCheckBoxEnablePortA.Size = new System.Drawing.Size(34, 19);
            settingCheckBoxEnablePortA.TabIndex = 1;
            settingCheckBoxEnablePortA.Text = "A";
            settingCheckBoxEnablePortA.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            helpContextProvider1.SetContextId(buttonCancel, HelpContextId.None);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FlatStyle = FlatStyle.System;
            buttonCancel.ImeMode = ImeMode.NoControl;
            buttonCancel.Location = new System.Drawing.Point(320, 408);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(87, 27);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "Cancel";
            buttonCancel.Click += buttonCancel_Click;
            // 
            // apSpread1
            // 
            apSpread1.AccessibleDescription = "";
            apSpread1.AllowUserZoom = false;
            apSpread1.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            helpContextProvider1.SetContextId(apSpread1, HelpContextId.None);
            apSpread1.FocusRenderer = focusIndicatorRenderer1;
            apSpread1.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            apSpread1.HorizontalScrollBar.Name = "";
            apSpread1.HorizontalScrollBar.Renderer = scrollBarRenderer1;
            apSpread1.HorizontalScrollBar.TabIndex = 0;
            apSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            apSpread1.Location = new System.Drawing.Point(12, 43);
            apSpread1.Name = "apSpread1";
            apSpread1.RetainSelectionBlock = false;
            apSpread1.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            apSpread1.Sheets.AddRange(new SheetView[] { apSpread1_Sheet1 });
            apSpread1.Size = new System.Drawing.Size(349, 359);
            apSpread1.Skin = DefaultSpreadSkins.Classic;
            apSpread1.TabIndex = 1;
            apSpread1.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            apSpread1.VerticalScrollBar.Name = "";
            apSpread1.VerticalScrollBar.Renderer = scrollBarRenderer2;
            apSpread1.VerticalScrollBar.TabIndex = 1;
            apSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            apSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // apSpread1_Sheet1
            // 
            apSpread1_Sheet1.Reset();
            apSpread1_Sheet1.SheetName = "Sheet1";
            apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            apSpread1_Sheet1.ColumnCount = 4;
            apSpread1_Sheet1.RowCount = 16;
            apSpread1_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Port A";
            apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Port B";
            apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Port C";
            apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Port D";
            apSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            apSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            apSpread1_Sheet1.Columns.Get(1).CellType = textCellType2;
            apSpread1_Sheet1.Columns.Get(1).Label = "Port B";
            apSpread1_Sheet1.Columns.Get(2).CellType = textCellType3;
            apSpread1_Sheet1.Columns.Get(2).Label = "Port C";
            apSpread1_Sheet1.Columns.Get(3).CellType = textCellType4;
            apSpread1_Sheet1.Columns.Get(3).Label = "Port D";
            apSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            apSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            apSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            apSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            apSpread1_Sheet1.CellChanged += apSpread1_Sheet1_CellChanged;
            apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // apTableLayoutPanel1
            // 
            apTableLayoutPanel1.AutoSize = true;
            apTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            apTableLayoutPanel1.ColumnCount = 6;
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            apTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
            apTableLayoutPanel1.Controls.Add(label1, 0, 0);
            apTableLayoutPanel1.Controls.Add(settingCheckBoxEnablePortA, 1, 0);
            apTableLayoutPanel1.Controls.Add(settingCheckBoxEnablePortB, 2, 0);
            apTableLayoutPanel1.Controls.Add(settingCheckBoxEnablePortC, 3, 0);
            apTableLayoutPanel1.Controls.Add(settingCheckBoxEnablePortD, 4, 0);
            apTableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            apTableLayoutPanel1.RowCount = 2;
            apTableLayoutPanel1.RowStyles.Add(new RowStyle());
            apTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            apTableLayoutPanel1.Size = new System.Drawing.Size(247, 25);
            apTableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            helpContextProvider1.SetContextId(label1, HelpContextId.None);
            label1.Dock = DockStyle.Fill;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 25);
            label1.TabIndex = 0;
            label1.Text = "Enabled Ports:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DcxPortEditSweepDialog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(509, 447);
            helpContextProvider1.SetContextId(this, HelpContextId.None);
            Controls.Add(apTableLayoutPanel1);
            Controls.Add(buttonCancel);
            Controls.Add(buttonInsertAfter);
            Controls.Add(buttonClearAll);
            Controls.Add(buttonDelete);
            Controls.Add(buttonInsert);
            Controls.Add(apSpread1);
            Controls.Add(buttonOK);
            Controls.Add(buttonHelp);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DcxPortEditSweepDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Sweep Points";
            FormClosing += DcxPortEditSweepDialog_FormClosing;
            Load += DcxPortEditSweepDialog_Load;
            ((ISupportInitialize)errorProvider1).EndInit();
            ((ISupportInitialize)apSpread1).EndInit();
            ((ISupportInitialize)apSpread1_Sheet1).EndInit();
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
