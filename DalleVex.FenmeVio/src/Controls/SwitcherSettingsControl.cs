/*
 * A WinForms user control that shows a 16-row grid of switcher addresses, each with a channel A
 * and a channel B dropdown, bound live to a SwitchersConfigurationKind. Connect snapshots the
 * starting ChA/ChB values, fills the dropdown item lists, writes every row, sizes the grid and
 * hooks one shared handler to the enabled flag and to every channel's ValueChanged event, so the
 * grid and buttons re-read the settings whenever anything changes. Dropdown picks are written
 * straight into the settings through static helpers, and a rejected write is reported and reverted
 * in the cell. GetChanges compares current values with the snapshot. Connect must run before
 * GetChanges, import or export, and Disconnect, also run by Dispose, removes the handlers again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Controls
{
    internal class SwitcherSettingsControl : UserControl
    {
        /// <summary>
        /// Column indexes into the sheet; the row index is always the SwitcherAddress value, and
        /// several methods cast between the two.
        /// </summary>
        private const int COLUMN_ADDR = 0;
        private const int COLUMN_CHA = 1;
        private const int COLUMN_CHB = 2;
        /// <summary>
        /// Lower bounds applied in Connect so a short header label cannot shrink a column below
        /// these pixel widths.
        /// </summary>
        private const int MinFirstColWidth = 120;
        private const int MinChannelColumnWidth = 80;

        /// <summary>
        /// Configuration edited in place; set by Connect and cleared to null by Disconnect.
        /// </summary>
        private SwitchersConfigurationKind _settings;
        private bool _isOutput;
        /// <summary>
        /// Optional flag; when null, IsEnabled treats the control as always enabled.
        /// </summary>
        private IBoolKind_ReadOnly _enabled;
        /// <summary>
        /// Channel values captured at Connect, one per entry of settings.Array, and used only by
        /// GetChanges.
        /// </summary>
        private AllSwitcherChannelSelection[] _initialValues_A;
        private AllSwitcherChannelSelection[] _initialValues_B;

        private IContainer components;
        private APSpread apSpreadSwitcher;
        private FarPoint.Win.Spread.SheetView apSpreadSwitcher_Sheet1;
        private Button buttonImport;
        private Button buttonExport;
        private ImageList imageList1;

        public SwitcherSettingsControl()
        {
            InitializeComponent();

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Locked cells show the No cursor, so when the control is disabled and the channel
            // cells are locked, hovering signals that they cannot be edited.
            apSpreadSwitcher.SetCursor(FarPoint.Win.Spread.CursorType.LockedCell, Cursors.No);
            apSpreadSwitcher.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.IBeam);
            apSpreadSwitcher_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
        }

        /// <summary>
        /// Reads settings.Array directly, so settings must not be null; call Disconnect before
        /// connecting again, or the handlers are added a second time.
        /// </summary>
        public void Connect(SwitchersConfigurationKind settings, IBoolKind_ReadOnly enabled, bool isOutput, bool showAllRows = false)
        {
            _settings = settings;
            _isOutput = isOutput;
            _enabled = enabled;
            if (_enabled != null)
            {
                _enabled.ValueChanged += SwitcherSetting_ValueChanged;
            }
            // Snapshot taken before any handler is attached, so it holds the values as they were
            // when editing began.
            _initialValues_A = new AllSwitcherChannelSelection[settings.Array.Length];
            _initialValues_B = new AllSwitcherChannelSelection[settings.Array.Length];

            for (int i = 0; i < _initialValues_A.Length; i++)
            {
                _initialValues_A[i] = settings.Array[i].ChA.Value;
                _initialValues_B[i] = settings.Array[i].ChB.Value;
            }

            // Item order follows enum declaration order, and apSpreadSwitcher_ComboSelChange casts
            // SelectedIndex back to the enum, so each item's position must equal its enum value.
            FillComboBox((FarPoint.Win.Spread.CellType.ComboBoxCellType)apSpreadSwitcher_Sheet1.Columns[COLUMN_CHA].CellType);
            if (isOutput)
            {
                // Output switchers offer a different channel B choice set, read and written
                // through OutputSwitcherConfigCollection instead of BaseSwitcherConfiguration.
                FillOutputChBComboBox((FarPoint.Win.Spread.CellType.ComboBoxCellType)apSpreadSwitcher_Sheet1.Columns[COLUMN_CHB].CellType);
            }
            else
            {
                FillComboBox((FarPoint.Win.Spread.CellType.ComboBoxCellType)apSpreadSwitcher_Sheet1.Columns[COLUMN_CHB].CellType);
            }

            // Each address value serves as the sheet row and as the imageList1 index; the designer
            // sets up 16 rows and 16 images.
            foreach (SwitcherAddress address in Enum.GetValues(typeof(SwitcherAddress)))
            {
                var index = (int)address;

                var image = (FarPoint.Win.Spread.CellType.TextCellType)new FarPoint.Win.Spread.CellType.TextCellType
                {
                    BackgroundImage = new FarPoint.Win.Picture(imageList1.Images[index], FarPoint.Win.RenderStyle.Normal)
                };

                apSpreadSwitcher_Sheet1.Cells[index, COLUMN_ADDR].CellType = image;
                apSpreadSwitcher_Sheet1.Cells[index, COLUMN_ADDR].Text = CoreUtils.GetBinaryString(index);
                
                apSpreadSwitcher_Sheet1.Cells[index, COLUMN_CHA].Value = ResourceService.GetString(BaseSwitcherConfiguration.GetChannelA(address, _settings));
                apSpreadSwitcher_Sheet1.Cells[index, COLUMN_CHB].Value = isOutput ? ResourceService.GetString(OutputSwitcherConfigCollection.GetOutputChannelB(address, _settings)) : ResourceService.GetString(BaseSwitcherConfiguration.GetChannelB(address, _settings));
            }

            // Each column takes the larger of its minimum and the width its label needs.
            apSpreadSwitcher_Sheet1.Columns[COLUMN_ADDR].Width = Math.Max(MinFirstColWidth, apSpreadSwitcher_Sheet1.GetColumnWidthWithLabel(COLUMN_ADDR));
            apSpreadSwitcher_Sheet1.Columns[COLUMN_CHA].Width = Math.Max(MinChannelColumnWidth, apSpreadSwitcher_Sheet1.GetColumnWidthWithLabel(COLUMN_CHA));
            apSpreadSwitcher_Sheet1.Columns[COLUMN_CHB].Width = Math.Max(MinChannelColumnWidth, apSpreadSwitcher_Sheet1.GetColumnWidthWithLabel(COLUMN_CHB));

            // Applies the enabled state (colour and locking) and re-reads every channel cell from
            // the settings.
            UpdateGrid();
            UpdateImportExportButtons();

            // Subscribed only after the grid has been filled, so the initial writes above do not
            // trigger a refresh.
            SubscribeToSwitcherArrayEvents(_settings);

            if (showAllRows)
            {
                var previousHeight = apSpreadSwitcher.Height;

                // Height to show every row without scrolling: header height plus 16 rows plus 6
                // pixels; for example a 20-pixel header and 20-pixel rows give 20 + 320 + 6 = 346.
                var height = apSpreadSwitcher_Sheet1.ColumnHeader.Rows[0].Height;

                const float DEFAULT_HEIGHT = 16f;
                height += (DEFAULT_HEIGHT * apSpreadSwitcher_Sheet1.Rows[0].Height) + 6f;

                apSpreadSwitcher.Height = (int)Math.Ceiling(height);

                // The buttons move down by the same amount the grid grew, keeping them below it.
                buttonExport.Top += apSpreadSwitcher.Height - previousHeight;
                buttonImport.Top += apSpreadSwitcher.Height - previousHeight;
            }

            var colWidth = 2.0f;  // start with 2 pixels for the border
            for (var columnIndex = 0; columnIndex < apSpreadSwitcher_Sheet1.ColumnCount; columnIndex++)
            { 
                colWidth += apSpreadSwitcher_Sheet1.Columns[columnIndex].Width;
            }

            // Width is the sum of all column widths plus the borders, so no horizontal scrolling
            // is needed.
            colWidth += SystemInformation.Border3DSize.Width * 2;  // left and right border
            if (!showAllRows)
            { 
                // A vertical scrollbar can appear only when not all rows are shown.
                colWidth += SystemInformation.VerticalScrollBarWidth;  // so we don't cover the scrollbar width
            }

            apSpreadSwitcher.Width = (int) colWidth;
        }

        /// <summary>
        /// Both fields are cleared after unhooking, so a second call finds them null and does
        /// nothing.
        /// </summary>
        public void Disconnect()
        {
            if (_enabled != null)
            {
                _enabled.ValueChanged -= SwitcherSetting_ValueChanged;
                _enabled = null;
            }
            if (_settings != null)
            {
                UnsubscribeFromSwitcherArrayEvents(_settings);
                _settings = null;
            }
        }

        /// <summary>
        /// Items are the localized names of every SwitcherChannelSelection value, in enum order.
        /// </summary>
        private static void FillComboBox(FarPoint.Win.Spread.CellType.ComboBoxCellType comboCellType)
        {
            comboCellType.Items = Enum.GetValues(typeof(SwitcherChannelSelection)).Cast<SwitcherChannelSelection>().Select(val => ResourceService.GetString(val)).ToArray();
        }

        private static void FillOutputChBComboBox(FarPoint.Win.Spread.CellType.ComboBoxCellType comboCellType)
        {
            comboCellType.Items = Enum.GetValues(typeof(OutputSwitcherChannelBSelection)).Cast<OutputSwitcherChannelBSelection>().Select(val => ResourceService.GetString(val)).ToArray();
        }

        /// <summary>
        /// Every ChA and ChB gets the same handler as the enabled flag, so any change triggers a
        /// full grid refresh.
        /// </summary>
        private void SubscribeToSwitcherArrayEvents(SwitchersConfigurationKind switcher)
        {
            for (int i = 0; i < switcher.Array.Length; i++)
            {
                var switcherSetting = switcher.Array[i];
                switcherSetting.ChA.ValueChanged += SwitcherSetting_ValueChanged;
                switcherSetting.ChB.ValueChanged += SwitcherSetting_ValueChanged;
            }
        }

        private void UnsubscribeFromSwitcherArrayEvents(SwitchersConfigurationKind switcher)
        {
            for (int i = 0; i < switcher.Array.Length; i++)
            {
                var switcherSetting = switcher.Array[i];
                switcherSetting.ChA.ValueChanged -= SwitcherSetting_ValueChanged;
                switcherSetting.ChB.ValueChanged -= SwitcherSetting_ValueChanged;
            }
        }

        /// <summary>
        /// Method that is called when the enabled state or any channel A or channel B value for any <see cref="SwitcherAddress"/> changed.
        /// </summary>
        private void SwitcherSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateGrid();
            UpdateImportExportButtons();
        }

        /// <summary>
        /// True when no enabled flag was supplied.
        /// </summary>
        private bool IsEnabled => _enabled == null || _enabled.Value;

        /// <summary>
        /// Runs on Connect and on every subscribed change; besides greying and locking rows it
        /// rewrites each channel cell, so changes made outside the grid, such as an import, become
        /// visible.
        /// </summary>
        private void UpdateGrid()
        {
            var enabled = IsEnabled;
            for (int row = 0; row < apSpreadSwitcher_Sheet1.RowCount; row++)
            {
                apSpreadSwitcher_Sheet1.Rows[row].ForeColor = enabled ? SystemColors.WindowText : SystemColors.GrayText;
                apSpreadSwitcher_Sheet1.Cells[row, COLUMN_CHA].Locked = !enabled;
                apSpreadSwitcher_Sheet1.Cells[row, COLUMN_CHB].Locked = !enabled;

                UpdateSpreadsheetFromStatebase(apSpreadSwitcher_Sheet1, row, COLUMN_CHA);
                UpdateSpreadsheetFromStatebase(apSpreadSwitcher_Sheet1, row, COLUMN_CHB);
            }
        }

        private void UpdateImportExportButtons()
        {
            buttonImport.Enabled = IsEnabled;
            buttonExport.Enabled = IsEnabled;
        }

        /// <summary>
        /// Method that is called after the user has chosen a new combobox item.
        /// </summary>
        private void apSpreadSwitcher_ComboSelChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            // Only combo editors are handled; any other editing control is ignored.
            var combo = e.EditingControl as FarPoint.Win.FpCombo;
            if (combo != null)
            {
                var sheet = e.View.Sheets[e.View.ActiveSheetIndex];
                try
                {
                    SwitcherAddress address = (SwitcherAddress) e.Row;
                    // Any column other than channel A is treated as channel B.
                    if (e.Column == COLUMN_CHA) 
                    {
                        BaseSwitcherConfiguration.SetChannelA(address, (SwitcherChannelSelection) combo.SelectedIndex, _settings);
                    }
                    else if (_isOutput)
                    {
                        OutputSwitcherConfigCollection.SetOutputChannelB(address, (OutputSwitcherChannelBSelection) combo.SelectedIndex, _settings);
                    }
                    else
                    {
                        BaseSwitcherConfiguration.SetChannelB(address, (SwitcherChannelSelection) combo.SelectedIndex, _settings);
                    }

                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex, false);
                    UpdateSpreadsheetFromStatebase(sheet, e.Row, e.Column);
                }
            }
        }

        /// <summary>
        /// Writes the localized name of the stored selection for one cell, choosing the output or
        /// base channel B getter from _isOutput.
        /// </summary>
        private void UpdateSpreadsheetFromStatebase(FarPoint.Win.Spread.SheetView sheet, int row, int col)
        {
            SwitcherAddress address = (SwitcherAddress)row;
            if (col == COLUMN_CHA)
            {
                sheet.Cells[row, col].Value = ResourceService.GetString(BaseSwitcherConfiguration.GetChannelA(address, _settings));
            }
            else
            {
                sheet.Cells[row, col].Value = _isOutput ? ResourceService.GetString(OutputSwitcherConfigCollection.GetOutputChannelB(address, _settings)) : ResourceService.GetString(BaseSwitcherConfiguration.GetChannelB(address, _settings));
            }
        }

        /// <summary>
        /// Returns the chosen path, or null if the dialog is cancelled; the filter resource is used
        /// as a format string with the extension as its argument.
        /// </summary>
        private string GetImportFileName(ResourceString title, ResourceString filter, string extension)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = ResourceService.GetString(title);
                dlg.DefaultExt = extension;
                dlg.Filter = string.Format(ResourceService.GetString(filter), dlg.DefaultExt);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return dlg.FileName;
                }
            }
            return null;
        }

        /// <summary>
        /// Same as GetImportFileName but for saving, with defaultName pre-filled as the file name.
        /// </summary>
        private string GetExportFileName(ResourceString title, ResourceString filter, string extension, string defaultName)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = ResourceService.GetString(title);
                dlg.DefaultExt = extension;
                dlg.Filter = string.Format(ResourceService.GetString(filter), dlg.DefaultExt);
                dlg.FileName = defaultName;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    return dlg.FileName;
                }
            }
            return null;
        }

        /// <summary>
        /// The file type, dialog title and filter depend on _isOutput. No explicit grid refresh
        /// follows Load; the grid is refreshed only through the subscribed ValueChanged handlers.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            var filename = GetImportFileName(
                _isOutput ? ResourceString.MSG_IMPORT_SWITCHER_SETTINGS : ResourceString.MSG_IMPORT_BASE_SWITCHER_SETTINGS,
                _isOutput ? ResourceString.FILTER_SWITCHER_SETTINGS : ResourceString.FILTER_BASE_SWITCHER_SETTINGS,
                FilePath.GetFileExtension(_isOutput ? FilePath.FileType.SwitcherSettings : FilePath.FileType.BaseSwitcherSettings));
            if (filename != null)
            {
                if (_isOutput)
                {
                    new SwitcherOutputFile(_settings).Load(filename);
                }
                else
                {
                    new SwitcherInputFile(_settings).Load(filename);
                }
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // The settings' Name value is offered as the default file name.
            var filename = GetExportFileName(
                _isOutput ? ResourceString.MSG_EXPORT_SWITCHER_SETTINGS : ResourceString.MSG_EXPORT_BASE_SWITCHER_SETTINGS,
                _isOutput ? ResourceString.FILTER_SWITCHER_SETTINGS : ResourceString.FILTER_BASE_SWITCHER_SETTINGS,
                FilePath.GetFileExtension(_isOutput ? FilePath.FileType.SwitcherSettings : FilePath.FileType.BaseSwitcherSettings),
                _settings.Name.Value);
            if (filename != null)
            {
                if (_isOutput)
                {
                    new SwitcherOutputFile(_settings).Save(filename);
                }
                else
                {
                    new SwitcherInputFile(_settings).Save(filename);
                }
            }
        }

        /// <summary>
        /// Returns an empty list when nothing differs from the Connect snapshot; otherwise each
        /// changed channel is paired with its starting value. Needs _settings, so it must be called
        /// after Connect and before Disconnect.
        /// </summary>
        public List<StatebaseChange> GetChanges()
        {
            var changes = new List<StatebaseChange>();
            for (int i = 0; i < _initialValues_A.Length; i++)
            {
                if (_settings.Array[i].ChA.Value != _initialValues_A[i])
                {
                    changes.Add(new ScalarChange(_settings.Array[i].ChA, _initialValues_A[i]));
                }
                if (_settings.Array[i].ChB.Value != _initialValues_B[i])
                {
                    changes.Add(new ScalarChange(_settings.Array[i].ChB, _initialValues_B[i]));
                }
            }
            return changes;
        }

        /// <summary>
        ///  Prevent memory from being leaked.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            // Disconnect runs first so handlers are removed from settings objects that may outlive
            // this control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid: 3 columns and 16 rows, a locked address column, combo cell types for
        /// both channel columns, ComboSelChange and button clicks wired to the handlers above, and
        /// 16 images loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwitcherSettingsControl));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.ComboBoxCellType apComboBoxCellType1 = new DalleVex.FenmeVio.Forms.ApComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType apComboBoxCellType2 = new DalleVex.FenmeVio.Forms.ApComboBoxCellType();
            this.apSpreadSwitcher = new DalleVex.Common.Controls.APSpread();
            this.apSpreadSwitcher_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadSwitcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadSwitcher_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // apSpreadSwitcher
            // 
            resources.ApplyResources(this.apSpreadSwitcher, "apSpreadSwitcher");
            this.apSpreadSwitcher.AllowUndo = false;
            this.apSpreadSwitcher.AllowUserZoom = false;
            this.apSpreadSwitcher.BackColor = System.Drawing.Color.Transparent;
            this.apSpreadSwitcher.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadSwitcher.EditModeReplace = true;
            this.apSpreadSwitcher.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadSwitcher.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadSwitcher.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.apSpreadSwitcher.HorizontalScrollBar.Name = "";
            this.apSpreadSwitcher.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.apSpreadSwitcher.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.apSpreadSwitcher.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadSwitcher.Name = "apSpreadSwitcher";
            this.apSpreadSwitcher.RetainSelectionBlock = false;
            this.apSpreadSwitcher.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadSwitcher.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadSwitcher.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.apSpreadSwitcher_Sheet1});
            this.apSpreadSwitcher.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadSwitcher.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadSwitcher.VerticalScrollBar.Name = "";
            this.apSpreadSwitcher.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.apSpreadSwitcher.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.apSpreadSwitcher.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadSwitcher.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpreadSwitcher.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpreadSwitcher_ComboSelChange);
            // 
            // apSpreadSwitcher_Sheet1
            // 
            this.apSpreadSwitcher_Sheet1.Reset();
            this.apSpreadSwitcher_Sheet1.SheetName = "Sheet1";
            this.apSpreadSwitcher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadSwitcher_Sheet1.ColumnCount = 3;
            this.apSpreadSwitcher_Sheet1.RowCount = 16;
            this.apSpreadSwitcher_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.apSpreadSwitcher_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Switcher Address";
            this.apSpreadSwitcher_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Ch A";
            this.apSpreadSwitcher_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Ch B";
            this.apSpreadSwitcher_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadSwitcher_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadSwitcher_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadSwitcher_Sheet1.Columns.Get(0).Label = "Switcher Address";
            this.apSpreadSwitcher_Sheet1.Columns.Get(0).Locked = true;
            this.apSpreadSwitcher_Sheet1.Columns.Get(0).Resizable = false;
            this.apSpreadSwitcher_Sheet1.Columns.Get(0).Width = 118F;
            apComboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.apSpreadSwitcher_Sheet1.Columns.Get(1).CellType = apComboBoxCellType1;
            this.apSpreadSwitcher_Sheet1.Columns.Get(1).Label = "Ch A";
            this.apSpreadSwitcher_Sheet1.Columns.Get(1).Resizable = false;
            this.apSpreadSwitcher_Sheet1.Columns.Get(1).Width = 80F;
            apComboBoxCellType2.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            this.apSpreadSwitcher_Sheet1.Columns.Get(2).CellType = apComboBoxCellType2;
            this.apSpreadSwitcher_Sheet1.Columns.Get(2).Label = "Ch B";
            this.apSpreadSwitcher_Sheet1.Columns.Get(2).Resizable = false;
            this.apSpreadSwitcher_Sheet1.Columns.Get(2).Width = 80F;
            this.apSpreadSwitcher_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.apSpreadSwitcher_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.apSpreadSwitcher_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadSwitcher_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.apSpreadSwitcher_Sheet1.RowHeader.Visible = false;
            this.apSpreadSwitcher_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.apSpreadSwitcher_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadSwitcher_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.apSpreadSwitcher_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // buttonImport
            // 
            resources.ApplyResources(this.buttonImport, "buttonImport");
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "DIP 0000.png");
            this.imageList1.Images.SetKeyName(1, "DIP 0001.png");
            this.imageList1.Images.SetKeyName(2, "DIP 0010.png");
            this.imageList1.Images.SetKeyName(3, "DIP 0011.png");
            this.imageList1.Images.SetKeyName(4, "DIP 0100.png");
            this.imageList1.Images.SetKeyName(5, "DIP 0101.png");
            this.imageList1.Images.SetKeyName(6, "DIP 0110.png");
            this.imageList1.Images.SetKeyName(7, "DIP 0111.png");
            this.imageList1.Images.SetKeyName(8, "DIP 1000.png");
            this.imageList1.Images.SetKeyName(9, "DIP 1001.png");
            this.imageList1.Images.SetKeyName(10, "DIP 1010.png");
            this.imageList1.Images.SetKeyName(11, "DIP 1011.png");
            this.imageList1.Images.SetKeyName(12, "DIP 1100.png");
            this.imageList1.Images.SetKeyName(13, "DIP 1101.png");
            this.imageList1.Images.SetKeyName(14, "DIP 1110.png");
            this.imageList1.Images.SetKeyName(15, "DIP 1111.png");
            // 
            // SwitcherSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apSpreadSwitcher);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonExport);
            this.Name = "SwitcherSettingsControl";
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadSwitcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadSwitcher_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
