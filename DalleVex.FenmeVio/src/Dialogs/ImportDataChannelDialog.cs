/*
 * Shows a dialog where the user picks one import result, then one of its numbered channels, and
 * previews that channel's values in a grid. The constructor stores the column header formats, the
 * display converter and an optional validator, then fills the result combo. Changing the result
 * rebuilds the channel list, labels the columns with the result's units and selects the first
 * channel. Changing the channel fills the grid through the converter. When a validator is given, a
 * non-empty message disables Import and shows beside it as a warning icon. After the dialog
 * closes, callers read SelectedResult or SelectedChannel, which reflect the current combo
 * selections.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Forms;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using FarPoint.Win.Spread.CellType;

#endregion

namespace DalleVex.FenmeVio.Dialogs
{
    #region Classes

	/// <summary>Dialog for importing XY Data and selecting a specific channel out of multiple possible channels.</summary>
    internal class ImportDataChannelDialog : Form
    {
        #region Constructors

        public ImportDataChannelDialog(IEnumerable<ImportDataResult> importResult, string[] columns, Func<OmDataArray, string, string, int, string[,]> convertFunc, Func<OmDataArray, string> validateValues = null)
        {
            // InitializeComponent creates every control and wires both SelectionIndexChanged
            // handlers, so it must run before any field or combo below is touched.
            InitializeComponent();
            columnHeaderFormat = columns;
            convertForDisplay = convertFunc;
            // The column count comes from columns.Length and may differ from the designer's two
            // columns; convertForDisplay must fill exactly this many.
            fpSpreadData_Sheet1.Columns.Count = columns.Length;
            // The validator is assigned before the loop so that the first selection, raised inside
            // the loop, already validates the first channel.
            _validateValues = validateValues;
            foreach (var result in importResult)
            {
                comboResult.Items.Add(result);
                // The first Add selects index 0 and fires comboResult_SelectedIndexChanged; later
                // iterations leave the index at 0, so no further events fire. If importResult is
                // empty, nothing is selected and both combos stay empty.
                comboResult.SelectedIndex = 0; // default selection
            }
            // Places the warning icon to the left of the Import button, where the validation
            // messages set by both handlers appear.
            errorProvider1.Icon = StaticResources.Warning;
            errorProvider1.SetIconAlignment(buttonImportChannel, ErrorIconAlignment.MiddleLeft);
        }
        #endregion
        #region Methods

        private void comboResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboChannel.Items.Clear();
            var importResult = (ImportDataResult)comboResult.SelectedItem;
            int count = importResult.Data.Count();
            for (int i = 0; i < count; ++i)
            {
                // Labels are 1-based ("Channel 1" for index 0), but SelectedIndex stays a 0-based
                // index into Data.
                comboChannel.Items.Add(ResourceService.GetString(ResourceString.Channel, i+1));
            }

            // Each header format receives the unit as {0}. For example, "X ({0})" with "Hz" gives
            // "X (Hz)". At most the first two columns get unit labels.
            fpSpreadData_Sheet1.Columns[0].Label = string.Format(columnHeaderFormat[0], importResult.XUnit);
            fpSpreadData_Sheet1.Columns[0].Width = FarpointCells.GetColumnWidthWithLabel(fpSpreadData_Sheet1, 0);
			if (columnHeaderFormat.Length > 1) {
				fpSpreadData_Sheet1.Columns[1].Label = string.Format(columnHeaderFormat[1], importResult.YUnit);
				fpSpreadData_Sheet1.Columns[1].Width = FarpointCells.GetColumnWidthWithLabel(fpSpreadData_Sheet1, 1);
			}

			// This fires comboChannel_SelectedIndexChanged, which fills the grid. It requires the
			// result to hold at least one channel; with none, setting index 0 throws.
			comboChannel.SelectedIndex = 0;
			if (_validateValues != null) {
				var err = _validateValues(importResult.Data.ToArray()[comboChannel.SelectedIndex]);
				// A null or empty message enables Import and clears the warning icon.
				buttonImportChannel.Enabled = string.IsNullOrEmpty(err);
				errorProvider1.SetError(buttonImportChannel, err);
			}
		}

		private void comboChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            var importResult = (ImportDataResult)comboResult.SelectedItem;
            var data = importResult.Data.ToArray()[comboChannel.SelectedIndex];
			// Setting RowCount before SetArray sizes the sheet to this channel, so rows left from
			// a longer, earlier channel are dropped.
			fpSpreadData_Sheet1.RowCount = data.Length;
			// The row header is sized to the row count's digits plus one "W" of padding. For
			// example, 1000 rows is measured as "1000W".
			fpSpreadData_Sheet1.RowHeader.Columns[0].Width = TextRenderer.MeasureText(data.Length.ToString() + "W", fpSpreadData.Font).Width;
			// convertForDisplay must return an array of RowCount rows by columns.Length columns,
			// starting at cell 0,0.
			fpSpreadData_Sheet1.SetArray(0, 0, convertForDisplay(data, importResult.XUnit, importResult.YUnit, comboChannel.SelectedIndex));
			if (_validateValues != null) {
				string err = _validateValues(data);
				buttonImportChannel.Enabled = string.IsNullOrEmpty(err);
				errorProvider1.SetError(buttonImportChannel, err);
			}
		}

        /// <summary>
        /// A new result object is built on each read, from the current selections.
        /// </summary>
        public ImportDataChannelResult SelectedResult { get { return new ImportDataChannelResult((ImportDataResult)comboResult.SelectedItem, comboChannel.SelectedIndex); } }
        /// <summary>
        /// Gives -1 when no channel is selected, for example when the dialog was built with no
        /// results.
        /// </summary>
        public int SelectedChannel { get { return comboChannel.SelectedIndex; } }

        #endregion

        #region Designer

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider; the controls are disposed by base.Dispose
            // through the form's Controls collection.
            if (disposing && (components != null))
				components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table layout places results and channel rows above the two-column grid and the
        /// button panel. Import closes with OK and Cancel closes with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDataChannelDialog));
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			comboResult = new System.Windows.Forms.ComboBox();
			labelResults = new System.Windows.Forms.Label();
			comboChannel = new System.Windows.Forms.ComboBox();
			labelChannel = new System.Windows.Forms.Label();
			fpSpreadData = new FarPoint.Win.Spread.FpSpread();
			fpSpreadData_Sheet1 = new FarPoint.Win.Spread.SheetView();
			buttonImportChannel = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			panelButtons = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadData_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.apTableLayoutPanel1.SuspendLayout();
			panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// columnHeaderRenderer1
			// 
			columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(columnHeaderRenderer1, "columnHeaderRenderer1");
			columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
			columnHeaderRenderer1.Name = "columnHeaderRenderer1";
			columnHeaderRenderer1.TextRotationAngle = 0D;
			// 
			// rowHeaderRenderer1
			// 
			rowHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(rowHeaderRenderer1, "rowHeaderRenderer1");
			rowHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
			rowHeaderRenderer1.Name = "rowHeaderRenderer1";
			rowHeaderRenderer1.TextRotationAngle = 0D;
			// 
			// comboResult
			// 
			this.comboResult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboResult.FormattingEnabled = true;
			resources.ApplyResources(this.comboResult, "comboResult");
			this.comboResult.Name = "comboResult";
			this.comboResult.SelectedIndexChanged += new System.EventHandler(this.comboResult_SelectedIndexChanged);
			// 
			// labelResults
			// 
			resources.ApplyResources(this.labelResults, "labelResults");
			this.labelResults.Name = "labelResults";
			// 
			// comboChannel
			// 
			this.comboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboChannel.FormattingEnabled = true;
			resources.ApplyResources(this.comboChannel, "comboChannel");
			this.comboChannel.Name = "comboChannel";
			this.comboChannel.SelectedIndexChanged += new System.EventHandler(this.comboChannel_SelectedIndexChanged);
			// 
			// labelChannel
			// 
			resources.ApplyResources(this.labelChannel, "labelChannel");
			this.labelChannel.Name = "labelChannel";
			// 
			// fpSpreadData
			// 
			resources.ApplyResources(this.fpSpreadData, "fpSpreadData");
			this.fpSpreadData.AllowUserZoom = false;
			this.fpSpreadData.BackColor = System.Drawing.Color.Transparent;
			this.apTableLayoutPanel1.SetColumnSpan(this.fpSpreadData, 2);
			this.fpSpreadData.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadData.EditModeReplace = true;
			this.fpSpreadData.FocusRenderer = defaultFocusIndicatorRenderer1;
			this.fpSpreadData.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpSpreadData.HorizontalScrollBar.Name = "";
			this.fpSpreadData.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
			this.fpSpreadData.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
			this.fpSpreadData.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpreadData.Name = "fpSpreadData";
			namedStyle1.BackColor = System.Drawing.SystemColors.Control;
			namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle1.Renderer = columnHeaderRenderer1;
			namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle2.BackColor = System.Drawing.SystemColors.Control;
			namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle2.Renderer = rowHeaderRenderer1;
			namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle3.BackColor = System.Drawing.SystemColors.Control;
			namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle3.Renderer = cornerRenderer1;
			namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle4.BackColor = System.Drawing.SystemColors.Window;
			namedStyle4.CellType = generalCellType1;
			namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle4.Renderer = generalCellType1;
			this.fpSpreadData.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
			this.fpSpreadData.RetainSelectionBlock = false;
			this.fpSpreadData.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadData.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpSpreadData.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
			this.fpSpreadData.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadData_Sheet1});
			this.fpSpreadData.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
			this.fpSpreadData.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.fpSpreadData.VerticalScrollBar.Name = "";
			this.fpSpreadData.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
			this.fpSpreadData.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
			this.fpSpreadData.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpSpreadData.VisualStyles = FarPoint.Win.VisualStyles.Off;
			// 
			// fpSpreadData_Sheet1
			// 
			this.fpSpreadData_Sheet1.Reset();
			this.fpSpreadData_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadData_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadData_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
			this.fpSpreadData_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "X";
			this.fpSpreadData_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Y";
			this.fpSpreadData_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.fpSpreadData_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadData_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadData_Sheet1.Columns.Default.Resizable = false;
			this.fpSpreadData_Sheet1.Columns.Get(0).CellType = textCellType1;
			this.fpSpreadData_Sheet1.Columns.Get(0).Label = "X";
			this.fpSpreadData_Sheet1.Columns.Get(0).Locked = true;
			this.fpSpreadData_Sheet1.Columns.Get(0).Width = 110F;
			this.fpSpreadData_Sheet1.Columns.Get(1).CellType = textCellType2;
			this.fpSpreadData_Sheet1.Columns.Get(1).Label = "Y";
			this.fpSpreadData_Sheet1.Columns.Get(1).Locked = true;
			this.fpSpreadData_Sheet1.Columns.Get(1).Width = 110F;
			this.fpSpreadData_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadData_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadData_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.fpSpreadData_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.fpSpreadData_Sheet1.Rows.Default.Resizable = false;
			this.fpSpreadData_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadData_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
			this.fpSpreadData_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// buttonImportChannel
			// 
			this.buttonImportChannel.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonImportChannel, "buttonImportChannel");
			this.buttonImportChannel.Name = "buttonImportChannel";
			this.buttonImportChannel.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.apTableLayoutPanel1.Controls.Add(panelButtons, 0, 3);
			this.apTableLayoutPanel1.Controls.Add(this.labelResults, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.comboResult, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.labelChannel, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.fpSpreadData, 0, 2);
			this.apTableLayoutPanel1.Controls.Add(this.comboChannel, 1, 1);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// panelButtons
			// 
			resources.ApplyResources(panelButtons, "panelButtons");
			this.apTableLayoutPanel1.SetColumnSpan(panelButtons, 2);
			panelButtons.Controls.Add(this.buttonImportChannel);
			panelButtons.Controls.Add(this.buttonCancel);
			panelButtons.Name = "panelButtons";
			// 
			// ImportDataChannelDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.apTableLayoutPanel1);
			this.Name = "ImportDataChannelDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadData_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The converter receives the channel data, the X and Y units and the channel index, and
        /// returns cell text for the grid.
        /// </summary>
        private readonly Func<OmDataArray, string, string, int, string[,]> convertForDisplay;
         /// <summary>
         /// This is optional. It returns null or an empty string for valid data, or else the
         /// message shown on the Import button.
         /// </summary>
         private Func<OmDataArray, string> _validateValues;
         /// <summary>
         /// The header formats each take the unit as {0}. The array's length sets the grid's column
         /// count.
         /// </summary>
         private readonly string[] columnHeaderFormat;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboResult;
        private System.Windows.Forms.Label labelResults;
        private System.Windows.Forms.ComboBox comboChannel;
        private System.Windows.Forms.Label labelChannel;
        private FarPoint.Win.Spread.FpSpread fpSpreadData;
        private FarPoint.Win.Spread.SheetView fpSpreadData_Sheet1;
        private System.Windows.Forms.Button buttonImportChannel;
        private System.Windows.Forms.Button buttonCancel;
        private ErrorProvider errorProvider1;
        private Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Panel panelButtons;
    }

	/// <summary>Result of ImportDataChannelDialog</summary>
    internal class ImportDataChannelResult : ImportDataResult
    {
        /// <summary>
        /// This is the 0-based index into Data, as selected in comboChannel.
        /// </summary>
        public readonly int Channel;
        /// <summary>
        /// The new object takes Data, Name, ResultType and both units from result and adds the
        /// chosen channel index.
        /// </summary>
        public ImportDataChannelResult(ImportDataResult result, int ch)
        {
            Channel = ch;
            Data = result.Data;
            Name = result.Name;
            ResultType = result.ResultType;
            XUnit = result.XUnit;
            YUnit = result.YUnit;
        }
    }

    #endregion
}
