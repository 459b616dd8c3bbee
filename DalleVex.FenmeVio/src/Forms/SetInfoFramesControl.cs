/*
 * Edits an HDMI audio info-frame through two linked grids: a field grid with one combo-box row per
 * AudioInfoFrameBits value, and a one-row hex grid whose column index is the byte index. Connect
 * attaches an HdmiAudioInfoFrameSettings object and has to run before any grid event, since
 * LoadInfoFrameGrids and the change handlers read infoFrameSettings without a null check. Edits in
 * either grid are written back as a new byte array or a new speaker allocation.
 * InfoFrameBytesChanged, SpeakerAllocationChanged and the auto setting's ValueChanged each rebuild
 * both grids. Grid writes the control makes itself run under a Blocker keyed by BLOCK_STRING, so
 * the CellChanged handlers ignore them.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.DigitalMetaData;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class SetInfoFramesControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Assigned by Connect and cleared by Dispose; every byte and speaker allocation the grids
        /// show is read from here, and every edit is written back here.
        /// </summary>
        private HdmiAudioInfoFrameSettings infoFrameSettings;
        private ISetting autoSetting;
        /// <summary>
        /// Static and filled once by the static constructor, so all instances share these cell type
        /// objects. Item i of each list is the localized text of the i-th value Enum.GetValues
        /// returns for that field's value enum.
        /// </summary>
        private static readonly Dictionary<AudioInfoFrameBits, ComboBoxCellType> cellTypes = new Dictionary<AudioInfoFrameBits, ComboBoxCellType>();
        /// <summary>
        /// Shared single-item cell type for locked Auto-mode rows; its only item is
        /// Resources.AutoRange, the same text AddAutoRow writes into the cell.
        /// </summary>
        private static readonly ComboBoxCellType autoCellType = new ApComboBoxCellType()
        {
            Items = new string[] { Resources.AutoRange }
        };
        /// <summary>
        /// Key given to Blocker. The CellChanged handlers check Blocker.IsBlocked with this key and
        /// do nothing while it reports true, so values the control loads into its own grids are not
        /// fed back into the settings.
        /// </summary>
        private const string BLOCK_STRING = "LoadInfoFramesGrid";
        
        /// <summary>
        /// Column 0 holds the field name and is locked in the designer; speaker allocation warnings
        /// are attached here. Column 1 holds the combo, and its Tag carries the AudioInfoFrameBits
        /// field that the handlers cast back.
        /// </summary>
        private const int COLUMN_SETTING = 0;
        private const int COLUMN_VALUE = 1;

        public SetInfoFramesControl()
        {
            InitializeComponent();
            // The designer gives the hex sheet a lettered row header. Hiding it here also keeps
            // its width out of MinWidth, which counts the row header only when it is visible.
            this.apSpreadHex_Sheet1.RowHeaderVisible = false;
            this.apSpreadHex.EditModeReplace = true;
            SetInfoFramesControl.SetGridPolicies(this.apSpreadHex);
            SetInfoFramesControl.SetGridPolicies(this.apSpreadInfoFrames);
        }

        /// <summary>
        /// Shows the No cursor over column borders and an I-beam elsewhere, and limits the first
        /// sheet to single selection.
        /// </summary>
        private static void SetGridPolicies(FpSpread spread)
        {
            spread.SetCursor(CursorType.ColumnResize, System.Windows.Forms.Cursors.No);
            spread.SetCursor(CursorType.Normal, System.Windows.Forms.Cursors.IBeam);
            spread.Sheets[0].SelectionPolicy = SelectionPolicy.Single;
        }

        /// <summary>
        /// Both settings events go to one handler because either one needs a full reload. Each call
        /// adds subscriptions and Dispose removes one of each, so a single call per instance keeps
        /// them balanced.
        /// </summary>
        public void Connect(HdmiOutputMetadata meta)
        {
            this.infoFrameSettings = meta.InternalAudioInfoFrames;
            this.infoFrameSettings.InfoFrameBytesChanged += new System.EventHandler(this.infoFrameSettings_InfoFrameBytesChanged);
            this.infoFrameSettings.SpeakerAllocationChanged += new System.EventHandler(this.infoFrameSettings_InfoFrameBytesChanged);
            this.autoSetting = this.infoFrameSettings.AutoSetting;
            this.settingCheckBoxAuto.Setting = autoSetting;
            this.autoSetting.ValueChanged += new System.EventHandler(this.autoSetting_ValueChanged);
            // The hex grid is editable only when the frame is active and not in Auto mode;
            // autoSetting_ValueChanged reapplies the same rule.
            apSpreadHex.Enabled = !this.infoFrameSettings.Auto && this.infoFrameSettings.Active;
            this.LoadInfoFrameGrids();
        }

        /// <summary>
        /// Measurements need window handles, so sizing runs on load. For example, text 16 px high
        /// gives both labels a height of (int)(16 * 1.25) = 20; both use the audio label's
        /// measurement. panelHex is then fitted to its contents.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ComputeColumnWidths();
            ResizeHexGrids();
            using (var graphics = System.Drawing.Graphics.FromHwnd(this.labelAudioInfoFrame.Handle))
            {
                var size = graphics.MeasureString(this.labelAudioInfoFrame.Text, this.labelAudioInfoFrame.Font);
                this.labelAudioInfoFrame.Height = (int)(size.Height * 1.25);
                this.labelHex.Height = (int)(size.Height * 1.25);
            }

            DalleVex.Common.Controls.Utility.SizeControlToContents(panelHex);
        }

        /// <summary>
        /// Each hex column is sized to fit two hex digits plus 15%: if "XX" measures 20 px, each
        /// column becomes 23 px wide.
        /// </summary>
        private void ResizeHexGrids()
        {
            using (var g = System.Drawing.Graphics.FromHwnd(this.Handle))
            {
                var size = g.MeasureString("XX", this.apSpreadHex.Font);
                size.Width *= 1.15f;
                FarpointCells.SetGridColumnWidth(this.apSpreadHex_Sheet1, size.Width, true, false);
                this.apSpreadHex_Sheet1.RowHeader.Columns[0].Width = this.apSpreadHex_Sheet1.RowHeader.Columns[0].GetPreferredWidth();
            }
            FloatingMeterHelper.SetNewGridFont(this.apSpreadHex.Font, this.apSpreadHex.Font, this.apSpreadHex);
        }

        /// <summary>
        /// selectedRow is a field-grid row index and is cast straight to AudioInfoFrameBits.
        /// LoadInfoFrameGrids adds one row per field in Enum.GetValues order. That field's byte
        /// index picks the single hex cell to highlight. A row of -1 or past the end clears hex
        /// highlighting with a zero-size range. Nothing happens while the hex grid is disabled.
        /// </summary>
        private void HighlightHexValues(int selectedRow)
        {
            
            if (this.apSpreadHex.Enabled) { using (new Blocker(BLOCK_STRING))
            {
                if (selectedRow != -1 && selectedRow < this.apSpreadInfoFrames_Sheet1.RowCount)
                {
                    FarpointCells.HighlightCells(this.apSpreadHex_Sheet1,
                        0,
                        AudioInfoFrameValues.GetByteIndex((AudioInfoFrameBits)selectedRow),
                        1, 1,
                        this.apSpreadHex.Font);
                    FarpointCells.HighlightRows(this.apSpreadInfoFrames_Sheet1, new[] { selectedRow }, this.apSpreadInfoFrames.Font);
                }
                else
                    FarpointCells.HighlightCells(this.apSpreadHex_Sheet1,
                        0, 0, 0, 0, this.apSpreadHex.Font);
            } }
        }

        /// <summary>
        /// Builds one non-editable combo cell type per field, listing the localized names of that
        /// field's value enum in Enum.GetValues order. GetSelectedIndex later turns a cell's text
        /// back into a value by its position in this list.
        /// </summary>
        static SetInfoFramesControl()
        {
            // Build combobox types
            foreach (AudioInfoFrameBits field in Enum.GetValues(typeof(AudioInfoFrameBits)))
            {
                var comboBoxType = new ApComboBoxCellType();
                var enumType = AudioInfoFrameValues.GetFieldValueEnumType(field);
                comboBoxType.Editable = false;
                var values = new List<string>();
                foreach (Enum value in Enum.GetValues(enumType))
                {
                    values.Add(ResourceService.GetString(value));
                }
                comboBoxType.Items = values.ToArray();
                cellTypes[field] = comboBoxType;
            }
            
        }

        /// <summary>
        /// Measures every field label and every value string of every field, keeps the widest of
        /// each kind, and adds 10%. For example, a widest label of 100 px and a widest value of 150
        /// px give columns of 110 and 165. MinWidth also calls this.
        /// </summary>
        private void ComputeColumnWidths()
        {
            using (var graphics = this.apSpreadInfoFrames.CreateGraphics())
            {
                var font = this.apSpreadInfoFrames.Font;
                var maxLabelWidth = 0f;
                var maxValueWidth = 0f;
                foreach (AudioInfoFrameBits bitField in Enum.GetValues(typeof(AudioInfoFrameBits)))
                {
                    var prevMaxLabelWidth = maxLabelWidth;
                    var fieldStringSize = graphics.MeasureString(ResourceService.GetString(bitField), font);
                    maxLabelWidth = Math.Max(prevMaxLabelWidth, fieldStringSize.Width);
                    foreach (Enum valueField in Enum.GetValues(AudioInfoFrameValues.GetFieldValueEnumType(bitField)))
                    {
                        var prevMaxValueWidth = maxValueWidth;
                        fieldStringSize = graphics.MeasureString(ResourceService.GetString(valueField), font);
                        maxValueWidth = Math.Max(prevMaxValueWidth, fieldStringSize.Width);
                    }
                }
                this.apSpreadInfoFrames_Sheet1.Columns[0].Width = maxLabelWidth * 1.1f;
                this.apSpreadInfoFrames_Sheet1.Columns[1].Width = maxValueWidth * 1.1f;
            }
        }

        /// <summary>
        /// The reload runs first, so the highlighting inside it checks apSpreadHex.Enabled before
        /// the new value is set on the next line.
        /// </summary>
        private void autoSetting_ValueChanged(object sender, System.EventArgs e)
        {
            this.LoadInfoFrameGrids();
            this.apSpreadHex.Enabled = !this.infoFrameSettings.Auto && this.infoFrameSettings.Active;
        }

        private void infoFrameSettings_InfoFrameBytesChanged(object sender, System.EventArgs e)
        {
            this.LoadInfoFrameGrids();
        }

        /// <summary>
        /// Rebuilds both grids from infoFrameSettings inside the block. The active cell is
        /// remembered and restored afterwards, because clearing the rows drops it.
        /// </summary>
        private void LoadInfoFrameGrids()
        {
            using (new Blocker(BLOCK_STRING))
            {
                var activeCell = this.apSpreadInfoFrames_Sheet1.ActiveCell;
                int activeRow = -1;
                int activeCol = -1;
                if (activeCell != null)
                {
                    activeRow = activeCell.Row.Index;
                    activeCol = activeCell.Column.Index;
                }

                this.apSpreadInfoFrames_Sheet1.Rows.Clear();
                // In Auto mode the hex grid is loaded with null instead of the stored bytes.
                // setBytes always decodes the stored bytes, but only manual mode uses it.
                byte[] bytes = this.infoFrameSettings.Auto ? null : this.infoFrameSettings.InfoFrameBytes;
                var setBytes = new AudioInfoFrameValues(this.infoFrameSettings.InfoFrameBytes);
                // One row is appended per field in enum order, so a row index matches a field's
                // position; HighlightHexValues casts on that basis.
                foreach (AudioInfoFrameBits field in Enum.GetValues(typeof(AudioInfoFrameBits)))
                {
                    if (this.infoFrameSettings.Auto)
                    {
                        // In Auto mode the speaker allocation row stays editable, channel count is
                        // shown but locked, and every other field gets a locked Auto row.
                        if (field == AudioInfoFrameBits.SpeakerAllocation)
                        {
                            this.AddRow(field, ResourceService.GetString(this.infoFrameSettings.SpeakerAllocation), true);
                        }
                        else if (field == AudioInfoFrameBits.ChannelCount)
                        {
                            this.AddRow(field, ResourceService.GetString(this.infoFrameSettings.ChannelCount), false);
                        }
                        else
                            this.AddAutoRow(field);
                    }
                    // If no auto add and fill combo boxes with appropriate settings
                    else
                    {
                        var decodedValue = setBytes.GetDecodedValue(field);
                        this.AddRow(field, decodedValue, true);
                        // In the case of speaker allocation determine if the combination is 
                        // valid and display it in the label if it is not.
                        if (field == AudioInfoFrameBits.ChannelCount ||
                            field == AudioInfoFrameBits.SpeakerAllocation)
                        {
                            if (!String.IsNullOrEmpty(this.infoFrameSettings.SpeakerAllocationWarning))
                            {
                                // RowCount - 1 is the row AddRow has just appended; with three
                                // rows present, that is row 2. The warning goes on that row's
                                // label cell.
                                var cell = this.apSpreadInfoFrames_Sheet1.Cells[this.apSpreadInfoFrames_Sheet1.RowCount - 1, COLUMN_SETTING];
                                FarpointCells.SetErrorCell(cell, this.infoFrameSettings.SpeakerAllocationWarning);
                            }
                        }
                    }
                }

                FarpointCells.LoadHexGridRow(this.apSpreadHex_Sheet1, 0, 10, bytes, true);
                // If no cell was active before the reload, start from (0, 0).
                if (activeRow == -1 && activeCol == -1)
                {
                    activeRow = activeCol = 0;
                }

                // If the active cell is locked then find the first unlocked cell and activate it
                if (this.apSpreadInfoFrames_Sheet1.Cells[activeRow, activeCol].Locked)
                {
                    // If the saved cell is locked, for example after switching to Auto, scan down
                    // the same column for the first unlocked row. If none is found, no cell is
                    // activated and activeRow keeps its old value for highlighting.
                    for (int i = 0; i < this.apSpreadInfoFrames_Sheet1.RowCount; i++)
                    {
                        if (!this.apSpreadInfoFrames_Sheet1.Cells[i, activeCol].Locked)
                        {
                            this.apSpreadInfoFrames_Sheet1.SetActiveCell(i, activeCol);
                            activeRow = i;
                            break;
                        }
                    }
                }
                else
                    this.apSpreadInfoFrames_Sheet1.SetActiveCell(activeRow, activeCol);

                // Highlighting is skipped when the field grid has one row or none.
                if (this.apSpreadInfoFrames_Sheet1.RowCount > 1)
                    this.HighlightHexValues(activeRow);
            }
        }

        /// <summary>
        /// Appends one field row: the label in column 0, and the field's shared combo type, the
        /// decoded text and the field as Tag in column 1. A non-editable row is greyed out and
        /// locked in both cells.
        /// </summary>
        private void AddRow(AudioInfoFrameBits field, string decodedValue, bool isEditable)
        {
            int row = this.apSpreadInfoFrames_Sheet1.RowCount;
            this.apSpreadInfoFrames_Sheet1.RowCount++;
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_SETTING].Value = ResourceService.GetString(field);
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE].CellType = cellTypes[field];
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE].Text = decodedValue;
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE].Tag = field;
            if (!isEditable)
            {
                LockCell(this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_SETTING]);
                LockCell(this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE]);
            }
        }

        /// <summary>
        /// Auto-mode row: both cells are locked, and the value shows Resources.AutoRange. Tag still
        /// holds the field, so UpdateFieldHighlight and ComboDropDown can cast it.
        /// </summary>
        private void AddAutoRow(Enum field)
        {
            int row = this.apSpreadInfoFrames_Sheet1.RowCount;
            this.apSpreadInfoFrames_Sheet1.RowCount++;
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_SETTING].Text = ResourceService.GetString(field);
            LockCell(this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_SETTING]);
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE].CellType = autoCellType;
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE].Text = Resources.AutoRange;
            this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE].Tag = field;
            LockCell(this.apSpreadInfoFrames_Sheet1.Cells[row, COLUMN_VALUE]);
        }

        /// <summary>
        /// The grey text shows the same state that Locked enforces.
        /// </summary>
        private static void LockCell(Cell cell)
        {
            cell.ForeColor = System.Drawing.SystemColors.GrayText;
            cell.Locked = true;
        }

        /// <summary>
        /// Returns the position of cellText in the field's combo items. Callers use that position
        /// as the value, casting it to HdmiSpeakerAllocation or passing it to SetValue. The match
        /// is exact; text that is not in the list throws InternalError.
        /// </summary>
        private static int GetSelectedIndex(AudioInfoFrameBits field, string cellText)
        {
            ComboBoxCellType comboBoxType = cellTypes[field];

            for (int i = 0; i < comboBoxType.Items.Length; i++)
                if (cellText == comboBoxType.Items[i])
                    return i;
            throw new InternalError("Value not found in list");
        }

        /// <summary>
        /// In Auto mode only the speaker allocation row is editable, so a change there sets
        /// SpeakerAllocation. In manual mode the stored bytes are decoded, and a changed field is
        /// encoded and the whole array written back. Comparing first means a value that already
        /// matches writes nothing.
        /// </summary>
        private void apSpreadInfoFrames_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                var cell = this.apSpreadInfoFrames_Sheet1.Cells[e.Row, e.Column];
                if (this.infoFrameSettings.Auto)
                {
                    if (cell.Text != ResourceService.GetString(this.infoFrameSettings.SpeakerAllocation))
                        this.infoFrameSettings.SpeakerAllocation = ((HdmiSpeakerAllocation)GetSelectedIndex(AudioInfoFrameBits.SpeakerAllocation, cell.Text));
                } else
                {
                    AudioInfoFrameValues bytes = new AudioInfoFrameValues(this.infoFrameSettings.InfoFrameBytes);
                    var field = (AudioInfoFrameBits)cell.Tag;
                    if (cell.Text != bytes.GetDecodedValue(field))
                    {
                        bytes.SetValue(field, GetSelectedIndex(field, cell.Text));
                        this.infoFrameSettings.InfoFrameBytes = bytes.GetBytes();
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only one or two hex digits, such as "7" or "1F". Anything else, such as "" or
        /// "1G", reports ValueInvalid and reloads both grids from the settings.
        /// </summary>
        private void apSpreadHex_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                var cell = this.apSpreadHex_Sheet1.Cells[e.Row, e.Column];
                // Validate byte entered
                var regex = new Regex("^([0-9a-fA-F]){1,2}$");
                if (regex.Matches(cell.Text).Count == 0)
                {
                    ErrorService.ReportError(APError.ValueInvalid, false);
                    this.LoadInfoFrameGrids();
                    return;
                }

                // "1F" parses to 31, which is stored at index e.Column. The stored array is cloned
                // and replaced as a whole through the InfoFrameBytes setter instead of being
                // changed in place.
                var bVal = System.Int32.Parse(cell.Text, System.Globalization.NumberStyles.HexNumber);
                var bytes = (byte[])this.infoFrameSettings.InfoFrameBytes.Clone();
                bytes[e.Column] = (byte)bVal;
                this.infoFrameSettings.InfoFrameBytes = bytes;
            }
        }

        /// <summary>
        /// Commits a combo choice from SelectedIndex when the list closes, following the same Auto
        /// and manual split as CellChanged, and clears the cell's font override. Both paths compare
        /// before writing, so whichever runs second finds the value already stored and writes
        /// nothing.
        /// </summary>
        private void apSpreadInfoFrames_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            var combo = e.EditingControl as FarPoint.Win.FpCombo;
            if (combo != null)
            {
                var cell = this.apSpreadInfoFrames_Sheet1.Cells[e.Row, e.Column];
                cell.Font = null;
                if (this.infoFrameSettings.Auto)
                {
                    if (cell.Text != ResourceService.GetString(this.infoFrameSettings.SpeakerAllocation))
                        this.infoFrameSettings.SpeakerAllocation = ((HdmiSpeakerAllocation)combo.SelectedIndex);
                } else
                {
                    AudioInfoFrameValues bytes = new AudioInfoFrameValues(this.infoFrameSettings.InfoFrameBytes);
                    var field = (AudioInfoFrameBits)cell.Tag;
                    if (cell.Text != bytes.GetDecodedValue(field))
                    {
                        bytes.SetValue(field, combo.SelectedIndex);
                        this.infoFrameSettings.InfoFrameBytes = bytes.GetBytes();
                    }
                }
            }
        }

        /// <summary>
        /// For the speaker allocation row only, the list uses a monospace font. Its width is the
        /// measured width of the CrLsFlColFhFc text plus two vertical scroll bar widths.
        /// </summary>
        private void apSpreadInfoFrames_ComboDropDown(object sender, EditorNotifyEventArgs e)
        {
            var combo = e.EditingControl as FarPoint.Win.FpCombo;

            if (combo != null)
            {
                var cell = this.apSpreadInfoFrames_Sheet1.Cells[e.Row, e.Column];
                if ((AudioInfoFrameBits)cell.Tag == AudioInfoFrameBits.SpeakerAllocation)
                {
                    // Set the font to a monospace so strings will line up
                    combo.Font = new System.Drawing.Font(FontFamily.GenericMonospace, this.Font.Size);

                    // Set the width based on the longest string
                    using (var g = combo.CreateGraphics())
                    {
                        var size = g.MeasureString(ResourceService.GetString(HdmiSpeakerAllocation.CrLsFlColFhFc), combo.Font);
                        combo.ListWidth = (int)(size.Width + SystemInformation.VerticalScrollBarWidth * 2);
                    }
                }
            }
        }

        private void apSpreadInfoFrames_EnterCell(object sender, EnterCellEventArgs e)
        {
            this.HighlightHexValues(e.Row);
        }

        /// <summary>
        /// Maps a hex column back to fields: it collects every field row whose byte index equals
        /// the column, since several fields can share one byte. Those rows and the hex cell are
        /// then highlighted. A locked hex cell highlights nothing, and the block keeps any grid
        /// changes from reaching the settings.
        /// </summary>
        private void UpdateFieldHighlight(int row, int col)
        {
            using (new Blocker(BLOCK_STRING))
            {
                var cell = this.apSpreadHex_Sheet1.Cells[row, col];
                if (!cell.Locked)
                {
                    var rows = new List<int>();
                    for (int r = 0; r < this.apSpreadInfoFrames_Sheet1.RowCount; r++)
                    {
                        var tag = this.apSpreadInfoFrames_Sheet1.Cells[r, COLUMN_VALUE].Tag;
                        var field = (AudioInfoFrameBits)tag;
                        var byteIndex = AudioInfoFrameValues.GetByteIndex(field);
                        if (byteIndex == col)
                            rows.Add(r);
                    }

                    FarpointCells.HighlightRows(this.apSpreadInfoFrames_Sheet1, rows.ToArray(), this.apSpreadInfoFrames.Font);
                    FarpointCells.HighlightCells(this.apSpreadHex_Sheet1, row, col, 1, 1, this.apSpreadHex.Font);
                }
            }
        }

        private void apSpreadHex_EnterCell(object sender, EnterCellEventArgs e)
        {
            this.UpdateFieldHighlight(e.Row, e.Column);
        }

        private void apSpreadHex_CellClick(object sender, CellClickEventArgs e)
        {
            this.UpdateFieldHighlight(e.Row, e.Column);
        }

        /// <summary>
        /// Takes the larger of the hex columns (plus the row header if visible) and the two field
        /// columns plus two 3D borders, then adds two more borders and 8 px. Example with 2 px
        /// borders: ten 24 px columns give 240, and 110 + 165 + 4 gives 279. The result is 279 + 4
        /// + 8 = 291. Reading it also recomputes the field column widths.
        /// </summary>
        public int MinWidth
        {
            get
            {
                float width = 0;
                if (this.apSpreadHex_Sheet1.RowHeaderVisible)
                    width += this.apSpreadHex_Sheet1.RowHeader.Columns[0].Width;
                for (int c = 0; c < this.apSpreadHex_Sheet1.ColumnCount; c++)
                    width += apSpreadHex_Sheet1.Columns[c].Width;
                this.ComputeColumnWidths();
                width = Math.Max(width, this.apSpreadInfoFrames_Sheet1.Columns[0].Width + this.apSpreadInfoFrames_Sheet1.Columns[1].Width + System.Windows.Forms.SystemInformation.Border3DSize.Width * 2);
                width += System.Windows.Forms.SystemInformation.Border3DSize.Width * 2;
                width += 8;
                return (int)width;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Every resize snaps the width back to MinWidth, so the width follows the content
            // rather than the container.
            this.Width = this.MinWidth;
        }

        /// <summary>
        /// Draws a dark line on the left and top edges and two light lines near the right edge; no
        /// line is drawn along the bottom.
        /// </summary>
        private void labelAudioInfoFrame_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(System.Drawing.SystemPens.ControlDark, 0, 0, 0, labelAudioInfoFrame.Bottom);
            e.Graphics.DrawLine(System.Drawing.SystemPens.ControlDark, 0, 0, labelAudioInfoFrame.Right, 0);
            e.Graphics.DrawLine(System.Drawing.SystemPens.ControlLightLight, labelAudioInfoFrame.Right - 1, 0, labelAudioInfoFrame.Right - 1, labelAudioInfoFrame.Bottom);
            e.Graphics.DrawLine(System.Drawing.SystemPens.ControlLight, labelAudioInfoFrame.Right - 2, 1, labelAudioInfoFrame.Right - 2, labelAudioInfoFrame.Bottom);
        }

        /// <summary>
        /// While the pointer is over exactly one cell, the tooltip shows that cell's Note; anywhere
        /// else it is cleared.
        /// </summary>
        private void apSpreadInfoFrames_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var control = this.apSpreadInfoFrames;
            var cellRange = control.GetCellFromPixel(0, 0, e.X, e.Y);
            if (cellRange.RowCount == 1 && cellRange.ColumnCount == 1)
                this.toolTip1.SetToolTip(control, control.Sheets[0].Cells[cellRange.Row, cellRange.Column].Note);
            else
                this.toolTip1.SetToolTip(control, "");
        }

        /// <summary>
        /// Removes the handlers Connect added and drops both references, so the settings objects no
        /// longer hold delegates to this disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (this.infoFrameSettings != null)
                {
                    this.infoFrameSettings.InfoFrameBytesChanged -= this.infoFrameSettings_InfoFrameBytesChanged;
                    this.infoFrameSettings.SpeakerAllocationChanged -= this.infoFrameSettings_InfoFrameBytesChanged;
                    this.infoFrameSettings = null;
                }
                if (this.autoSetting != null)
                {
                    this.autoSetting.ValueChanged -= this.autoSetting_ValueChanged;
                    this.autoSetting = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
