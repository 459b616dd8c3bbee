/*
 * Shows a result's values in a spreadsheet grid under a title label and an optional measured-time
 * label, and draws an invalid or warning overlay on top of the grid. Connect stores the result,
 * subscribes to its name, validity and limit events and to the global show-measured-time setting,
 * then builds the sheet view and fits its font. Disconnect removes those subscriptions and
 * releases the sheet view and the scaled font. The sheet view gets this control through SetParent,
 * and it can use the ISheetViewParent members and SetFontSize here. Resizes of the spread refit
 * the font, and each paint of the spread redraws the overlay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenmeVio.UiModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Controls.DataGrid;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Common.Controls;
using FarPoint.Win.Spread;
using DalleVex.Om.Common;


namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Implements ISheetViewParent so the sheet view can read the spread's font and this control's
    /// visibility, suspend and resume layout, get a Graphics, and ask which rows are visible.
    /// </summary>
    internal class ThieleSmallDisplay : DisplayControl, ISheetViewParent
    {
        /// <summary>
        /// The displayed result. It is set in Connect and set to null in Disconnect, and the event
        /// handlers below read it as if Connect has run.
        /// </summary>
        private ResultBase _result;
        /// <summary>
        /// Chosen by result type in InitializeSheetView. Disconnect removes it from the spread and
        /// disposes it.
        /// </summary>
        private DataTableSheetView _sheetView;
        /// <summary>
        /// Font built by SetFontSize and owned by this control. It is disposed when it is replaced
        /// and again in Disconnect.
        /// </summary>
        private Font _scaledFont;
        /// <summary>
        /// Print range set once in InitializeSheetView from the sheet view's row and column counts.
        /// </summary>
        private PrintInfo _printInfo;

        /// <summary>
        /// Only builds the designer controls. Connect must run before any member that uses the
        /// result or the sheet view.
        /// </summary>
        public ThieleSmallDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title is read from the name setting before the name handler is attached, so later
        /// renames arrive through NameOnValueChanged.
        /// </summary>
        public override void Connect(PrimaryResultUiModel uiModel, bool imageOnly)
        {
            base.Connect(uiModel, imageOnly);

            _result = uiModel.PrimaryResult;
            
            // Connect to all the bits that change
            labelTitle.Text =  _result.NameSetting.Value;

            _result.NameChanged += NameOnValueChanged;
            _result.IsValidChanged += ResultIsValidChanged;
            _result.LimitsChanged += OnLimitValuesChanged;
            // The sheet view must exist before AdjustFontSize and the resize handler run, or they
            // return early or touch a null sheet.
            InitializeSheetView();
            AdjustFontSize();
            // Visibility follows the global setting. The label text is filled in later by
            // OnResultsChanged or OnShowMeasuredTimeChanged.
            labelTimeStamp.Visible = OmManager.Instance.Statebase.ShowMeasuredTime.Value;
            OmManager.Instance.Statebase.ShowMeasuredTime.ValueChanged += OnShowMeasuredTimeChanged;
            // The size and paint handlers are attached last, once the sheet view is in place,
            // because both of them use it.
            fpSpreadThieleSmall.SizeChanged += fpSpreadThieleSmall_SizeChanged;
            fpSpreadThieleSmall.Paint += fpSpreadThieleSmall_Paint;
        }

        /// <summary>
        /// Creates the sheet view for the current result, loads it, gives it print settings and
        /// adds it to the spread as a sheet.
        /// </summary>
        private void InitializeSheetView()
        {
            // Thiele-Small results get their own sheet view; any other result type uses the
            // generic table.
            _sheetView = _result.ResultType == MeasurementResultType.ThieleSmall
                ? new ThieleSmallSheetView()
                : new DataTableSheetView();

            // The sheet view gets its parent before it loads the result.
            _sheetView.SetParent(this);
            _sheetView.Initialize(_result);
            // Printing covers all rows and columns present at this point, with the column header.
            _printInfo = new PrintInfo
            {
                RowStart = 0,
                RowEnd = _sheetView.RowCount,
                ColStart = 0,
                ColEnd = _sheetView.ColumnCount,
                ShowColumnHeader = PrintHeader.Show,
                PrintType = PrintType.All,
                UseMax = false

            };
            // The counts above are read after Initialize, so the print range matches the rows and
            // columns loaded from the result.
            _sheetView.PrintInfo = _printInfo;
            fpSpreadThieleSmall.Sheets.Add(_sheetView);
        }

        /// <summary>
        /// Reverses Connect. The global setting and spread handlers are detached first, then the
        /// sheet view, the result handlers and the font are released. Removing a handler that was
        /// never added has no effect.
        /// </summary>
        public override void Disconnect()
        {
            OmManager.Instance.Statebase.ShowMeasuredTime.ValueChanged -= OnShowMeasuredTimeChanged;
            fpSpreadThieleSmall.SizeChanged -= fpSpreadThieleSmall_SizeChanged;
            fpSpreadThieleSmall.Paint -= fpSpreadThieleSmall_Paint;
            
            // Null checks let this run from Dispose even when Connect never ran.
            if (_sheetView != null)
            {
                fpSpreadThieleSmall.Sheets.Remove(_sheetView);
                _sheetView.Dispose();
            }
            

            // deconnect from all the bits that change
            if (_result != null)
            {
                _result.IsValidChanged -= ResultIsValidChanged;
                _result.NameChanged -= NameOnValueChanged;
                _result.LimitsChanged -= OnLimitValuesChanged;

            }
            // The result handlers were detached above, so dropping the reference ends this
            // control's link to the result.
            _result = null;

            if (_scaledFont != null)
            {
                _scaledFont.Dispose();
                _scaledFont = null;
            }
            // The base class is disconnected last, after this control's own state is released.
            base.Disconnect();            
        }

        /// <summary>
        /// Runs when the global show-measured-time setting changes.
        /// </summary>
        private void OnShowMeasuredTimeChanged(object sender, EventArgs e)
        {
            labelTimeStamp.Visible = OmManager.Instance.Statebase.ShowMeasuredTime.Value;
            if (labelTimeStamp.Visible)
            {
                // The timestamp text is only refreshed while it is shown.
                labelTimeStamp.Text = _result.GetMeasuredTime();
            }
        }

        private void ResultIsValidChanged(object sender, EventArgs e)
        {
            // force an update of the results if they should no longer
            // be considered for export.
            fpSpreadThieleSmall.Refresh();
           
        }

        /// <summary>
        /// Keeps the sheet view name and the title label in step with the result's name setting.
        /// </summary>
        private void NameOnValueChanged(object sender, EventArgs eventArgs)
        {
            _sheetView.SetName(this._result.NameSetting.Value);
            labelTitle.Text = _result.NameSetting.Value;
            
        }

        private void OnLimitValuesChanged(object sender, EventArgs e)
        {
            // A limit change is handled as a full results change.
            OnResultsChanged();
        }

        /// <summary>
        /// The menu is shown only when the base class accepts the request. The screen position is
        /// converted to client coordinates first.
        /// </summary>
        public override bool ActivateContextMenu(Point position)
        {
            if (base.ActivateContextMenu(position))
            {
                Point localPosition = this.PointToClient(position);
                this.ContextMenuStrip.Show(this, localPosition);
            }

            // This always returns false, even after the menu has been shown.
            return false;
        }

        public override void OnResultsChanged()
        {

            base.OnResultsChanged();
            // Values are updated before the font is refitted, so the fit uses the new content.
            _sheetView.UpdateValues();
            AdjustFontSize();
            // The timestamp text is refreshed here even while the label is hidden.
            labelTimeStamp.Text = _result.GetMeasuredTime();
            labelTimeStamp.Refresh();            
        }

        /// <summary>
        /// Returns an origin-based rectangle sized to the table. Height is row 0's preferred height
        /// times the row count plus one, and with zero rows a fixed count is used. Example: 5 rows
        /// at 20.4 pixels gives ceil(20.4 × 6) = 123. Width is the sum of the rounded-up column
        /// widths.
        /// </summary>
        protected override Rectangle GetFrameRect(int width = 0, int height = 0)
        {
            // hack to account for header row. Need #rows in display + 1
            int tableRows = _sheetView.RowCount == 0 ? 12 : _sheetView.RowCount + 1; //hack for pdf
            int height1 = (int) Math.Ceiling(_sheetView.GetPreferredRowHeight(0) *tableRows);
            int width1 = 0;
            for (int i = 0; i < _sheetView.ColumnCount; i++)
            {
                // Each column width is rounded up before summing, so the frame is never narrower
                // than the columns.
                width1 += (int)Math.Ceiling(_sheetView.Columns[i].Width); 
            }

            return new System.Drawing.Rectangle(0, 0, width1, height1);
        }

        /// <summary>
        /// Builds an overlay text that starts with the measurement's base message, then draws an
        /// icon and that text inside rect.
        /// </summary>
        protected void DrawInvalidWarning(Graphics gr, Rectangle rect)
        {
            Bitmap warning = null;
            StringBuilder message = new StringBuilder(Graph.ComposeBaseMessage(_result.Measurement));

            // An invalid reason takes precedence, and warnings are listed only when there is none.
            // Text is still drawn without an icon when only the base message is non-empty.
            if (!string.IsNullOrEmpty(Result.IsValidReason))
            {
                warning = StaticResources.InvalidMeasurement;
                message.AppendLine(Result.IsValidReason);
            }
            else if (Result.Warnings.Any(w => !string.IsNullOrEmpty(w.Warning)))
            {
                warning = StaticResources.ResultWarning;
                // Once any warning has text, every warning is appended, each on its own line.
                foreach (var warn in Result.Warnings)
                {
                    message.AppendLine(warn.Warning);
                }
            }

            if (warning != null)
            {
                // The icon is a square one third of the shorter side, centred by size only.
                // Example: 300×150 gives a 50-pixel icon at (125, 50).
                var size = Math.Min(rect.Width, rect.Height) / 3;
                var dst = new System.Drawing.Rectangle((rect.Width - size) / 2, (rect.Height - size) / 2, size, size);
                gr.DrawImage(warning, dst);
            }

            if (message.Length > 0)
            {
                // The call needs a ref size argument; its output is not read.
                float unused = -1;
                Common.Controls.Utility.DrawControlText(rect, this.Font.FontFamily, message.ToString(), gr, ref unused);
            }
        }

        /// <summary>
        /// Image rendering is handed to the sheet view at the frame's width and height. The frame's
        /// position and the thumbnail flag are not passed on.
        /// </summary>
        internal override void DrawImage(Rectangle frame, Graphics gr, bool thumbnail)
        {
            _sheetView.DrawImage(gr, frame.Width, frame.Height);
        }

        /// <summary>
        /// This display opens no properties dialog.
        /// </summary>
        public override void ShowResultPropertiesDialog(string activeTab)
        {

        }

        /// <summary>
        /// Any dock or undock closes open dialogs, whatever the flags are.
        /// </summary>
        public override void PreDock(bool dock, bool isMonitor)
        {
            CloseDialogs();
        }

        /// <summary>
        /// Annotations are never shown for this display.
        /// </summary>
        public override bool AnnotationsVisible
        {
            get { return false; }

        }

        /// <summary>
        /// Asks the sheet view to fit its font to the spread's current size, and repaints the
        /// spread only when the sheet view reports a change.
        /// </summary>
        internal void AdjustFontSize()
        {
            // This returns until layout has given the spread a width and the sheet view exists.
            if (fpSpreadThieleSmall.Width <= 0 || _sheetView == null)
                return;

            // The Graphics is created just for this call and disposed by the using block.
            using (Graphics gr = this.CreateGraphics())
            {
                if (_sheetView.AdjustFontSize(gr, fpSpreadThieleSmall.Width, fpSpreadThieleSmall.Height))
                {
                    fpSpreadThieleSmall.Refresh();
                }
            }
        }

        /// <summary>
        /// Each resize of the spread refits the font to the new size.
        /// </summary>
        private void fpSpreadThieleSmall_SizeChanged(object sender, EventArgs e)
        {
            AdjustFontSize();
        }

        /// <summary>
        /// Runs on each paint of the spread and draws the warning overlay over the table. Nothing
        /// is drawn while Result is null.
        /// </summary>
        private void fpSpreadThieleSmall_Paint(object sender, PaintEventArgs e)
        {
            if(Result != null)
            {
                // With no rows, the overlay uses the whole client area instead of the table frame.
                Rectangle rect = _sheetView.RowCount == 0 ? this.ClientRectangle : GetFrameRect();
                DrawInvalidWarning(e.Graphics, rect);
            }           
        }
        /// <summary>
        /// Gives the sheet view the spread's current font, which SetFontSize replaces with the
        /// scaled font.
        /// </summary>
        Font ISheetViewParent.Font
        {
            get
            {
                return fpSpreadThieleSmall.Font;
            }
        }
        public void SetFontSize(float fontSize)
        {
            // Sizes above 32 are capped, and the font is only rebuilt when the size moves by more
            // than half a point, so small resizes don't churn fonts. The old font is disposed only
            // after the spread holds the new one. The header row height is then recomputed because
            // it depends on the font.
            fontSize = Math.Min(fontSize, 32);
            Font oldFont = null;
            // Example: with a 10-point scaled font, 10.4 keeps the existing font, 10.6 builds a
            // new 10.6-point font, and 40 is first capped to 32.
            if (_scaledFont == null || Math.Abs(_scaledFont.Size - fontSize) > .5)
            {
                oldFont = _scaledFont;
                _scaledFont = new Font(fpSpreadThieleSmall.Font.FontFamily, fontSize);
                fpSpreadThieleSmall.Font = _scaledFont;
                _sheetView.ColumnHeader.Rows[0].Height = _sheetView.ColumnHeader.Rows[0].GetPreferredHeight();
            }
            if (oldFont != null)
            {
                oldFont.Dispose();
            }
        }

        /// <summary>
        /// Finds the sheet's index in the spread and asks the spread for the top row of viewport 0
        /// for that sheet.
        /// </summary>
        public int GetFirstVisibleRow(SheetView sheet)
        {
            int sheetIndex = fpSpreadThieleSmall.Sheets.IndexOf(sheet);
            return fpSpreadThieleSmall.GetViewportTopRow(sheetIndex, 0);
        }

        /// <summary>
        /// Same lookup as GetFirstVisibleRow, but returns the bottom row of the viewport.
        /// </summary>
        public int GetLastVisibleRow(SheetView sheet)
        {
            int sheetIndex = fpSpreadThieleSmall.Sheets.IndexOf(sheet);
            return fpSpreadThieleSmall.GetViewportBottomRow(sheetIndex, 0);
        }

        public void UpdateDataControls(APSheetView view)
        {
            // no op
        }

        public override void CopySelection()
        {
            // Each selection is copied in turn. Cell texts in a row are separated by tabs, and each
            // row ends with a newline.
            var selections = _sheetView.GetSelections();
            StringBuilder builder = new StringBuilder();
            foreach (var selection in selections)
            {
                // Rows and columns run from each selection's start up to start plus count,
                // exclusive. Example: Row 2 with RowCount 3 copies rows 2, 3 and 4.
                for (int row = selection.Row; row < selection.Row + selection.RowCount; row++)
                {
                    for (int column = selection.Column; column < selection.Column + selection.ColumnCount; column++)
                    {
                        if (column > selection.Column)
                        {
                            builder.Append('\t');
                        }
                        builder.Append(_sheetView.Cells[row, column].Text);
                    }
                    builder.AppendLine();
                }
            }
            // The text is stored under the string data type.
            DataObject copy = new DataObject();
            copy.SetData(typeof(string), builder.ToString());
            // Passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(copy, true);
        }



        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are removed before the child components are disposed.
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        
        

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Grid that hosts the sheet view. It fills the third row of the layout panel, below the
        /// title and timestamp labels.
        /// </summary>
        private DalleVex.Common.Controls.APSpread fpSpreadThieleSmall;
        private ApTableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// Right-aligned label in the layout's second row. Its visibility follows the
        /// show-measured-time setting.
        /// </summary>
        private Label labelTimeStamp;
        /// <summary>
        /// Centred label in the first row that shows the result's name.
        /// </summary>
        private Label labelTitle;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer2 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpSpreadThieleSmall = new DalleVex.Common.Controls.APSpread();
            this.tableLayoutPanel = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelTimeStamp = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadThieleSmall)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpreadThieleSmall
            // 
            this.fpSpreadThieleSmall.AccessibleDescription = "fpSpreadSweepPoints, Sheet1, Row 0, Column 0, ";
            this.fpSpreadThieleSmall.AllowUserZoom = false;
            this.fpSpreadThieleSmall.BackColor = System.Drawing.Color.Transparent;
            this.fpSpreadThieleSmall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSpreadThieleSmall.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadThieleSmall.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadThieleSmall.EditModeReplace = true;
            this.fpSpreadThieleSmall.FocusRenderer = defaultFocusIndicatorRenderer2;
            this.fpSpreadThieleSmall.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadThieleSmall.HorizontalScrollBar.Name = "";
            this.fpSpreadThieleSmall.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpSpreadThieleSmall.HorizontalScrollBar.TabIndex = 0;
            this.fpSpreadThieleSmall.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadThieleSmall.Location = new System.Drawing.Point(3, 33);
            this.fpSpreadThieleSmall.Name = "fpSpreadThieleSmall";
            namedStyle1.BackColor = System.Drawing.SystemColors.Control;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle2.BackColor = System.Drawing.SystemColors.Control;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.SystemColors.Control;
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle3.Renderer = cornerRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle8.BackColor = System.Drawing.SystemColors.Window;
            namedStyle8.CellType = generalCellType1;
            namedStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle8.Renderer = generalCellType1;
            this.fpSpreadThieleSmall.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle8});
            this.fpSpreadThieleSmall.RetainSelectionBlock = false;
            this.fpSpreadThieleSmall.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSpreadThieleSmall.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadThieleSmall.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpSpreadThieleSmall.Size = new System.Drawing.Size(802, 449);
            this.fpSpreadThieleSmall.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpSpreadThieleSmall.TabIndex = 21;
            this.fpSpreadThieleSmall.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadThieleSmall.VerticalScrollBar.Name = "";
            this.fpSpreadThieleSmall.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.fpSpreadThieleSmall.VerticalScrollBar.TabIndex = 0;
            this.fpSpreadThieleSmall.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.fpSpreadThieleSmall.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.fpSpreadThieleSmall, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelTimeStamp, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(808, 485);
            this.tableLayoutPanel.TabIndex = 24;
            // 
            // labelTimeStamp
            // 
            this.labelTimeStamp.AutoSize = true;
            this.labelTimeStamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTimeStamp.Location = new System.Drawing.Point(0, 15);
            this.labelTimeStamp.Margin = new System.Windows.Forms.Padding(0);
            this.labelTimeStamp.Name = "labelTimeStamp";
            this.labelTimeStamp.Size = new System.Drawing.Size(808, 15);
            this.labelTimeStamp.TabIndex = 25;
            this.labelTimeStamp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(808, 15);
            this.labelTitle.TabIndex = 24;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ThieleSmallDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ThieleSmallDisplay";
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadThieleSmall)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// These members pass the sheet view's calls straight on to this control.
        /// </summary>
        bool ISheetViewParent.Visible
        {
            get { return this.Visible; }
        }
        void ISheetViewParent.SuspendLayout()
        {
            this.SuspendLayout();
        }

        void ISheetViewParent.ResumeLayout()
        {
            this.ResumeLayout();
        }

        /// <summary>
        /// The caller owns the returned Graphics and has to dispose it.
        /// </summary>
        Graphics ISheetViewParent.CreateGraphics()
        {
            return this.CreateGraphics();
        }
        #endregion
    }
}
