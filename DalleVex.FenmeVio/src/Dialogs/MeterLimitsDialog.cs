/*
 * Lets the user edit a meter's lower and upper limits per channel in a three-column grid, pick the
 * unit from a list, and toggle the meter's settings through bound checkboxes. The meter
 * constructor binds the controls, subscribes to the meter's limit and track-first-channel events,
 * fills the unit list and builds the grid. OnLoad then sizes the columns and applies the row
 * locking. User edits go from CellChanged into the meter's limit collections, and the meter's
 * LimitValuesChanged events come back through UpdateLimitValue into the shared gridValues array,
 * which is written to the sheet whole. Every write the dialog makes to the grid runs under the
 * BLOCK_STRING key so that CellChanged ignores it, and Dispose detaches the events and unbinds the
 * checkboxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.Core;
using FarPoint.Win.Spread;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// A fixed-border dialog with no maximize or minimize box that is not shown in the taskbar.
    /// </summary>
    class MeterLimitsDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null with the parameterless constructor, and is set back to null in Dispose once
        /// the events are detached.
        /// </summary>
        private MeterResult meter = null;
        /// <summary>
        /// These indexes match the three designer columns Channel, Lower Limit and Upper Limit, and
        /// they index both the sheet and gridValues.
        /// </summary>
        private const int COLUMN_NAME = 0;
        private const int COLUMN_MIN = 1;
        private const int COLUMN_MAX = 2;
        /// <summary>
        /// The same key is used for every Blocker and for the IsBlocked check in CellChanged, so
        /// the two must stay equal.
        /// </summary>
        private const string BLOCK_STRING = "LevelMeterLimitBlock";
        /// <summary>
        /// Holds the sheet's text, one row per graph channel. InitGrid rebuilds it whole and
        /// UpdateLimitValue changes one cell at a time.
        /// </summary>
        public string[,] gridValues;

        /// <summary>
        /// May be null, in which case the Draw Limits button is hidden.
        /// </summary>
        private System.Action showDrawLimits;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private DalleVex.Components.SettingCheckBox checkBoxTrackFirstChannel;
        private DalleVex.Common.Controls.APSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ComboBox comboBoxUnits;
        private System.Windows.Forms.Label labelUnit;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.GroupBox groupBox1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxApplyUpperLimit;
        private DalleVex.Components.SettingCheckBox settingCheckBoxApplyLowerLimit;
        private DalleVex.Components.ImageManager imageManager1;
        private System.Windows.Forms.Button buttonClearLimits;
        private System.Windows.Forms.Button buttonDrawLimits;

        /// <summary>
        /// Builds only the controls; without a meter, InitGrid and the event wiring do not run.
        /// </summary>
        public MeterLimitsDialog() => InitializeComponent();

        public MeterLimitsDialog(MeterResult m, System.Action showdrawlimitsAction, HelpContextId helpId) : this()
        {
            meter = m;
            helpContextProvider1.SetContextId(this, helpId);
            showDrawLimits = showdrawlimitsAction;

            // The handler re-locks the follower rows whenever the setting changes.
            this.checkBoxTrackFirstChannel.Setting = m.TrackFirstChannelSetting;
            ((IBaseSetting)(this.meter.TrackFirstChannelSetting)).ValueChanged += new System.EventHandler(this.trackFirstChannelSetting_ValueChanged);

            this.settingCheckBoxApplyLowerLimit.Setting = m.LowerLimit.EnabledSetting;
            this.settingCheckBoxApplyUpperLimit.Setting = m.UpperLimit.EnabledSetting;

            meter.LowerLimit.LimitValuesChanged += LimitValuesChanged;
            meter.UpperLimit.LimitValuesChanged += LimitValuesChanged;

            fpSpread1_Sheet1.RowCount = m.ChannelCount;
            string curr = meter.Unit;

            int n;
            // If several entries equal the current unit, the last one stays selected; if none
            // does, nothing is selected.
            foreach (string s in meter.UnitList)
            {
                n = comboBoxUnits.Items.Add(s);
                if (s == curr)
                {
                    comboBoxUnits.SelectedIndex = n;
                }
            }

            // Handlers are attached only after the current unit is selected, so filling the list
            // does not write meter.Unit.
            comboBoxUnits.SelectedValueChanged += comboBoxUnits_SelectedValueChanged;
            comboBoxUnits.MouseWheel += comboBoxUnits_MouseWheel;

            // Shows a "no" cursor over column borders and a text cursor over cells, and allows
            // only single-cell selection.
            fpSpread1.SetCursor(CursorType.ColumnResize, System.Windows.Forms.Cursors.No);
            fpSpread1.SetCursor(CursorType.Normal, System.Windows.Forms.Cursors.IBeam);
            fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;

            InitGrid(fpSpread1_Sheet1);
            // Hidden when no action is given, so the click handler never calls a null action.
            this.buttonDrawLimits.Visible = showdrawlimitsAction != null;
        }

        /// <summary>
        /// Marks the wheel event handled so scrolling over the list cannot change the unit.
        /// </summary>
        private void comboBoxUnits_MouseWheel(object sender, MouseEventArgs e) => ((HandledMouseEventArgs)e).Handled = true;

        protected override void OnShown(EventArgs e)
        {
            // meter is null when the parameterless constructor is used, so the title is set only
            // with a meter.
            if (meter != null)
                this.Text = string.Format(Resources.EditMeterLimits, meter.Name);
            base.OnShown(e);
            // Focus is set after base.OnShown, once the form is visible.
            fpSpread1.Focus();
        }

        private void InitGrid(FarPoint.Win.Spread.SheetView sheet)
        {
            using (new Blocker(BLOCK_STRING))
            {
                // Rows follow GraphChannels and replace the ChannelCount set in the constructor;
                // gridValues then has one row per graph channel and three columns.
                sheet.RowCount = meter.GraphChannels.Count;
                // ColumnCount comes from the designer (3), so the array is GraphChannels.Count by
                // 3.
                gridValues = new string[sheet.RowCount, sheet.ColumnCount];

                var uc = meter.UpperLimit;
                var lc = meter.LowerLimit;

                for (int x = 0; x < sheet.RowCount; x++)
                {
                    var g = meter.GraphChannels[x];
                    sheet.Cells[x, COLUMN_NAME].ForeColor = g.Color;
                    sheet.Cells[x, COLUMN_NAME].Text = g.Label;
                    sheet.Cells[x, COLUMN_NAME].Locked = true;
                    sheet.Cells[x, COLUMN_NAME].CanFocus = false;

                    // The name column is stored too, so later writes of the whole array keep the
                    // labels.
                    gridValues[x, COLUMN_NAME] = g.Label; //should never change
                    // This reads the text without a unit argument, while UpdateLimitValue passes
                    // the selected unit.
                    gridValues[x, COLUMN_MIN] = lc.GetText(x);
                    gridValues[x, COLUMN_MAX] = uc.GetText(x);
                }

                // Writes the whole array starting at the top-left cell.
                sheet.SetArray(COLUMN_NAME, 0, gridValues);
            }
        }

        /// <summary>
        /// Re-reads one limit in the unit selected in the list. For example, channel 2 with isUpper
        /// true stores the upper text at gridValues[2, 2].
        /// </summary>
        private void UpdateLimitValue(int channel, bool isUpper)
        {
            using (new Blocker(BLOCK_STRING))
            {
                if (channel >= fpSpread1_Sheet1.RowCount) return; //if graph channels have changed (should only happen during pending edits)

                int col;
                string s;
                if (isUpper)
                {
                    col = COLUMN_MAX;
                    s = meter.UpperLimit.GetText(channel, comboBoxUnits.Text);
                }
                else
                {
                    col = COLUMN_MIN;
                    s = meter.LowerLimit.GetText(channel, comboBoxUnits.Text);
                }
                // Keeps gridValues in step with the meter, because the whole array, names
                // included, is written back to the sheet.
                gridValues[channel, col] = s;
                fpSpread1_Sheet1.SetArray(0, 0, gridValues);
            }
        }

        /// <summary>
        /// The list is a DropDownList, so its Text is always one of the UnitList entries.
        /// </summary>
        private void comboBoxUnits_SelectedValueChanged(object sender, EventArgs e)
        {
            using (new Blocker(BLOCK_STRING))
            {
                // Writes the unit only when it differs, inside the Blocker so grid refreshes that
                // follow are not taken as edits.
                if (meter.Unit != comboBoxUnits.Text)
                {
                    meter.Unit = comboBoxUnits.Text;
                }
            }
        }

        /// <summary>
        /// Rows are locked by the checkbox's Checked state and greyed by
        /// meter.TrackFirstLimitChannel. With 4 rows and the box checked, rows 1–3 are locked and
        /// row 0 stays editable; with 1 row the loop does nothing.
        /// </summary>
        private void UpdateRowStatus()
        {
            using (new Blocker(BLOCK_STRING))
            {
                bool b = this.checkBoxTrackFirstChannel.Checked;
                var c = meter.TrackFirstLimitChannel ? SystemColors.GrayText : SystemColors.WindowText;
                // Starts at row 1, so the first channel stays editable while the other rows are
                // locked to follow it.
                for (int i = 1; i < fpSpread1_Sheet1.Rows.Count; i++)
                {
                    fpSpread1_Sheet1.Cells[i, COLUMN_MIN].ForeColor = c;
                    fpSpread1_Sheet1.Cells[i, COLUMN_MAX].ForeColor = c;
                    fpSpread1_Sheet1.Cells[i, COLUMN_MIN].Locked = b;
                    fpSpread1_Sheet1.Cells[i, COLUMN_MIN].CanFocus = !b;
                    fpSpread1_Sheet1.Cells[i, COLUMN_MAX].Locked = b;
                    fpSpread1_Sheet1.Cells[i, COLUMN_MAX].CanFocus = !b;
                }
            }
        }

        private void trackFirstChannelSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateRowStatus();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            //auto column sizing doesn't kick in on drag and drop if big enough for scrolling
            int width = (fpSpread1.Width - SystemInformation.VerticalScrollBarWidth) / 3;
            fpSpread1_Sheet1.Columns[COLUMN_NAME].Width = width;
            fpSpread1_Sheet1.Columns[COLUMN_MIN].Width = width;
            fpSpread1_Sheet1.Columns[COLUMN_MAX].Width = width;
            // The ValueChanged handler runs only on change, so the starting lock state is applied
            // here.
            UpdateRowStatus();
            fpSpread1_Sheet1.SetActiveCell(0, 1); // AutoCell Edit crashes in NET45
        }

        /// <summary>
        /// Example: the user types into row 1 of the lower-limit column. l becomes the LowerLimit
        /// collection; if the text differs from the meter's and is not empty, SetText stores it,
        /// and the cell is then rewritten with the meter's own text for row 1.
        /// </summary>
        private void fpSpread1_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            // Grid writes made by this dialog run inside a Blocker with this key, so only user
            // edits reach the meter here; without the check each refresh would be written back as
            // a new limit.
            if (Blocker.IsBlocked(BLOCK_STRING)) return;
            // Name-column changes are ignored; that column is also locked.
            if (e.Column != COLUMN_MAX && e.Column != COLUMN_MIN) return;
            var l = e.Column == COLUMN_MIN ? meter.LowerLimit : meter.UpperLimit;
            var v = l.GetText(e.Row);
            var c = fpSpread1_Sheet1.Cells[e.Row, e.Column];
            // No change when the cell already matches the meter's text, such as a value that was
            // only re-entered.
            if (v == c.Text) return;

            // Non-empty text is parsed by the limit collection itself through SetText.
            if (c.Text.Length > 0)
            {
                l.SetText(e.Row, c.Text);
            }
            else
            {
                // An empty cell clears the limit for that channel by storing NaN instead of
                // parsing text.
                l.SetValueInternal(e.Row, double.NaN);
            }

            // Shows the text the meter produces for the value it kept, blocked so this write does
            // not re-enter the handler.
            using (new Blocker(BLOCK_STRING))
            {
                c.Text = l.GetText(e.Row);
            }
        }

        /// <summary>
        /// The passed value is not used; UpdateLimitValue reads the text again from the meter in
        /// the selected unit.
        /// </summary>
        private void LimitValuesChanged(int channel, MeterLimitValueCollection.MeterLimitValue val, bool isupper)
        {
            UpdateLimitValue(channel, isupper);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// buttonOK also carries DialogResult.OK, which InitializeComponent sets.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) => Close();

        private void buttonClearLimits_Click(object sender, EventArgs e)
        {
            // The grid is not changed here; it is refreshed only if the meter raises
            // LimitValuesChanged for the cleared channels.
            meter.ClearLimits();
        }

        private void buttonDrawLimits_Click(object sender, EventArgs e)
        {
            // Runs the drawing action before this dialog closes.
            showDrawLimits();
            // Close runs only after the action returns, so an exception in the action leaves the
            // dialog open.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Detaches from the meter's events so the meter no longer calls into this disposed
                // form; removal with a new delegate works because delegates with the same target
                // and method compare equal.
                if (meter != null)
                {
                    meter.LowerLimit.LimitValuesChanged -= LimitValuesChanged;
                    meter.UpperLimit.LimitValuesChanged -= LimitValuesChanged;
                    ((IBaseSetting)(this.meter.TrackFirstChannelSetting)).ValueChanged -= new System.EventHandler(this.trackFirstChannelSetting_ValueChanged);
                    meter = null;
                }

                // Unbinding the checkboxes stops them from referring to the meter's settings after
                // disposal.
                this.checkBoxTrackFirstChannel.Setting = null;
                this.settingCheckBoxApplyLowerLimit.Setting = null;
                this.settingCheckBoxApplyUpperLimit.Setting = null;
            }
            // The base Form disposal runs last, after the meter and the checkboxes are detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The sheet starts with 3 columns and 16 rows until the constructor
        /// resizes it. The name column is locked, CellChanged is wired here, the track-first
        /// checkbox starts checked, and the unit list is a DropDownList, so typed text is not
        /// allowed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterLimitsDialog));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fpSpread1 = new DalleVex.Common.Controls.APSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.checkBoxTrackFirstChannel = new DalleVex.Components.SettingCheckBox();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.labelUnit = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.settingCheckBoxApplyUpperLimit = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxApplyLowerLimit = new DalleVex.Components.SettingCheckBox();
            this.buttonClearLimits = new System.Windows.Forms.Button();
            this.buttonDrawLimits = new System.Windows.Forms.Button();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.helpContextProvider1.SetContextId(this.groupBox2, HelpContextId.None);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // fpSpread1
            // 
            resources.ApplyResources(this.fpSpread1, "fpSpread1");
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.fpSpread1, HelpContextId.None);
            this.fpSpread1.EditModeReplace = true;
            this.fpSpread1.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.HorizontalScrollBar.Name = "";
            this.fpSpread1.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSpread1.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.VerticalScrollBar.Name = "";
            this.fpSpread1.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.fpSpread1.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 3;
            this.fpSpread1_Sheet1.RowCount = 16;
            this.fpSpread1_Sheet1.RowHeader.ColumnCount = 0;
            this.fpSpread1_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Channel";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Lower Limit";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Upper Limit";
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = "Channel";
            this.fpSpread1_Sheet1.Columns.Get(0).Locked = true;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 130F;
            this.fpSpread1_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "Lower Limit";
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 105F;
            this.fpSpread1_Sheet1.Columns.Get(2).CellType = textCellType3;
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "Upper Limit";
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 105F;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpSpread1_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpread1_Sheet1_CellChanged);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // checkBoxTrackFirstChannel
            // 
            this.imageManager1.SetAPImageList(this.checkBoxTrackFirstChannel, "(none)");
            this.checkBoxTrackFirstChannel.Checked = true;
            this.checkBoxTrackFirstChannel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.helpContextProvider1.SetContextId(this.checkBoxTrackFirstChannel, HelpContextId.None);
            resources.ApplyResources(this.checkBoxTrackFirstChannel, "checkBoxTrackFirstChannel");
            this.checkBoxTrackFirstChannel.Name = "checkBoxTrackFirstChannel";
            this.checkBoxTrackFirstChannel.Setting = null;
            // 
            // comboBoxUnits
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxUnits, HelpContextId.None);
            this.comboBoxUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnits.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxUnits, "comboBoxUnits");
            this.comboBoxUnits.Name = "comboBoxUnits";
            // 
            // labelUnit
            // 
            this.imageManager1.SetAPImageList(this.labelUnit, "(none)");
            this.helpContextProvider1.SetContextId(this.labelUnit, HelpContextId.None);
            resources.ApplyResources(this.labelUnit, "labelUnit");
            this.labelUnit.Name = "labelUnit";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.helpContextProvider1.SetContextId(this.groupBox1, HelpContextId.None);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // settingCheckBoxApplyUpperLimit
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxApplyUpperLimit, "(none)");
            resources.ApplyResources(this.settingCheckBoxApplyUpperLimit, "settingCheckBoxApplyUpperLimit");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxApplyUpperLimit, HelpContextId.None);
            this.settingCheckBoxApplyUpperLimit.Name = "settingCheckBoxApplyUpperLimit";
            this.settingCheckBoxApplyUpperLimit.Setting = null;
            this.settingCheckBoxApplyUpperLimit.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxApplyLowerLimit
            // 
            this.imageManager1.SetAPImageList(this.settingCheckBoxApplyLowerLimit, "(none)");
            resources.ApplyResources(this.settingCheckBoxApplyLowerLimit, "settingCheckBoxApplyLowerLimit");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxApplyLowerLimit, HelpContextId.None);
            this.settingCheckBoxApplyLowerLimit.Name = "settingCheckBoxApplyLowerLimit";
            this.settingCheckBoxApplyLowerLimit.Setting = null;
            this.settingCheckBoxApplyLowerLimit.UseVisualStyleBackColor = true;
            // 
            // buttonClearLimits
            // 
            this.imageManager1.SetAPImageList(this.buttonClearLimits, "ImageManager");
            this.helpContextProvider1.SetContextId(this.buttonClearLimits, HelpContextId.None);
            resources.ApplyResources(this.buttonClearLimits, "buttonClearLimits");
            this.buttonClearLimits.Name = "buttonClearLimits";
            this.buttonClearLimits.Click += new System.EventHandler(this.buttonClearLimits_Click);
            // 
            // buttonDrawLimits
            // 
            this.imageManager1.SetAPImageList(this.buttonDrawLimits, "ImageManager");
            this.helpContextProvider1.SetContextId(this.buttonDrawLimits, HelpContextId.None);
            resources.ApplyResources(this.buttonDrawLimits, "buttonDrawLimits");
            this.buttonDrawLimits.Name = "buttonDrawLimits";
            this.buttonDrawLimits.UseVisualStyleBackColor = true;
            this.buttonDrawLimits.Click += new System.EventHandler(this.buttonDrawLimits_Click);
            // 
            // MeterLimitsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, HelpContextId.MeterLimitsDialog);
            this.Controls.Add(this.buttonDrawLimits);
            this.Controls.Add(this.buttonClearLimits);
            this.Controls.Add(this.settingCheckBoxApplyLowerLimit);
            this.Controls.Add(this.settingCheckBoxApplyUpperLimit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelUnit);
            this.Controls.Add(this.comboBoxUnits);
            this.Controls.Add(this.fpSpread1);
            this.Controls.Add(this.checkBoxTrackFirstChannel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeterLimitsDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
