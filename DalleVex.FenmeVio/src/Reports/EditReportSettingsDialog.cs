/*
 * Edits a report's settings in a modal dialog. OnLoad fills the controls from the report's
 * Settings and its ReportInfoKind state, and from then on edits live only in the controls and a
 * few fields. On OK, GenerateChangelist compares every control with the stored state and commits
 * the differing values as one batch. Custom Word layouts are edited through copies in
 * Report.TempReportsPath: new blobs are kept in addedReportHandles and copies in
 * editedReportFilePaths. OnFormClosing then writes copies back on OK or removes added blobs on
 * cancel, and deletes the copies. Handlers re-enter one another through control events, so
 * assignment order matters.
 */
namespace DalleVex.FenmeVio.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;

    using API;
    using Common.Controls;
    using Components;
    using Core;
    using State.Facade;
    using State.Statebase.Statevars.Concrete;
    using UserModel;
    using UserModel.Reports;

    using Om;
    using Om.Common;
    using Om.StatebaseServices;

    using Controls;
    using Dialogs;
    using UserModel.Services;
    using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;


    /// <summary>
    /// Summary description for EditReportSettingsDialog.
    /// </summary>
    internal class EditReportSettingsDialog : Form
    {
        /// <summary>
        /// Source of the initial margins, title, notes, graph size, logo alignment and scale, and
        /// of the advanced-mode flag that decides which controls and tabs appear. It stays null
        /// with the parameterless constructor, and OnLoad then loads nothing. Margins, title, notes
        /// and graph size are read from its Settings but compared against reportInfoState when
        /// changes are gathered.
        /// </summary>
        private readonly Report report;
        /// <summary>
        /// State variables that each commit is written against. LoadSettings reads most check
        /// boxes, the style, the auto save options and the layout from it. GenerateChangelist
        /// compares every control with its current values to decide what goes into the change list.
        /// </summary>
        private readonly ReportInfoKind reportInfoState;
        /// <summary>
        /// Computed once in the constructor from the stored graph size. Later edits and the reset
        /// button keep that original ratio rather than the ratio of the values now shown.
        /// </summary>
        private readonly double _aspectRatio;
        /// <summary>
        /// Layout blobs added in this session; they are removed if the dialog is cancelled.
        /// </summary>
        private readonly List<BlobHandle> addedReportHandles;
        /// <summary>
        /// Maps a layout handle to its temp copy. Copies are written back on OK and deleted when
        /// the dialog closes.
        /// </summary>
        private readonly Dictionary<BlobHandle, string> editedReportFilePaths;
        /// <summary>
        /// Working copy of the auto save folder. LoadSettings seeds it from state and the location
        /// selector edits it through the disconnected setting. GenerateChangelist compares it as a
        /// plain string, so any text difference, even in letter case, becomes a change.
        /// </summary>
        private string _autoSaveLocation;
        /// <summary>
        /// Null until LoadSettings creates it. Its active test reads the auto save checkbox, which
        /// is why EnableAutoSaveControls notifies it each time that checkbox changes.
        /// </summary>
        private DisconnectedStringSetting _autoSaveLocationSetting;
        /// <summary>
        /// A key shared by both directions of UpdateGraphSize.
        /// </summary>
        private const string BLOCKSTRING = "ReportGraphImageSize";

        /// <summary>
        /// Builds only the controls. The report, reportInfoState and the two tracking collections
        /// are left unassigned, and OnLoad skips LoadSettings.
        /// </summary>
        public EditReportSettingsDialog()
        {
            // Creates the controls and wires the designer's handlers. The graph size handlers are
            // not among them; LoadSettings attaches those after the stored sizes are in place.
            InitializeComponent();
        }

        /// <summary>
        /// maintainAspect chooses whether width and height edits are linked. reportInfo supplies
        /// the stored graph size used for the ratio and every value compared on commit.
        /// </summary>
        public EditReportSettingsDialog(Report report, ReportInfoKind reportInfo, bool maintainAspect)
            : this()
        {
            this.report = report;
            this.reportInfoState = reportInfo;
            // The ratio is height over width, e.g. 4.875 / 6.5 = 0.75. A value of 0 turns off
            // linked resizing in UpdateGraphSize.
            this._aspectRatio = maintainAspect ? this.reportInfoState.GraphHeight.Value / this.reportInfoState.GraphWidth.Value : 0;
            // Both collections start empty for each dialog. OnFormClosing reads them to decide
            // whether cancelling needs a prompt, which blobs to remove, which copies to write back
            // on OK and which temp files to delete.
            this.addedReportHandles = new List<BlobHandle>();
            this.editedReportFilePaths = new Dictionary<BlobHandle, string>();
        }

        /// <summary>
        /// Load startup values for controls that can be edited.
        /// </summary>
        private void LoadSettings()
        {
        	// Logo alignment items are added from the enum further down. The list index is later
        	// cast straight to LogoAlignment, so list order must match the enum values.
        	this.comboBoxLogoAlignment.Items.Clear();

            // The working location starts from state, not from report.Settings, and is committed
            // back to the same state variable.
            this._autoSaveLocation = this.reportInfoState.AutoSaveReportFileLocation.Value;
            // This must exist before the auto-save checkbox is set below. Setting Checked raises
            // CheckedChanged, which reaches EnableAutoSaveControls and calls OnActiveChanged on
            // this setting. Edits land in _autoSaveLocation and reach the state only through
            // GenerateChangelist.
            this._autoSaveLocationSetting = new DisconnectedStringSetting(() => this._autoSaveLocation, s => this._autoSaveLocation = s, () => this.checkBoxAutoSaveReport.Checked, s => s);
            
            // Margins are shown in the current culture's default number format. The Validated
            // handlers, GenerateChangelist and GetLocalRenderingOptions parse them in the same
            // culture, so the round trip holds while the culture stays the same.
            this.textBoxLeftMargin.Text = this.report.Settings.Margins.Left.ToString();
            this.textBoxTopMargin.Text = this.report.Settings.Margins.Top.ToString();
            this.textBoxRightMargin.Text = this.report.Settings.Margins.Right.ToString();
            this.textBoxBottomMargin.Text = this.report.Settings.Margins.Bottom.ToString();

            // Date and page number flags come from report.Settings but are committed against the
            // ShowDateAndTime and ShowPageNumbers variables of reportInfoState.
            this.checkBoxShowDateTime.Checked = this.report.Settings.ShowDateAndTime;
            this.checkBoxShowPageNumbers.Checked = this.report.Settings.ShowPageNumbers;
            // Title and notes are compared as strings on commit, so a trailing space or a line
            // break typed into the notes box counts as a change.
            this.textBoxTitle.Text = this.report.Settings.Title;
            this.textBoxNotes.Text = this.report.Settings.Notes;

            // Limits are set before the values because a NumericUpDown throws when Value falls
            // outside Minimum/Maximum.
            this.numericUpDnGraphWidth.Minimum = 3;
            // 21 is also the upper bound UpdateGraphSize clamps both sizes to. Changing a limit
            // here means changing the matching constant there; otherwise a clamped value could
            // fall outside the control's range.
            this.numericUpDnGraphWidth.Maximum = 21;
            // Height may go as low as 1 while width stops at 3. UpdateGraphSize clamps the height
            // it derives from width to 1 and the width it derives from height to 3, matching these
            // minimums.
            this.numericUpDnGraphHeight.Minimum = 1;
            this.numericUpDnGraphHeight.Maximum = 21;
            // Height is set before width, but no ValueChanged handlers are attached yet, so the
            // order has no linked effect and both stored values appear unchanged.
            this.numericUpDnGraphHeight.Value = (decimal)this.report.Settings.GraphHeight;
            this.numericUpDnGraphWidth.Value = (decimal)this.report.Settings.GraphWidth;

            // Handlers are attached only after the stored sizes are loaded, so loading them
            // triggers no aspect-ratio corrections.
            this.numericUpDnGraphWidth.ValueChanged += new EventHandler(this.numericUpDnGraphWidth_ValueChanged);
            // Each handler passes UpdateGraphSize a flag naming the side the user moved, so the
            // other side is the one recomputed.
            this.numericUpDnGraphHeight.ValueChanged += new EventHandler(this.numericUpDnGraphHeight_ValueChanged);
            // Leave repeats the same recalculation for the control being left.
            this.numericUpDnGraphWidth.Leave += new EventHandler(this.numericUpDnGraphWidth_Leave);           // update graph, as well
            // When the pair already fits the ratio, the comparisons in UpdateGraphSize assign
            // nothing, so a Leave after a ValueChanged makes no second adjustment.
            this.numericUpDnGraphHeight.Leave += new EventHandler(this.numericUpDnGraphHeight_Leave);

            // Of the check boxes set here, only the auto save box has a CheckedChanged handler;
            // setting the others raises nothing that this form handles.
            this.checkBoxShowFailedMeasurementResults.Checked = this.reportInfoState.ShowFailedResultsOnly.Value;
            this.checkBoxIncludeInstrumentInfo.Checked = this.reportInfoState.IncludeTelvirixInstrumentInfo.Value;
            // A stored true raises checkBoxAutoSaveReport_CheckedChanged at once, before the style
            // and format lists are filled. A stored false raises nothing because Checked is
            // already false. The explicit EnableAutoSaveControls call further down covers both
            // cases once the lists exist.
            this.checkBoxAutoSaveReport.Checked = this.reportInfoState.AutoSaveReport.Value;
            // Order matters here: when auto save is off, the EnableAutoSaveControls call further
            // down unchecks this box whatever the stored value was.
            this.checkBoxDisplayReport.Checked = this.reportInfoState.ShowReportWhenAutoSaved.Value;
            this.checkBoxShowSummary.Checked = this.reportInfoState.ShowMeasurementSummary.Value;
            this.checkBoxShowDetails.Checked = this.reportInfoState.ShowMeasurementDetails.Value;

            // The style list is filled in enum order so SelectedIndex and ReportType values
            // coincide; IsCustomReport and GenerateChangelist cast between them. Setting
            // SelectedIndex raises comboBoxReportStyle_SelectedIndexChanged, which rebuilds the
            // file format list.
            foreach (ReportType type in Enum.GetValues(typeof(ReportType)))
            {
                // Only the position in the list carries meaning; the text from ResourceService is
                // for display.
                this.comboBoxReportStyle.Items.Add(ResourceService.GetString(type));
            }
            // A stored style outside the list's range makes the ComboBox throw
            // ArgumentOutOfRangeException here.
            this.comboBoxReportStyle.SelectedIndex = (int)this.reportInfoState.Style.Value;

            // A stored layout handle takes precedence; without one, the entry is the resource name
            // of the stored layout type.
            string customLayout = this.reportInfoState.CustomReportLayoutHandle.Value != null ? 
                                    this.reportInfoState.CustomReportLayoutHandle.Value.Name : 
                                    ResourceService.GetString(this.reportInfoState.CustomReportLayoutType.Value);
            // LoadCustomLayoutCombo selects the entry whose text equals customLayout. The
            // resulting selection change runs comboBoxCustomLayout_SelectedIndexChanged, which
            // remembers that name and calls SelectCustomLayout.
            this.LoadCustomLayoutCombo(customLayout);

            // The selector is connected as a folder browser, so it picks directories. Its edits
            // flow through _autoSaveLocationSetting, and its enabled state follows the auto save
            // checkbox.
            this.filePathSelectorTextBoxLocation.Connect(string.Empty, this._autoSaveLocationSetting, null, FilePathSelectorTextBox.FileDialogType.FolderBrowser, true, null);
            // Gives the selector's first column the width of the save tab table's first column, so
            // its label lines up with the labels above it.
            this.filePathSelectorTextBoxLocation.SetColumnWidth(0, this.apTableLayoutPanelFilePathSettings.GetColumnWidths()[0]);

            // Each known stored name type checks exactly one of the three radios. Any other stored
            // value leaves all three unchecked, and GenerateChangelist then writes ModelName as
            // the fallback. Each change of Checked also runs
            // radioButtonAutoSaveFileNameType_CheckedChanged.
            this.radioButtonPromptForFileName.Checked = this.reportInfoState.AutoSaveReportFileNameType.Value == AutoSaveReportFileNameType.UserPrompt;
            this.radioButtonAutoGenerateFilename.Checked = this.reportInfoState.AutoSaveReportFileNameType.Value == AutoSaveReportFileNameType.ModelName;
            this.radioButtonFilePrefix.Checked = this.reportInfoState.AutoSaveReportFileNameType.Value == AutoSaveReportFileNameType.Prefix;
            // Prompt and prefix text are loaded whatever name type is stored, and both are
            // committed back the same way.
            this.textBoxPrompt.Text = this.reportInfoState.UserPromptText.Value;
            this.textBoxFilePrefix.Text = this.reportInfoState.AutoSaveReportFileNamePrefix.Value;

            // The style handler has already built this list. Rebuilding resets the selection to
            // index 0, so the stored format is applied only afterwards.
            this.LoadReportFormatComboBox();
            
            // Only the standard style restores the saved format. A custom style keeps the single
            // Word entry chosen by LoadReportFormatComboBox. A result of -1 leaves nothing
            // selected.
            if (this.reportInfoState.Style.Value == ReportType.Standard)
            {
                this.comboBoxFileFormat.SelectedIndex = this.GetIndexOfReportType(this.reportInfoState.AutoSaveReportFileFormat.Value);
            }

            // The four behavior radios share one container, so checking one of them unchecks the
            // others.
            switch (this.reportInfoState.UpdateReportBehavior.Value)
            {
                case ReportUpdateBehavior.MakeNew:
                    this.radioButtonMakeNew.Checked = true;
                    break;
                case ReportUpdateBehavior.Replace:
                    this.radioButtonReplace.Checked = true;
                    break;
                case ReportUpdateBehavior.Append:
                    this.radioButtonAppend.Checked = true;
                    break;
                case ReportUpdateBehavior.Update:
                    this.radioButtonUpdate.Checked = true;
                    break;
                default:
                    // An unknown stored behavior aborts loading rather than leaving no option
                    // checked.
                    throw new ArgumentOutOfRangeException();
            }

            // Called explicitly because CheckedChanged fires only on a change. It also applies the
            // style-dependent File Exists rules now that both lists are filled.
            this.EnableAutoSaveControls();
            // Applies the prompt and prefix enable rules for the loaded name type;
            // EnableAutoSaveControls has already run it once with the same inputs.
            this.EnableAutoSaveFileNameControls();

            // These six controls follow the advanced flag here. UpdateReportOptions at the end
            // hides the four option check boxes again for a custom style.
            this.labelReportStyle.Visible = this.report.ShowAdvancedReportSettings;
            this.comboBoxReportStyle.Visible = this.report.ShowAdvancedReportSettings;
            this.checkBoxShowFailedMeasurementResults.Visible = this.report.ShowAdvancedReportSettings;
            this.checkBoxIncludeInstrumentInfo.Visible = this.report.ShowAdvancedReportSettings;
            this.checkBoxShowSummary.Visible = this.report.ShowAdvancedReportSettings;
            this.checkBoxShowDetails.Visible = this.report.ShowAdvancedReportSettings;

		    // In basic mode the save tab is removed. Its controls remain fields of this form and
		    // GenerateChangelist still reads them.
		    if (!this.report.ShowAdvancedReportSettings)
		    {
                this.tabControl1.TabPages.Remove(this.tabPageSave);
                // Once removed, the tab is outside the form's control tree, so it has to be
                // disposed here.
                this.tabPageSave.Dispose();
                // Hides the four report option check boxes. In basic mode UpdateReportOptions
                // keeps them hidden for every style.
                this.ShowReportOptions(false);

		        // Switches the form's help topic to the basic one in place of the topic the
		        // designer registered.
		        this.helpContextProvider1.SetContextId(this, HelpContextId.EditReportSettingsDialog_Basic);
		    }

			
			// Entries are added in LogoAlignment enum order after the clear at the top of this
			// method, so the list index and the enum value coincide.
			foreach (LogoAlignment alignment in Enum.GetValues(typeof(LogoAlignment)))
			{
				this.comboBoxLogoAlignment.Items.Add(ResourceService.GetString(alignment));
			}
            // As with the style, a stored alignment outside the list's range throws here.
            this.comboBoxLogoAlignment.SelectedIndex = (int)this.report.Settings.LogoAlignment;
            // The image combo is given the empty-choice resource, the stored logo handle and the
            // picture box to fill. It also records image store changes, which OnFormClosing checks
            // and can undo through RestoreImages.
            this.imageBrowserComboBox1.Connect(FenmeVio.UserModel.Properties.UserModelResources.NoImage, this.report.ReportInfoState.LogoImageHandle.Value, this.pictureBoxLogo);
            // The size label is filled once here; afterwards
            // imageBrowserComboBox1_SelectedImageChanged keeps it current.
            this.UpdateLogoImageSizeLabel();
            // The scale is held as a decimal. GenerateChangelist and GetLocalRenderingOptions
            // round it back to an int.
            this.numericUpDownScaleLogo.Value = (decimal)this.report.Settings.LogoImageScalePercent;

            // Runs last so visibility reflects both the loaded style and the advanced flag.
            this.UpdateReportOptions();
        }

        /// <summary>
        /// Returns which index in the combobox corrseponds to the ReportExportFormat passed in.
        /// </summary>
        /// <param name="format">The format to find the index of.</param>
        /// <returns>The comboBox index corrsponding to that format.</returns>
        private int GetIndexOfReportType(ReportExportFormat format)
        {
            // this method depends on all of the obsolete formats to be at the end of the enum.
            int index = 0;
            // The index counts only non-special, non-obsolete fields, the same filter
            // LoadReportFormatComboBox uses, so the two loops must stay in step. IsSpecialName
            // skips the enum's value__ field. Returns -1 when the format is obsolete or absent.
            foreach (var field in typeof(ReportExportFormat).GetFields())
            {
                // Example: with fields A, B and C where only B is obsolete, C gives index 1
                // because B is not counted, and B gives -1.
                if (!field.IsSpecialName && !field.IsObsolete())
                {
                    // GetValue(null) reads the static field, which holds the enum member's value.
                    var temp = (ReportExportFormat)field.GetValue(null);
                    if (temp == format)
                    {
                        return index;
                    }
                    index++;
                }
            }

            return -1;
        }

        /// <summary>
        /// Used to show/hide options on the basic tab
        /// </summary>
        /// <param name="show">Whether or not the options should be shown</param>
        private void ShowReportOptions(bool show)
        {
            // Only visibility changes. Hidden check boxes keep their Checked state, and
            // GenerateChangelist still commits it.
            this.checkBoxShowFailedMeasurementResults.Visible = show;
            this.checkBoxIncludeInstrumentInfo.Visible = show;
            this.checkBoxShowSummary.Visible = show;
            this.checkBoxShowDetails.Visible = show;
        }

        #region graph size stuff

        /// <summary>
        /// Leave and ValueChanged both call UpdateGraphSize with the same side flag, so a pair
        /// already in ratio is left as it is.
        /// </summary>
        private void numericUpDnGraphHeight_Leave(object sender, EventArgs e)
        {
            this.UpdateGraphSize(false);
        }

        private void numericUpDnGraphWidth_Leave(object sender, EventArgs e)
        {
            this.UpdateGraphSize(true);
        }

        private void numericUpDnGraphWidth_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGraphSize(true);
        }

        private void numericUpDnGraphHeight_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateGraphSize(false);
        }

        /// <summary>
        /// The control opposite widthChanging is recomputed from the ratio. The source control is
        /// changed back when clamping moved the recomputed value.
        /// </summary>
        private void UpdateGraphSize(bool widthChanging)
        {
            // Setting either control's Value raises ValueChanged and comes back here. The Blocker
            // keyed by BLOCKSTRING turns those nested calls into no-ops, so each edit is adjusted
            // only once. A ratio of 0 means width and height are not linked.
            if (this._aspectRatio > 0 && !Blocker.IsBlocked(BLOCKSTRING))
            {
                // The using block disposes the Blocker when it ends, also when an assignment
                // throws.
                using (new Blocker(BLOCKSTRING))
                {
                    // Example with ratio 0.75 and width 8: height becomes 6, and 6 / 0.75 = 8
                    // leaves the width unchanged.
                    if (widthChanging)
                    {
                        // Need to know height from width.
                        // Note it could be above the max graph size and need to enforce that.
                        var temp = (double)this.numericUpDnGraphWidth.Value * this._aspectRatio;
                        // The clamps keep the value inside the height control's 1 to 21 range,
                        // because assigning a NumericUpDown value outside Minimum/Maximum throws.
                        if (temp > 21)
                        {
                            temp = 21;
                        }
                        if (temp < 1)
                        {
                            temp = 1;
                        }
                        // A control is assigned only when the decimals differ, so an equal value
                        // raises no further ValueChanged.
                        if (this.numericUpDnGraphHeight.Value != (Decimal)temp)
                        {
                            this.numericUpDnGraphHeight.Value = (Decimal)temp;
                        }
                        // but if the height is big enough to clamp, we may need to go back and modify the width
                        temp = temp / this._aspectRatio;
                        // Example with ratio 1.5: width 18 gives height 27, which is clamped to
                        // 21. Width is then pulled back to 21 / 1.5 = 14 so the ratio holds.
                        if (this.numericUpDnGraphWidth.Value != (Decimal)temp)
                        {
                            this.numericUpDnGraphWidth.Value = (Decimal)temp;
                        }
                    }
                    else
                    {
                        // Need to know width from height.
                        var temp = (double)this.numericUpDnGraphHeight.Value / this._aspectRatio;
                        // The same clamping, here against the width control's 3 to 21 range.
                        if (temp > 21)
                        {
                            temp = 21;
                        }
                        if (temp < 3)
                        {
                            temp = 3;
                        }
                        // Example with ratio 0.75 and height 3: width becomes 4, and 4 × 0.75 = 3
                        // leaves the height unchanged.
                        if (this.numericUpDnGraphWidth.Value != (Decimal)temp)
                        {
                            this.numericUpDnGraphWidth.Value = (Decimal)temp;
                        }
                        // but if the width is big enough to clamp, we may need to go back and modify the height
                        temp = temp * this._aspectRatio;
                        // Example with ratio 0.75: height 18 gives width 24, which is clamped to
                        // 21. Height then becomes 21 × 0.75 = 15.75.
                        if (this.numericUpDnGraphHeight.Value != (Decimal)temp)
                        {
                            this.numericUpDnGraphHeight.Value = (Decimal)temp;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads pictureBoxLogo, which imageBrowserComboBox1 fills when a logo is chosen. The label
        /// shows pixels, for example "(120 x 40)".
        /// </summary>
        private void UpdateLogoImageSizeLabel()
        {
            // Shows the image's pixel size, or nothing when no logo is set.
            this.labelLogoSize.Text = this.pictureBoxLogo.Image != null ?
                                      $"({this.pictureBoxLogo.Image.Width} x {this.pictureBoxLogo.Image.Height})" :
                                      string.Empty;
        }

        #region Custom Report Layout

        /// <summary>
        /// Rebuilds the layout list in enum order with every layout blob name inserted before the
        /// ModelName entry. It then selects customLayout by text and widens the drop-down to fit
        /// the longest name.
        /// </summary>
        private void LoadCustomLayoutCombo(string customLayout)
        {
            // Clearing drops the designer's placeholder items.
            this.comboBoxCustomLayout.Items.Clear();


            // Starts at 0, so when there are no names the drop-down keeps the box's own width.
            var width = 0F;
            // Names are measured with the combo's own Graphics and font; the using block releases
            // the Graphics after the loop.
            using (var g = this.comboBoxCustomLayout.CreateGraphics())
            {
	            foreach (CustomReportLayout index in Enum.GetValues(typeof(CustomReportLayout)))
                {
                    // Layout blob names are inserted just before the ModelName entry. Elsewhere
                    // index 0 counts as built-in and the last entry as the browse entry, so this
                    // ordering must hold.
                    if (index == CustomReportLayout.ModelName)
                    {
                        // Blob names appear in the order the store returns them.
                        var docNames = BlobStore.Instance.GetBlobsOfType(BlobType.ReportLayoutFile);
                        foreach (var doc in docNames)
                        {
                            SizeF s = g.MeasureString(doc.Name, this.comboBoxCustomLayout.Font);
                            width = Math.Max(width, s.Width);
                            this.comboBoxCustomLayout.Items.Add(doc.Name);
                        }
                    }

                    // Enum entries show resource text. LoadSettings passes that same text for a
                    // stored layout type, and SelectCustomLayout compares against it.
                    var name = ResourceService.GetString(index);

                    SizeF temp = g.MeasureString(name, this.comboBoxCustomLayout.Font);
                    // Example: names measuring 120.5 and 180.2 pixels leave width at 180.2, so the
                    // drop-down becomes 190 pixels unless the box is wider.
                    width = Math.Max(width, temp.Width);

                    this.comboBoxCustomLayout.Items.Add(name);
                }
            }

			// Selecting raises comboBoxCustomLayout_SelectedIndexChanged when the index changes,
			// which can re-enter SelectCustomLayout.
			this.comboBoxCustomLayout.SelectedItem = customLayout;
            // The drop-down is widened to the widest measured name plus 10 pixels, never narrower
            // than the box.
            this.comboBoxCustomLayout.DropDownWidth = Math.Max(this.comboBoxCustomLayout.Width, (int)(width + 10F));
        }

        /// <summary>
        /// Loads the combobox containing the different report formats you can export the report as.
        /// </summary>
        private void LoadReportFormatComboBox()
        {
            // Clearing first means every call starts from an empty list for the current style.
            this.comboBoxFileFormat.Items.Clear();
            // IsCustomReport reads the style list, so this rebuild must follow a style change, as
            // it does in comboBoxReportStyle_SelectedIndexChanged.
            if (this.IsCustomReport)
            {
                // A custom style offers one plain-string Word entry. It is not a
                // ReportExportFormatItem, which GenerateChangelist and EnableAppend check for.
                this.comboBoxFileFormat.Items.Add(Properties.Resources.WordExportFileFormat);
            }
            else
            {
                foreach (var field in typeof(ReportExportFormat).GetFields())
                {
                    if (!field.IsSpecialName && !field.IsObsolete())
                    {
                        var temp = (ReportExportFormat)field.GetValue(null);
                        // Each entry wraps the enum value, so the list shows resource text while
                        // GenerateChangelist and EnableAppend read the value back.
                        this.comboBoxFileFormat.Items.Add(new ReportExportFormatItem(temp));
                    }
                }
            }
            // The first entry is always selected. This raises
            // comboBoxFileFormat_SelectedIndexChanged; LoadSettings later overrides the choice for
            // the standard style.
            this.comboBoxFileFormat.SelectedIndex = 0;
        }

        /// <summary>
        /// This class is just used to help get the english name for display purposes.
        /// </summary>
        private class ReportExportFormatItem
        {
            /// <summary>
            /// The wrapped value, read after the selected item is cast with as.
            /// </summary>
            public readonly ReportExportFormat Format;

            public ReportExportFormatItem(ReportExportFormat format)
            {
                this.Format = format;
            }

            /// <summary>
            /// ComboBox displays each item's ToString, so this resource text is what the user sees.
            /// </summary>
            public override string ToString()
            {
                return this.Format.ToResourceString();
            }
        }

        #endregion

        #region Form event overrides

        /// <summary>
        /// Settings are applied after base.OnLoad, so Load event subscribers run before any control
        /// is filled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The parameterless constructor leaves report null, and then nothing is loaded.
            if (this.report != null)
            {
                this.LoadSettings();
            }
        }

        /// <summary>
        /// Decides how the dialog's temporary work ends. Cancel-like closes may prompt and then
        /// undo, and OK writes edited copies back. Both paths then delete the temp copies.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // On Application.Exit this returns at once: no prompt, no removal of added layouts, no
            // temp file cleanup.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                // base.OnFormClosing is skipped on this path as well, so FormClosing subscribers
                // are not raised.
                return;
            }

            // Any close other than OK (Cancel, Escape, the close box) is handled as a cancel.
            if (this.DialogResult != DialogResult.OK)
            {
                try
                {
                    // Builds the same list OK would commit, but only to detect edits; nothing is
                    // committed on this path.
                    var changeList = this.GenerateChangelist();

                    // The prompt appears only if something would be lost: a changed setting, a
                    // layout added or edited in this session, or a changed image store.
                    var doUndo = changeList.Count > 0;
                    doUndo |= this.addedReportHandles.Count > 0;
                    doUndo |= this.editedReportFilePaths.Count > 0;
                    doUndo |= this.imageBrowserComboBox1.BlobStoreChanged;
                    if (doUndo)
                    {
                        var result = MessageBox.Show(
                                                     this.Owner,
                                                     Properties.Resources.AreYouSureCancelChanges,
                                                     Properties.Resources.CancelChangesTitle,
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question
                                                    );
                        // Answering No keeps the dialog open and also skips the temp file cleanup
                        // below, so edited layout copies stay in place.
                        if (result == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Yes rolls back image store changes; layouts added in this session are
                        // removed just below.
                        this.imageBrowserComboBox1.RestoreImages();
                    }

                    // Runs after a Yes answer or when nothing needed a prompt. In the second case
                    // the list is empty, so nothing is removed.
                    foreach (var handle in this.addedReportHandles)
                    {
                        BlobStore.Instance.RemoveBlob(handle);
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                    // A failed rollback keeps the dialog open.
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // A failed write-back keeps the dialog open and returns before the temp copies are
                // deleted. Settings already committed by buttonOK_Click stay committed.
                try
                {
                    // over write the new layout
                    foreach (var handle in this.editedReportFilePaths.Keys)
                    {
                        // On OK, each edited temp copy is written back into its layout blob;
                        // buttonOK_Click has already committed the settings.
                        OmManager.Instance.ReplaceBlobs(new[] { handle }, this.editedReportFilePaths[handle], false);
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                    e.Cancel = true;
                    return;
                }
            }

            // delete the temp files
            foreach (var handle in this.editedReportFilePaths.Keys)
            {
                // Deletion errors of any kind are swallowed, so a locked copy stays in the temp
                // folder.
                var path = this.editedReportFilePaths[handle];
                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch (Exception) { }
            }

            // base.OnFormClosing raises FormClosing after the cleanup above has already run.
            base.OnFormClosing(e);
        }

        #endregion

        #region Top button handlers

        /// <summary>
        /// Validated runs after the text box loses focus and validates. Parsed text is rewritten
        /// clamped and in the default format, so "1.50" becomes "1.5" and "3" becomes "2.5".
        /// </summary>
        private void textBoxLeftMargin_Validated(object sender, EventArgs e)
        {
            float result;
            if (float.TryParse(this.textBoxLeftMargin.Text, out result))
            {
                // Left and right are clamped to 0 through 2.5. Unparsable text reverts to the
                // saved margin.
                this.textBoxLeftMargin.Text = this.LimitMargin(result, 2.5);
            }
            else
            {
                // Unparsable text, including an empty box, reverts to the value from
                // report.Settings, the same source LoadSettings showed.
                this.textBoxLeftMargin.Text = this.report.Settings.Margins.Left.ToString();
            }
        }

        private void textBoxTopMargin_Validated(object sender, EventArgs e)
        {
            float result;
            if (float.TryParse(this.textBoxTopMargin.Text, out result))
            {
                // Top and bottom allow up to 3.5, so 4 becomes 3.5 and -1 becomes 0.
                this.textBoxTopMargin.Text = this.LimitMargin(result, 3.5);
            }
            else
            {
                this.textBoxTopMargin.Text = this.report.Settings.Margins.Top.ToString();
            }
        }

        /// <summary>
        /// Right uses the same 2.5 limit as left.
        /// </summary>
        private void textBoxRightMargin_Validated(object sender, EventArgs e)
        {
            float result;
            if (float.TryParse(this.textBoxRightMargin.Text, out result))
            {
                this.textBoxRightMargin.Text = this.LimitMargin(result, 2.5);
            }
            else
            {
                this.textBoxRightMargin.Text = this.report.Settings.Margins.Right.ToString();
            }
        }

        /// <summary>
        /// Bottom uses the same 3.5 limit as top.
        /// </summary>
        private void textBoxBottomMargin_Validated(object sender, EventArgs e)
        {
            float result;
            if (float.TryParse(this.textBoxBottomMargin.Text, out result))
            {
                this.textBoxBottomMargin.Text = this.LimitMargin(result, 3.5);
            }
            else
            {
                this.textBoxBottomMargin.Text = this.report.Settings.Margins.Bottom.ToString();
            }
        }

        /// <summary>
        /// Clamps to 0 through maxVal and returns the value as current-culture text, the culture
        /// the Parse calls in GenerateChangelist and GetLocalRenderingOptions also use.
        /// </summary>
        private string LimitMargin(double val, double maxVal)
        {
            // Example: -0.5 with limit 2.5 gives 0, 1.25 gives 1.25 and 9 gives 2.5.
            val = Math.Min(maxVal, Math.Max(val, 0));
            return val.ToString();
        }

        #endregion

        #region Bottom button handlers

        /// <summary>
        /// The OK button carries DialogResult.OK, which is already set when this handler runs.
        /// Setting None on failure keeps the dialog open. Changes are committed in one batch, and
        /// only when something differs.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs before the form closes. With DialogResult OK, OnFormClosing then writes edited
            // layout copies back; with None the form stays open.
            try
            {
                var changeList = this.GenerateChangelist();
                if (changeList.Count > 0)
                {
                    // All differing settings go to CommitMultipleChanges in a single call.
                    OmManager.Instance.CommitMultipleChanges(changeList);
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Gathers together all the setting changes and returns them as a list.
        /// </summary>
        /// <returns></returns>
        private List<StatebaseChange> GenerateChangelist()
        {
            // Each AddScalarChange adds an entry only when the control differs from the stored
            // value, so an empty list means nothing was edited. OnFormClosing relies on that to
            // skip the cancel prompt.
            var changeList = new List<StatebaseChange>();

            // if reportInfoState is null, then we are in a weird situation where we either have no tabs selected or we are
            // trying to close the window when we have no tabs selected.
            // in general, it means we can't possibly have changed anything in the settings dialog, so we can just return
            if (this.reportInfoState != null)
            {
                //General
                AddScalarChange(changeList, this.reportInfoState.ShowDateAndTime, this.checkBoxShowDateTime.Checked);
                AddScalarChange(changeList, this.reportInfoState.ShowPageNumbers, this.checkBoxShowPageNumbers.Checked);
                // Title and notes are compared as strings, so changes in case, whitespace or line
                // breaks all count.
                AddScalarChange(changeList, this.reportInfoState.Title, this.textBoxTitle.Text);
                AddScalarChange(changeList, this.reportInfoState.Notes, this.textBoxNotes.Text);

                // The list index is cast to the enum, which holds only while the list is filled in
                // enum order.
                AddScalarChange(changeList, this.reportInfoState.LogoAlignment, (LogoAlignment)this.comboBoxLogoAlignment.SelectedIndex);
                // The image combo builds its own change against the logo handle; a null result
                // adds nothing.
                var imageChange = this.imageBrowserComboBox1.GetImageChange(this.reportInfoState.LogoImageHandle);
                if (imageChange != null)
                {
                    changeList.Add(imageChange);
                }
                // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to
                // even (12.5 becomes 12).
                AddScalarChange(changeList, this.reportInfoState.LogoImageScalePercent, Convert.ToInt32(this.numericUpDownScaleLogo.Value));

                //Margins
                AddScalarChange(changeList, this.reportInfoState.LeftMargin, Double.Parse(this.textBoxLeftMargin.Text));
                // Margins are parsed from the current text in the current culture. Text equal to
                // the stored double, such as "1" against 1.0, adds no change.
                AddScalarChange(changeList, this.reportInfoState.RightMargin, Double.Parse(this.textBoxRightMargin.Text));
                AddScalarChange(changeList, this.reportInfoState.TopMargin, Double.Parse(this.textBoxTopMargin.Text));
                AddScalarChange(changeList, this.reportInfoState.BottomMargin, Double.Parse(this.textBoxBottomMargin.Text));

                //Graphs
                AddScalarChange(changeList, this.reportInfoState.GraphHeight, (double)this.numericUpDnGraphHeight.Value);
                // Graph sizes are converted from the controls' decimals to doubles. A stored 4.875
                // and a control showing 4.875 add no change.
                AddScalarChange(changeList, this.reportInfoState.GraphWidth, (double)this.numericUpDnGraphWidth.Value);

                //Report style
                AddScalarChange(changeList, this.reportInfoState.Style, (ReportType)this.comboBoxReportStyle.SelectedIndex);

                // Report options
                AddScalarChange(changeList, this.reportInfoState.ShowFailedResultsOnly, this.checkBoxShowFailedMeasurementResults.Checked);

                // Save tab settings are gathered in basic mode too, where the removed tab's
                // controls still hold their loaded values.
                AddScalarChange(changeList, this.reportInfoState.AutoSaveReport, this.checkBoxAutoSaveReport.Checked);
                // The format is recorded only while auto save is on, and only for a
                // ReportExportFormatItem. The custom style's Word entry is a plain string and
                // records nothing.
                if (this.comboBoxFileFormat.Enabled)
                {
                    var format = this.comboBoxFileFormat.SelectedItem as ReportExportFormatItem;
                    if (format != null)
                    {
                        AddScalarChange(changeList, this.reportInfoState.AutoSaveReportFileFormat, format.Format);
                    }
                }

                // The location is taken from the field the disconnected setting writes to.
                AddScalarChange(changeList, this.reportInfoState.AutoSaveReportFileLocation, this._autoSaveLocation);

                // Index 0 is the built-in layout. Every other entry, including named layout blobs,
                // counts as ModelName.
                var newCustomLayoutType = this.comboBoxCustomLayout.SelectedIndex == 0 ?
                                        CustomReportLayout.BuiltIn :
                                        CustomReportLayout.ModelName;
                // The CustomReportLayout value is cast to ReportLayout, the stored setting's type,
                // and keeps its underlying number.
                AddScalarChange(changeList, this.reportInfoState.CustomReportLayoutType, (ReportLayout)newCustomLayoutType);
                var newHandle = this.CustomLayoutHandle;
                // CustomLayoutHandle is null for the built-in entry or when no blob has the
                // selected name.
                if (!BlobHandle.HandlesAreEqual(this.reportInfoState.CustomReportLayoutHandle.Value, newHandle))
                {
                    // Handle changes bypass AddScalarChange. HandlesAreEqual decides equality, and
                    // a differing handle, null included, is added directly.
                    changeList.Add(new ScalarChange(this.reportInfoState.CustomReportLayoutHandle, newHandle));
                }
                
                AutoSaveReportFileNameType fileNameType;
                // When no radio is checked, the name type falls back to ModelName.
                if (this.radioButtonAutoGenerateFilename.Checked)
                {
                    fileNameType = AutoSaveReportFileNameType.ModelName;
                }
                else if (this.radioButtonPromptForFileName.Checked)
                {
                    fileNameType = AutoSaveReportFileNameType.UserPrompt;
                }
                else if (this.radioButtonFilePrefix.Checked)
                {
                    fileNameType = AutoSaveReportFileNameType.Prefix;
                }
                else
                {
                    fileNameType = AutoSaveReportFileNameType.ModelName;
                }
                AddScalarChange(changeList, this.reportInfoState.AutoSaveReportFileNameType, fileNameType);
                // Prefix and prompt text are committed whichever name type is chosen.
                AddScalarChange(changeList, this.reportInfoState.AutoSaveReportFileNamePrefix, this.textBoxFilePrefix.Text);
                AddScalarChange(changeList, this.reportInfoState.IncludeTelvirixInstrumentInfo, this.checkBoxIncludeInstrumentInfo.Checked);
                AddScalarChange(changeList, this.reportInfoState.UserPromptText, this.textBoxPrompt.Text);

                // Display report is off whenever auto save is off, because EnableAutoSaveControls
                // unchecks it.
                AddScalarChange(changeList, this.reportInfoState.ShowReportWhenAutoSaved, this.checkBoxDisplayReport.Checked);
                AddScalarChange(changeList, this.reportInfoState.ShowMeasurementDetails, this.checkBoxShowDetails.Checked);
                AddScalarChange(changeList, this.reportInfoState.ShowMeasurementSummary, this.checkBoxShowSummary.Checked);

                // MakeNew is also the value when no behavior radio is checked.
                var updateBehavior = ReportUpdateBehavior.MakeNew;
                if (this.radioButtonMakeNew.Checked)
                {
                    updateBehavior = ReportUpdateBehavior.MakeNew;
                }
                else if (this.radioButtonReplace.Checked)
                {
                    updateBehavior = ReportUpdateBehavior.Replace;
                }
                else if (this.radioButtonAppend.Checked)
                {
                    updateBehavior = ReportUpdateBehavior.Append;
                }
                else if (this.radioButtonUpdate.Checked)
                {
                    updateBehavior = ReportUpdateBehavior.Update;
                }
                AddScalarChange(changeList, this.reportInfoState.UpdateReportBehavior, updateBehavior);
            }

            // Empty when nothing differs or when reportInfoState is null.
            return changeList;
        }

        /// <summary>
        /// Doubles are compared exactly, so 4.8750001 against 4.875 adds a change.
        /// </summary>
        private static void AddScalarChange(ICollection<StatebaseChange> changes, IDoubleKind_ReadWrite var, double proposedValue)
        {
            if (var.Value != proposedValue)
            {
                changes.Add(new ScalarChange(var, proposedValue));
            }
        }

        private static void AddScalarChange(ICollection<StatebaseChange> changes, IBoolKind_ReadWrite var, bool proposedValue)
        {
            if (var.Value != proposedValue)
            {
                changes.Add(new ScalarChange(var, proposedValue));
            }
        }

        /// <summary>
        /// Used for the logo scale percent.
        /// </summary>
        private static void AddScalarChange(ICollection<StatebaseChange> changes, IIntKind_ReadWrite var, int proposedValue)
        {
            if (var.Value != proposedValue)
            {
                changes.Add(new ScalarChange(var, proposedValue));
            }
        }

        /// <summary>
        /// Strings are compared by value with !=, so a null stored value and an empty text box
        /// count as different.
        /// </summary>
        private static void AddScalarChange(ICollection<StatebaseChange> changes, IStringKind_ReadWrite var, string proposedValue)
        {
            if (var.Value != proposedValue)
            {
                changes.Add(new ScalarChange(var, proposedValue));
            }
        }

        /// <summary>
        /// Equals is used because T is unconstrained, so == is not available.
        /// </summary>
        private static void AddScalarChange<T>(ICollection<StatebaseChange> changes, IEnumKind_ReadWrite<T> var, T proposedValue)
        {
            // For enums, Equals on the boxed value matches only the same enum type with the same
            // underlying number.
            if (!var.Value.Equals(proposedValue))
            {
                changes.Add(new ScalarChange(var, proposedValue));
            }
        }

        /// <summary>
        /// Shows the topic registered for this form, which LoadSettings switches in basic mode.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        #endregion

        /// <summary>
        /// Raised by user clicks, and by LoadSettings when a stored true is loaded.
        /// </summary>
        private void checkBoxAutoSaveReport_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableAutoSaveControls();
        }

        /// <summary>
        /// Sets the enabled state of every auto save control from the checkbox. It then reapplies
        /// the File Exists and file name rules, which depend on the checkbox as well.
        /// </summary>
        private void EnableAutoSaveControls()
        {
            var usourceEnable = this.checkBoxAutoSaveReport.Checked;
            // The location setting's active test reads this checkbox, so the setting is told the
            // state changed.
            this._autoSaveLocationSetting.OnActiveChanged();
            // The location selector, the three name type radios and the display box follow the
            // checkbox.
            this.filePathSelectorTextBoxLocation.Enabled = usourceEnable;
            this.radioButtonAutoGenerateFilename.Enabled = usourceEnable;
            this.radioButtonPromptForFileName.Enabled = usourceEnable;
            this.radioButtonFilePrefix.Enabled = usourceEnable;
            this.checkBoxDisplayReport.Enabled = usourceEnable;
            if (!usourceEnable)
            {
                // if not auto-saving, we don't want to auto-display, either, and will simulate that by disabling AND unchecking
                this.checkBoxDisplayReport.Checked = false;
            }

            // A disabled format list makes GenerateChangelist skip the stored format entirely.
            this.labelFileFormat.Enabled = usourceEnable;
            this.comboBoxFileFormat.Enabled = usourceEnable;

            // EnableAppend runs here and again inside EnableAutoSaveFileNameControls with the same
            // argument.
            this.EnableAppend(usourceEnable);
            this.EnableAutoSaveFileNameControls();
        }

        /// <summary>
        /// Enable the Replace, Append, Update options for the 'File Exists' section of the auto save tab
        /// </summary>
        /// <param name="autoSave">true if we are doing an auto save, and have access to all the options</param>
        private void EnableAppend(bool autoSave)
        {
            // if we are not autosaving, we must be wanting to export the model.
            if (!autoSave)
            {
                // If the option model is the currently selected option, but you then disable autosaving, we need to move off that option
                // and act like it is disabled.
                // ReportExportFormat.Model isn't actually an option in the combobox, but it's what we use when we are exporting the model,
                // so we need to move off for the case where we may uncheck 'auto save' when the option model is checked.
                if (this.radioButtonAutoGenerateFilename.Checked)
                {
                    this.radioButtonMakeNew.Checked = true;
                }

                // Every control in the group except the label is disabled, the divider and all
                // four radios included.
                foreach (var control in this.apTableLayoutFileExists.Controls)
                {
                    var con = control as Control;
                    if (con != null && con != this.labelFileExists) // we don't want to disable the label
                    {
                        con.Enabled = false;
                    }
                }

                // While auto save is off, Update stays visible for a custom style even though it
                // is disabled.
                this.radioButtonUpdate.Visible = this.IsCustomReport;
                return;
            }

            // A custom style starts out allowed. A selected format item overrides that, so for a
            // standard style only the Model format allows appends.
            var enableAppends = this.IsCustomReport;
            var item = this.comboBoxFileFormat.SelectedItem as ReportExportFormatItem;
            if (item != null)
            {
                enableAppends = item.Format == ReportExportFormat.Model;
            }
            // Auto generated file names rule appends out whatever the style and format.
            enableAppends &= !this.radioButtonAutoGenerateFilename.Checked;

            // Make new is always offered while auto saving; the branch above disables it along
            // with the rest of the group.
            this.radioButtonMakeNew.Enabled = true;

            // Example: a standard style with the Model format and the prompt radio checked gives
            // true. Replace and Append are then enabled, and Update stays disabled and hidden.
            if (!enableAppends)
            {
                this.radioButtonAppend.Enabled = false;
                this.radioButtonUpdate.Enabled = false;
                // With auto generated names Replace is disabled too, leaving Make new as the only
                // choice.
                if (this.radioButtonAutoGenerateFilename.Checked)
                {
                    this.radioButtonMakeNew.Checked = true;
                    this.radioButtonReplace.Enabled = false;
                }
                else
                {
                    this.radioButtonReplace.Enabled = true;
                }

                // if they had selected one of the options we don't want to allow, then move to an option that is enabled.
                if (this.radioButtonUpdate.Checked || this.radioButtonAppend.Checked)
                {
                    this.radioButtonMakeNew.Checked = true;
                }
            }
            else
            {
                this.radioButtonReplace.Enabled = true;
                this.radioButtonAppend.Enabled = true;
                // Update is enabled only for a custom style and is hidden for others.
                this.radioButtonUpdate.Enabled = this.IsCustomReport;
            }
            // Visibility is set on both paths, so a style change while auto save is off still
            // shows or hides Update.
            this.radioButtonUpdate.Visible = this.IsCustomReport;
        }

        /// <summary>
        /// Raised by each of the three file name radios whenever its Checked value changes, so one
        /// click can run it twice.
        /// </summary>
        private void radioButtonAutoSaveFileNameType_CheckedChanged(object sender, EventArgs e)
        {
            this.EnableAutoSaveFileNameControls();
        }

        /// <summary>
        /// Helper function to enable the different contols for file name options
        /// </summary>
        private void EnableAutoSaveFileNameControls()
        {
            // The prompt and prefix fields are usable only when their radio is chosen and auto
            // save is on.
            this.labelPrompt.Enabled =
                this.radioButtonPromptForFileName.Checked && this.checkBoxAutoSaveReport.Checked;
            this.textBoxPrompt.Enabled =
                this.radioButtonPromptForFileName.Checked && this.checkBoxAutoSaveReport.Checked;
            this.labelFilePrefix.Enabled =
                this.radioButtonFilePrefix.Checked && this.checkBoxAutoSaveReport.Checked;
            this.textBoxFilePrefix.Enabled =
                this.radioButtonFilePrefix.Checked && this.checkBoxAutoSaveReport.Checked;
            // EnableAppend runs again because the auto generated radio changes which File Exists
            // options are allowed.
            this.EnableAppend(this.checkBoxAutoSaveReport.Checked);
        }

        #region Standard Report

        #region Standard Report Style

        #region Custom Report Layout


        /// <summary>
        /// Display text of the layout to keep selected; null until the first selection event
        /// records a name.
        /// </summary>
        private string lastCustomLayout;

        private void SelectCustomLayout()
        {
            // Names match case-insensitively; with no match the first entry is chosen. Add tags is
            // disabled while the first entry is selected.
            for (var i = 0; i < this.comboBoxCustomLayout.Items.Count; i++)
            {
                // Compare with ignoreCase set to true uses the current culture.
                if (string.Compare(this.comboBoxCustomLayout.Items[i].ToString(), this.lastCustomLayout, true) == 0)
                {
                    // This raises comboBoxCustomLayout_SelectedIndexChanged, which records the
                    // same name and calls back here. That second pass finds the same index and
                    // stops.
                    this.comboBoxCustomLayout.SelectedIndex = i;
                    break;
                }
            }

            if (this.comboBoxCustomLayout.SelectedIndex == -1)
            {
                this.comboBoxCustomLayout.SelectedIndex = 0;
            }

            this.buttonAddTags.Enabled = this.comboBoxCustomLayout.SelectedIndex != 0;
        }

        /// <summary>
        /// Null before the first selection, so the first event always runs.
        /// </summary>
        private int? lastCustomLayoutSelectedIndex;

        /// <summary>
        /// Opens the import file dialog when the last entry is picked, otherwise remembers the
        /// picked name. In both cases it ends by reselecting by name.
        /// </summary>
        private void comboBoxCustomLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tooltip shows the full selected text, since a long layout name can be cut off in
            // the box.
            this.toolTip1.SetToolTip(this.comboBoxCustomLayout, this.comboBoxCustomLayout.Text);

            // SelectCustomLayout and LoadCustomLayoutCombo change SelectedIndex and raise this
            // event again. An unchanged index is ignored so the file dialog is not reopened for
            // the same choice.
            if (this.lastCustomLayoutSelectedIndex == this.comboBoxCustomLayout.SelectedIndex)
            {
                return;
            }
            this.lastCustomLayoutSelectedIndex = this.comboBoxCustomLayout.SelectedIndex;

            // The last entry opens the file dialog instead of naming a layout.
            if (this.comboBoxCustomLayout.SelectedIndex == this.comboBoxCustomLayout.Items.Count - 1)
            {
                // Cancelling the file dialog imports nothing. SelectCustomLayout below then
                // reselects the remembered layout when its name is listed.
                if (this.openFileDialogCustomReportLayout.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    try
                    {
                        // The chosen file is copied into TempReportsPath, overwriting a copy of
                        // the same name. Its attributes are reset to Normal so a read-only source
                        // cannot block later edits or deletion of the copy.
                        var destName = Path.Combine(Report.TempReportsPath,
                                                    Path.GetFileName(this.openFileDialogCustomReportLayout.FileName));
                        File.Copy(this.openFileDialogCustomReportLayout.FileName, destName, true);
                        File.SetAttributes(destName, FileAttributes.Normal);

                        // The copy is registered only when ConvertLayoutFile returns true;
                        // ShouldConvertDocument supplies the user's Yes/No answer. The browse
                        // entry is still selected, so CustomLayoutHandle finds no blob unless one
                        // has that entry's name, and SetCustomLayoutHandle adds the copy as a new
                        // blob.
                        if (WordExport.ConvertLayoutFile(destName, ShouldConvertDocument, this.report))
                        {
                            this.SetCustomLayoutHandle(destName);
                        }
                    }
                    catch (BlobHandleExistsException ex)
                    {
                        // After the replace choice the list is reloaded. The imported name is
                        // remembered if it is now listed, so SelectCustomLayout below selects it.
                        Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, this.openFileDialogCustomReportLayout.FileName);

                        // reload the combo box and then unselect everything
                        this.LoadCustomLayoutCombo(this.lastCustomLayout);

                        // if it is still there, select it
                        var fileName = Path.GetFileName(this.openFileDialogCustomReportLayout.FileName);
                        // This match is case-sensitive, unlike the one in SelectCustomLayout.
                        foreach (var item in this.comboBoxCustomLayout.Items)
                        {
                            if (item.ToString() == fileName)
                            {
                                this.lastCustomLayout = fileName;
                                break;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex);
                    }
                    catch (Exception ex)
                    {
                        // Errors other than APException are wrapped as ImportReportLayoutError.
                        var e1 = ApiExtensions.MakeException(APError.ImportReportLayoutError, ex);
                        ErrorService.ReportError(e1);
                    }
                }
            }
            else
            {
                // The choice is remembered by name because reloading the list can move the index.
                this.lastCustomLayout = this.comboBoxCustomLayout.SelectedItem.ToString();
            }
            // This runs on every path, including cancel and errors, so a browse pick falls back to
            // the remembered layout or to the first entry.
            this.SelectCustomLayout();
        }

        /// <summary>
        /// Passed as a callback to ConvertLayoutFile, and true only for a Yes answer. The message
        /// box has no owner window.
        /// </summary>
        private static bool ShouldConvertDocument()
        {
            return MessageBox.Show(Properties.Resources.ConvertWordDocMessage, 
                                   Properties.Resources.ConvertWordDocTitle, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        private void buttonEditCustomLayout_Click(object sender, EventArgs e)
        {
            // The button is disabled while editing so a second click cannot start another edit.
            // EditCustomLayout reports its own errors, so the button is re-enabled afterwards.
            this.buttonEditCustomLayout.Enabled = false;
            this.EditCustomLayout();
            this.buttonEditCustomLayout.Enabled = true;
        }

        /// <summary>
        /// Null for the first entry, for no selection, or when no layout blob has exactly
        /// (case-sensitively) the selected name; otherwise the first such blob.
        /// </summary>
        private BlobHandle CustomLayoutHandle => this.comboBoxCustomLayout.SelectedIndex < 1 ?
                                                     null :
                                                     this.comboBoxCustomLayout.SelectedItem != null ?
                                                         BlobStore.Instance.GetBlobsOfType(BlobType.ReportLayoutFile)
                                                                   .Where(x => x.Name == this.comboBoxCustomLayout.SelectedItem.ToString())
                                                                   .FirstOrDefault() :
                                                            null;
        // if a layout is selected, save it to a temp file once and return that path
        // otherwise ask for a new layout name; returns string.Empty if cancelled or the old file can't be removed
        private string GetLayoutPath()
        {
            // Empty is the failure value that both callers test with IsNullOrEmpty.
            var path = string.Empty;
            try
            {
                // The blob is written to its temp copy only the first time. Later calls reuse that
                // copy so earlier edits in this session survive. The map records it for write-back
                // on OK and deletion on close.
                var blobHandle = this.CustomLayoutHandle;
                if (blobHandle != null)
                {
                    // The temp path is TempReportsPath combined with the blob's name, so a blob
                    // named Layout.docx maps to Layout.docx inside that folder.
                    path = Path.Combine(Report.TempReportsPath, this.CustomLayoutHandle.Name);
                    if (!this.editedReportFilePaths.ContainsKey(blobHandle))
                    {
                        BlobStore.Instance.SaveBlobToFile(blobHandle, path);
                        this.editedReportFilePaths[blobHandle] = path;
                    }
                    return path;
                }

            }
            catch (APException ex)
            {
                // A failed save is reported, then the code falls through to asking for a new
                // layout name.
                ErrorService.ReportError(ex);
            }
            catch (Exception ex)
            {
                var e = ApiExtensions.MakeException(APError.FileSaveError, ex);
				ErrorService.ReportError(e);
            }

            // The name dialog is disposed by the using block. Its LayoutName becomes the file name
            // inside TempReportsPath.
            using (var dialog = new ReportNameDialog())
            {
                if (dialog.ShowDialog(this.Owner) == DialogResult.OK)
                {
                    var docName = dialog.LayoutName;

                    path = Path.Combine(Report.TempReportsPath, docName);
                    // An existing file under the new name is deleted so EditCustomLayout builds a
                    // fresh layout. If the delete fails, the empty path stops the caller.
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch (Exception e)
                        {
                            // The delete error is reported as FileError, carrying the original
                            // message.
                            ErrorService.ReportError(new APException(e.Message, APError.FileError));
                            path = string.Empty;
                        }
                        return path;
                    }
                }
            }

            // Empty when the name dialog is cancelled; otherwise the new path, with no file there
            // yet.
            return path;
        }

        /// <summary>
        /// Registers the layout file at path. When the selection matches no blob, the file is added
        /// as a new tracked blob. When a blob is selected, the file is only checked for content or
        /// name clashes with other blobs. Callers run SelectCustomLayout afterwards to show the
        /// result.
        /// </summary>
        private void SetCustomLayoutHandle(string path)
        {
            try
            {
                // An existing handle is kept as is here. The edited copy reaches the blob through
                // editedReportFilePaths when OK closes the dialog.
                var handle = this.CustomLayoutHandle;
                if (handle != null)
                {
                    // check to see if the file needs to be imported since only one version of this report
                    // can exist in the product at a time
                    if (!BlobStore.Instance.FileMatchesBlob(path, handle))
                    {
                        try
                        {
                            // This raises only when the file clashes with stored blobs by content
                            // or by name.
                            BlobStore.Instance.CheckIfBlobExists(handle.Type, path);
                        }
                        catch (BlobHandleExistsException ex)
                        {
                            foreach(var sameBlobHandle in ex.BlobHandleMatchesByContent)
                            {
                                // One message is shown for each other blob with the same content,
                                // and the method then goes on to the name check.
                                if (sameBlobHandle != handle)
                                {
                                    // we dont have to worry if it's the current report, since if it was, it wouldn't match
                                    // by content at all (it should match by name)
                                    MessageBox.Show(this.Owner, 
                                                    Properties.Resources.WordDocumentHasSameContent,
                                                    Properties.Resources.WordDocumentDiscardedTitle,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error
                                                    );
                                }
                            }

                            // A name clash with any other blob is rethrown to the outer catch,
                            // which offers to replace it.
                            foreach (var conflictingBlobHandle in ex.BlobHandleMatchesByName)
                            {
                                if (conflictingBlobHandle != handle)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The new blob is tracked so Cancel removes it and its temp copy is deleted on
                    // close.
                    var newHandle = BlobStore.Instance.AddBlobFromFile(path, BlobType.ReportLayoutFile, false);
                    
                    this.addedReportHandles.Add(newHandle);
                    this.editedReportFilePaths[newHandle] = path;
                    // The list is reloaded before lastCustomLayout changes. The new name is then
                    // stored so the caller's SelectCustomLayout selects it.
                    this.LoadCustomLayoutCombo(this.lastCustomLayout);
                    this.lastCustomLayout = newHandle.Name;
                }
            }
            catch (BlobHandleExistsException ex)
            {
                // only select the file if the user chose to replace the existing blob
                if (Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(ex, path))
                {
                    // Only a replace answer remembers the file name, so SelectCustomLayout can
                    // match it by text.
                    this.lastCustomLayout = Path.GetFileName(path);
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
        }

        /// <summary>
        /// Regenerates the selected or newly named layout with the measurements the user picks,
        /// using the dialog's unsaved render options. It then registers the file through
        /// SetCustomLayoutHandle.
        /// </summary>
        private void AddTagsToLayout()
        {
            // Nothing happens without a supported Word version, an empty layout path or a failed
            // CreateReportLayoutFile. GetMeasurementsToAdd lets the user pick the measurements.
            if (!WordExport.CheckWordVersion())
            {
                return;
            }
            // GetLayoutPath may already have copied the blob to temp and recorded the copy for
            // write-back on OK.
            var layoutPath = this.GetLayoutPath();
            if (string.IsNullOrEmpty(layoutPath) || !this.report.CreateReportLayoutFile(layoutPath, false, GetMeasurementsToAdd, this.GetLocalRenderingOptions()))
            {
                return;
            }                     
            this.SetCustomLayoutHandle(layoutPath);
        }

        /// <summary>
        /// Opens the layout in Word inside WaitForWordDialog. When the path has no file yet, the
        /// file is first created with all measurements. Afterwards it restores the protection state
        /// and registers the result.
        /// </summary>
        private void EditCustomLayout()
        {
            if (!WordExport.CheckWordVersion())
            {
                return;
            }
            string path = this.GetLayoutPath();
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            var doc = this.GetLocalRenderingOptions();
            // A path from a new layout name has no file yet, so one is created with every
            // measurement.
            if (!File.Exists(path))
            {
                this.report.CreateReportLayoutFile(path, true, AddAllMeasurements, this.GetLocalRenderingOptions());
            }
            // The protection state from before editing is kept. It is restored once Word is done,
            // before the file is registered.
            var wasProtected = WordExport.PrepareForEdit(path, doc, this.report.GetReportXmlDocument);
            try
            {
                // ShowDialog blocks this method until the wait dialog closes.
                using (var dialog = new WaitForWordDialog())
                {
                    dialog.StartFunction = () =>
                    {
                        // ValidateDocument is handed to StartWord as its callback.
                        WordExport.StartWord(path, false, true, ValidateDocument);
                    };
                    dialog.ShowDialog(this.Owner);

                    // Word runs inside the wait dialog's start function. An exception there is
                    // captured on the dialog and rethrown here so the catches below report it.
                    if (dialog.Exception != null)
                    {
                        // Throwing the stored object resets its stack trace to this line.
                        throw dialog.Exception;
                    }
                }
                WordExport.SetDocumentProtection(path, wasProtected);
                this.SetCustomLayoutHandle(path);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
            }
            catch (Exception ex)
            {
                // Errors other than APException are wrapped as WordStartError.
                var e = ApiExtensions.MakeException(APError.WordStartError, ex);
				ErrorService.ReportError(e);
            }
            finally
            {
                // The remembered layout is reselected even if editing failed.
                this.SelectCustomLayout();
            }
        }

        /// <summary>
        /// Passed to StartWord as a callback. An invalid document only produces a warning; nothing
        /// is rejected.
        /// </summary>
        public void ValidateDocument(string path)
        {
            if (!WordExport.ValidateDocument(path))
            {
                MessageBox.Show(this.Owner, 
                                Properties.Resources.WordDocumentInvalid,
                                Properties.Resources.WordDocumentInvalidTitle, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// With no nodes, no dialog is shown and the list is empty. Cancel also yields an empty
        /// list; otherwise includedNodes holds what the dialog put into it.
        /// </summary>
        public List<XmlNode> GetMeasurementsToAdd(List<XmlNode> allNodes, List<string> xpathsInDoc)
        {
            var includedNodes = new List<XmlNode>();
            if (allNodes.Count > 0)
            {
                var dialog = new IncludeMeasurementsDialog(allNodes, xpathsInDoc, includedNodes);
                // Only Cancel discards; any other result returns the list as the dialog filled it.
                if (dialog.ShowDialog(this.Owner) == DialogResult.Cancel)
                {
                    return new List<XmlNode>();
                }
            }

            return includedNodes;
        }

        /// <summary>
        /// Ignores referencedNodes and keeps every node; used when a new layout file is created.
        /// </summary>
        public List<XmlNode> AddAllMeasurements(List<XmlNode> allNodes, List<string> referencedNodes)
        {
            return allNodes;
        }


        /// <summary>
        /// Starts from the report's options and overlays the dialog's current, uncommitted values
        /// so generated layouts match the edits in progress. ShowSummaryOnly is true only with
        /// summary on and details off.
        /// </summary>
        public ReportRenderOptions GetLocalRenderingOptions()
        {
            // Every field not set below keeps the report's own value.
            var doc = this.report.GetRenderingOptions(false);

            doc.LogoAlignment = (LogoAlignment)this.comboBoxLogoAlignment.SelectedIndex;
            doc.LogoImage = this.pictureBoxLogo.Image;
            if (doc.LogoImage != null)
            {
                // The name comes from the picture box's Text, and only when an image is present.
                doc.LogoImageName = this.pictureBoxLogo.Text;
            }
            // Rounded the same way as in GenerateChangelist, so generated layouts and committed
            // settings agree.
            doc.LogoImageScalePercent = Convert.ToInt32(this.numericUpDownScaleLogo.Value);

            doc.ShowDateAndTime = this.checkBoxShowDateTime.Checked;
            doc.ShowPageNumbers = this.checkBoxShowPageNumbers.Checked;
            doc.ShowSummaryOnly = this.checkBoxShowSummary.Checked && !this.checkBoxShowDetails.Checked;

            // Margins are read as float here but as double on commit; both parse the same
            // current-culture text.
            doc.marginLeft = float.Parse(this.textBoxLeftMargin.Text);
            doc.marginRight = float.Parse(this.textBoxRightMargin.Text);
            doc.marginTop = float.Parse(this.textBoxTopMargin.Text);
            doc.marginBottom = float.Parse(this.textBoxBottomMargin.Text);

            // The graph size comes from the controls, after any ratio adjustment.
            doc.GraphWidth = (double)this.numericUpDnGraphWidth.Value;
            doc.GraphHeight = (double)this.numericUpDnGraphHeight.Value;

            return doc;
        }

        #endregion

        #endregion

        /// <summary>
        /// This relies on the style list being filled in ReportType order.
        /// </summary>
        private bool IsCustomReport => this.comboBoxReportStyle.SelectedIndex == (int)ReportType.CustomWordDocument;

        private void comboBoxReportStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters: the format list must be rebuilt before EnableAutoSaveControls, whose
            // EnableAppend reads the selected format.
            this.UpdateReportOptions();
            this.LoadReportFormatComboBox();
            this.EnableAutoSaveControls();
        }

        /// <summary>
        /// Switches the General tab between two sets of controls. The standard set holds the
        /// margins, date and page numbers, plus the option check boxes in advanced mode. The other
        /// set holds the custom layout controls.
        /// </summary>
        private void UpdateReportOptions()
        {
            var isCustomReport = this.IsCustomReport;
            // A custom style hides the report option checkboxes; other styles show them in advanced mode.
            this.ShowReportOptions(!isCustomReport && this.report.ShowAdvancedReportSettings);

            this.labelMargins.Visible = !isCustomReport;
            this.horizontalDividerMargins.Visible = !isCustomReport;
            this.apTableLayoutPanelMargins.Visible = !isCustomReport;
            this.checkBoxShowDateTime.Visible = !isCustomReport;
            this.checkBoxShowPageNumbers.Visible = !isCustomReport;

            this.labelCustomLayout.Visible = isCustomReport;
            this.comboBoxCustomLayout.Visible = isCustomReport;
            this.buttonEditCustomLayout.Visible = isCustomReport;
            this.buttonAddTags.Visible = isCustomReport;
        }

        private void comboBoxFileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // specifically want to reset the options because it could allow you to select 'REPLACE'
            // after you selected 'MODEL', which you would want to change back to 'MAKE NEW'
            this.EnableAppend(this.checkBoxAutoSaveReport.Checked);
        }

        #endregion

        /// <summary>
        /// Reachable only for a custom style, since the button is hidden otherwise, and only when a
        /// layout other than the first entry is selected.
        /// </summary>
        private void buttonAddTags_Click(object sender, EventArgs e)
        {
            this.AddTagsToLayout();
        }

        /// <summary>
        /// Raised by the image combo when the chosen logo changes.
        /// </summary>
        private void imageBrowserComboBox1_SelectedImageChanged(object sender, EventArgs e)
        {
            this.UpdateLogoImageSizeLabel();
        }

        private void buttonResetGraphSize_Click(object sender, EventArgs e)
        {
            // With linked sizes, setting width first moves height; height is then set and width
            // follows. At ratio 0.75 the result is 6.5 x 4.875. At ratio 0.5 the width ends at
            // 4.875 / 0.5 = 9.75.
            this.numericUpDnGraphWidth.Value = 6.5m;
            this.numericUpDnGraphHeight.Value = 4.875m;
        }

        /// <summary>
        /// The dialog receives the statebase's user variables along with the text box; its result
        /// is not checked here.
        /// </summary>
        private void buttonPrefixVars_Click(object sender, EventArgs e)
        {
            // The dialog is given the prefix text box itself.
            using (var dlg = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, this.textBoxFilePrefix, false))
            {
                dlg.ShowDialog(this.Owner);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the help provider, image manager and tooltip that
            // InitializeComponent creates with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditReportSettingsDialog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelGeneral = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanelGraphImage = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonResetGraphSize = new System.Windows.Forms.Button();
            this.numericUpDnGraphHeight = new DalleVex.Components.SettingNumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDnGraphWidth = new DalleVex.Components.SettingNumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxNotes = new DalleVex.Components.SettingTextBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new DalleVex.Components.SettingTextBox();
            this.checkBoxShowDetails = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPageNumbers = new System.Windows.Forms.CheckBox();
            this.checkBoxShowDateTime = new System.Windows.Forms.CheckBox();
            this.checkBoxIncludeInstrumentInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxShowSummary = new System.Windows.Forms.CheckBox();
            this.checkBoxShowFailedMeasurementResults = new System.Windows.Forms.CheckBox();
            this.buttonAddTags = new System.Windows.Forms.Button();
            this.labelOptions = new System.Windows.Forms.Label();
            this.buttonEditCustomLayout = new System.Windows.Forms.Button();
            this.comboBoxCustomLayout = new System.Windows.Forms.ComboBox();
            this.labelCustomLayout = new System.Windows.Forms.Label();
            this.horizontalDividerOptions = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelMargins = new System.Windows.Forms.Label();
            this.horizontalDividerMargins = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apTableLayoutPanelMargins = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.textBoxBottomMargin = new DalleVex.Components.SettingTextBox();
            this.textBoxRightMargin = new DalleVex.Components.SettingTextBox();
            this.labelLeftMargin = new System.Windows.Forms.Label();
            this.labelBottomMargin = new System.Windows.Forms.Label();
            this.labelTopMargin = new System.Windows.Forms.Label();
            this.textBoxLeftMargin = new DalleVex.Components.SettingTextBox();
            this.labelRightMargin = new System.Windows.Forms.Label();
            this.textBoxTopMargin = new DalleVex.Components.SettingTextBox();
            this.labelGraphImage = new System.Windows.Forms.Label();
            this.horizontalDividerGraphImiage = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.comboBoxReportStyle = new System.Windows.Forms.ComboBox();
            this.labelReportStyle = new System.Windows.Forms.Label();
            this.tabPageSave = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelFilePathSettings = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.flowLayoutPanelPrefix = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxFilePrefix = new DalleVex.Components.SettingTextBox();
            this.buttonPrefixVars = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxAutoSaveReport = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayReport = new System.Windows.Forms.CheckBox();
            this.apTableLayoutFileExists = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.radioButtonUpdate = new System.Windows.Forms.RadioButton();
            this.labelFileExists = new System.Windows.Forms.Label();
            this.radioButtonAppend = new System.Windows.Forms.RadioButton();
            this.horizontalDividerFileExists = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.radioButtonReplace = new System.Windows.Forms.RadioButton();
            this.radioButtonMakeNew = new System.Windows.Forms.RadioButton();
            this.labelFilePrefix = new System.Windows.Forms.Label();
            this.comboBoxFileFormat = new System.Windows.Forms.ComboBox();
            this.labelPrompt = new System.Windows.Forms.Label();
            this.labelFileFormat = new System.Windows.Forms.Label();
            this.radioButtonFilePrefix = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoGenerateFilename = new System.Windows.Forms.RadioButton();
            this.textBoxPrompt = new DalleVex.Components.SettingTextBox();
            this.radioButtonPromptForFileName = new System.Windows.Forms.RadioButton();
            this.labelSavedFilePath = new System.Windows.Forms.Label();
            this.horizontalDividerSavedFilePath = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.filePathSelectorTextBoxLocation = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.tabPageLogo = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelLogo = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelLogo = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.comboBoxLogoAlignment = new System.Windows.Forms.ComboBox();
            this.labelImageSize = new System.Windows.Forms.Label();
            this.imageBrowserComboBox1 = new DalleVex.FenmeVio.Controls.ImageBrowserComboBox();
            this.labelLogoAlignment = new System.Windows.Forms.Label();
            this.labelScaleLogo = new System.Windows.Forms.Label();
            this.labelLogoSize = new System.Windows.Forms.Label();
            this.numericUpDownScaleLogo = new DalleVex.Components.APNumericUpDown();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.openFileDialogCustomReportLayout = new System.Windows.Forms.OpenFileDialog();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.apTableLayoutPanelGeneral.SuspendLayout();
            this.apTableLayoutPanelGraphImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnGraphHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnGraphWidth)).BeginInit();
            this.apTableLayoutPanelMargins.SuspendLayout();
            this.tabPageSave.SuspendLayout();
            this.apTableLayoutPanelFilePathSettings.SuspendLayout();
            this.flowLayoutPanelPrefix.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.apTableLayoutFileExists.SuspendLayout();
            this.tabPageLogo.SuspendLayout();
            this.apTableLayoutPanelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.imageManager1.SetAPImageList(this.tabControl1, "ImageManager");
            this.helpContextProvider1.SetContextId(this.tabControl1, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageSave);
            this.tabControl1.Controls.Add(this.tabPageLogo);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.helpContextProvider1.SetContextId(this.tabPageGeneral, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.tabPageGeneral.Controls.Add(this.apTableLayoutPanelGeneral);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelGeneral
            // 
            resources.ApplyResources(this.apTableLayoutPanelGeneral, "apTableLayoutPanelGeneral");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelGeneral, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.apTableLayoutPanelGeneral.Controls.Add(this.apTableLayoutPanelGraphImage, 1, 18);
            this.apTableLayoutPanelGeneral.Controls.Add(this.textBoxNotes, 1, 1);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelNotes, 0, 1);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelTitle, 0, 0);
            this.apTableLayoutPanelGeneral.Controls.Add(this.textBoxTitle, 1, 0);
            this.apTableLayoutPanelGeneral.Controls.Add(this.checkBoxShowDetails, 1, 10);
            this.apTableLayoutPanelGeneral.Controls.Add(this.checkBoxShowPageNumbers, 1, 12);
            this.apTableLayoutPanelGeneral.Controls.Add(this.checkBoxShowDateTime, 1, 11);
            this.apTableLayoutPanelGeneral.Controls.Add(this.checkBoxIncludeInstrumentInfo, 1, 8);
            this.apTableLayoutPanelGeneral.Controls.Add(this.checkBoxShowSummary, 1, 9);
            this.apTableLayoutPanelGeneral.Controls.Add(this.checkBoxShowFailedMeasurementResults, 1, 7);
            this.apTableLayoutPanelGeneral.Controls.Add(this.buttonAddTags, 3, 5);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelOptions, 0, 3);
            this.apTableLayoutPanelGeneral.Controls.Add(this.buttonEditCustomLayout, 2, 5);
            this.apTableLayoutPanelGeneral.Controls.Add(this.comboBoxCustomLayout, 1, 5);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelCustomLayout, 0, 5);
            this.apTableLayoutPanelGeneral.Controls.Add(this.horizontalDividerOptions, 0, 4);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelMargins, 0, 13);
            this.apTableLayoutPanelGeneral.Controls.Add(this.horizontalDividerMargins, 0, 14);
            this.apTableLayoutPanelGeneral.Controls.Add(this.apTableLayoutPanelMargins, 1, 15);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelGraphImage, 0, 16);
            this.apTableLayoutPanelGeneral.Controls.Add(this.horizontalDividerGraphImiage, 0, 17);
            this.apTableLayoutPanelGeneral.Controls.Add(this.comboBoxReportStyle, 1, 2);
            this.apTableLayoutPanelGeneral.Controls.Add(this.labelReportStyle, 0, 2);
            this.apTableLayoutPanelGeneral.Name = "apTableLayoutPanelGeneral";
            // 
            // apTableLayoutPanelGraphImage
            // 
            resources.ApplyResources(this.apTableLayoutPanelGraphImage, "apTableLayoutPanelGraphImage");
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.apTableLayoutPanelGraphImage, 3);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelGraphImage, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.apTableLayoutPanelGraphImage.Controls.Add(this.buttonResetGraphSize, 4, 0);
            this.apTableLayoutPanelGraphImage.Controls.Add(this.numericUpDnGraphHeight, 3, 0);
            this.apTableLayoutPanelGraphImage.Controls.Add(this.label4, 0, 0);
            this.apTableLayoutPanelGraphImage.Controls.Add(this.numericUpDnGraphWidth, 1, 0);
            this.apTableLayoutPanelGraphImage.Controls.Add(this.label2, 2, 0);
            this.apTableLayoutPanelGraphImage.Name = "apTableLayoutPanelGraphImage";
            // 
            // buttonResetGraphSize
            // 
            this.imageManager1.SetAPImageList(this.buttonResetGraphSize, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonResetGraphSize, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.buttonResetGraphSize, "buttonResetGraphSize");
            this.buttonResetGraphSize.Name = "buttonResetGraphSize";
            this.apTableLayoutPanelGraphImage.SetRowSpan(this.buttonResetGraphSize, 2);
            this.buttonResetGraphSize.UseVisualStyleBackColor = true;
            this.buttonResetGraphSize.Click += new System.EventHandler(this.buttonResetGraphSize_Click);
            // 
            // numericUpDnGraphHeight
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDnGraphHeight, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.numericUpDnGraphHeight.DecimalPlaces = 3;
            this.numericUpDnGraphHeight.HideTextWhenDisabled = false;
            this.numericUpDnGraphHeight.Increment = new decimal(new int[] {
            125,
            0,
            0,
            196608});
            resources.ApplyResources(this.numericUpDnGraphHeight, "numericUpDnGraphHeight");
            this.numericUpDnGraphHeight.Name = "numericUpDnGraphHeight";
            // 
            // label4
            // 
            this.imageManager1.SetAPImageList(this.label4, "(none)");
            resources.ApplyResources(this.label4, "label4");
            this.helpContextProvider1.SetContextId(this.label4, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.label4.Name = "label4";
            // 
            // numericUpDnGraphWidth
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDnGraphWidth, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.numericUpDnGraphWidth.DecimalPlaces = 3;
            this.numericUpDnGraphWidth.HideTextWhenDisabled = false;
            this.numericUpDnGraphWidth.Increment = new decimal(new int[] {
            125,
            0,
            0,
            196608});
            resources.ApplyResources(this.numericUpDnGraphWidth, "numericUpDnGraphWidth");
            this.numericUpDnGraphWidth.Name = "numericUpDnGraphWidth";
            // 
            // label2
            // 
            this.imageManager1.SetAPImageList(this.label2, "(none)");
            resources.ApplyResources(this.label2, "label2");
            this.helpContextProvider1.SetContextId(this.label2, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.label2.Name = "label2";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.AcceptsReturn = true;
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.textBoxNotes, 3);
            this.helpContextProvider1.SetContextId(this.textBoxNotes, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxNotes.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxNotes, "textBoxNotes");
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.Setting = null;
            this.textBoxNotes.UseDefaultWindowEditingRules = false;
            // 
            // labelNotes
            // 
            this.imageManager1.SetAPImageList(this.labelNotes, "(none)");
            resources.ApplyResources(this.labelNotes, "labelNotes");
            this.helpContextProvider1.SetContextId(this.labelNotes, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelNotes.Name = "labelNotes";
            // 
            // labelTitle
            // 
            this.imageManager1.SetAPImageList(this.labelTitle, "(none)");
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.helpContextProvider1.SetContextId(this.labelTitle, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelTitle.Name = "labelTitle";
            // 
            // textBoxTitle
            // 
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.textBoxTitle, 3);
            this.helpContextProvider1.SetContextId(this.textBoxTitle, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxTitle.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxTitle, "textBoxTitle");
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Setting = null;
            this.textBoxTitle.UseDefaultWindowEditingRules = false;
            // 
            // checkBoxShowDetails
            // 
            this.imageManager1.SetAPImageList(this.checkBoxShowDetails, "(none)");
            resources.ApplyResources(this.checkBoxShowDetails, "checkBoxShowDetails");
            this.helpContextProvider1.SetContextId(this.checkBoxShowDetails, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxShowDetails.Name = "checkBoxShowDetails";
            this.checkBoxShowDetails.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowPageNumbers
            // 
            this.imageManager1.SetAPImageList(this.checkBoxShowPageNumbers, "(none)");
            resources.ApplyResources(this.checkBoxShowPageNumbers, "checkBoxShowPageNumbers");
            this.helpContextProvider1.SetContextId(this.checkBoxShowPageNumbers, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxShowPageNumbers.Name = "checkBoxShowPageNumbers";
            // 
            // checkBoxShowDateTime
            // 
            this.imageManager1.SetAPImageList(this.checkBoxShowDateTime, "(none)");
            resources.ApplyResources(this.checkBoxShowDateTime, "checkBoxShowDateTime");
            this.helpContextProvider1.SetContextId(this.checkBoxShowDateTime, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxShowDateTime.Name = "checkBoxShowDateTime";
            // 
            // checkBoxIncludeInstrumentInfo
            // 
            this.imageManager1.SetAPImageList(this.checkBoxIncludeInstrumentInfo, "(none)");
            resources.ApplyResources(this.checkBoxIncludeInstrumentInfo, "checkBoxIncludeInstrumentInfo");
            this.helpContextProvider1.SetContextId(this.checkBoxIncludeInstrumentInfo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxIncludeInstrumentInfo.Name = "checkBoxIncludeInstrumentInfo";
            this.checkBoxIncludeInstrumentInfo.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowSummary
            // 
            this.imageManager1.SetAPImageList(this.checkBoxShowSummary, "(none)");
            resources.ApplyResources(this.checkBoxShowSummary, "checkBoxShowSummary");
            this.helpContextProvider1.SetContextId(this.checkBoxShowSummary, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxShowSummary.Name = "checkBoxShowSummary";
            this.checkBoxShowSummary.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowFailedMeasurementResults
            // 
            this.imageManager1.SetAPImageList(this.checkBoxShowFailedMeasurementResults, "(none)");
            resources.ApplyResources(this.checkBoxShowFailedMeasurementResults, "checkBoxShowFailedMeasurementResults");
            this.helpContextProvider1.SetContextId(this.checkBoxShowFailedMeasurementResults, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxShowFailedMeasurementResults.Name = "checkBoxShowFailedMeasurementResults";
            this.checkBoxShowFailedMeasurementResults.UseVisualStyleBackColor = true;
            // 
            // buttonAddTags
            // 
            this.imageManager1.SetAPImageList(this.buttonAddTags, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonAddTags, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.buttonAddTags, "buttonAddTags");
            this.buttonAddTags.Name = "buttonAddTags";
            this.apTableLayoutPanelGeneral.SetRowSpan(this.buttonAddTags, 2);
            this.buttonAddTags.UseVisualStyleBackColor = true;
            this.buttonAddTags.Click += new System.EventHandler(this.buttonAddTags_Click);
            // 
            // labelOptions
            // 
            this.imageManager1.SetAPImageList(this.labelOptions, "(none)");
            resources.ApplyResources(this.labelOptions, "labelOptions");
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.labelOptions, 4);
            this.helpContextProvider1.SetContextId(this.labelOptions, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelOptions.Name = "labelOptions";
            // 
            // buttonEditCustomLayout
            // 
            this.imageManager1.SetAPImageList(this.buttonEditCustomLayout, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonEditCustomLayout, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.buttonEditCustomLayout, "buttonEditCustomLayout");
            this.buttonEditCustomLayout.Name = "buttonEditCustomLayout";
            this.apTableLayoutPanelGeneral.SetRowSpan(this.buttonEditCustomLayout, 2);
            this.buttonEditCustomLayout.UseVisualStyleBackColor = true;
            this.buttonEditCustomLayout.Click += new System.EventHandler(this.buttonEditCustomLayout_Click);
            // 
            // comboBoxCustomLayout
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxCustomLayout, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.comboBoxCustomLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCustomLayout.FormattingEnabled = true;
            this.comboBoxCustomLayout.Items.AddRange(new object[] {
            resources.GetString("comboBoxCustomLayout.Items"),
            resources.GetString("comboBoxCustomLayout.Items1")});
            resources.ApplyResources(this.comboBoxCustomLayout, "comboBoxCustomLayout");
            this.comboBoxCustomLayout.Name = "comboBoxCustomLayout";
            this.comboBoxCustomLayout.SelectedIndexChanged += new System.EventHandler(this.comboBoxCustomLayout_SelectedIndexChanged);
            // 
            // labelCustomLayout
            // 
            this.imageManager1.SetAPImageList(this.labelCustomLayout, "(none)");
            resources.ApplyResources(this.labelCustomLayout, "labelCustomLayout");
            this.helpContextProvider1.SetContextId(this.labelCustomLayout, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelCustomLayout.Name = "labelCustomLayout";
            // 
            // horizontalDividerOptions
            // 
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.horizontalDividerOptions, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDividerOptions, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.horizontalDividerOptions, "horizontalDividerOptions");
            this.horizontalDividerOptions.Label = null;
            this.horizontalDividerOptions.Name = "horizontalDividerOptions";
            this.horizontalDividerOptions.TabStop = false;
            // 
            // labelMargins
            // 
            this.imageManager1.SetAPImageList(this.labelMargins, "(none)");
            resources.ApplyResources(this.labelMargins, "labelMargins");
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.labelMargins, 3);
            this.helpContextProvider1.SetContextId(this.labelMargins, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelMargins.Name = "labelMargins";
            // 
            // horizontalDividerMargins
            // 
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.horizontalDividerMargins, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDividerMargins, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.horizontalDividerMargins, "horizontalDividerMargins");
            this.horizontalDividerMargins.Label = null;
            this.horizontalDividerMargins.Name = "horizontalDividerMargins";
            this.horizontalDividerMargins.TabStop = false;
            // 
            // apTableLayoutPanelMargins
            // 
            resources.ApplyResources(this.apTableLayoutPanelMargins, "apTableLayoutPanelMargins");
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.apTableLayoutPanelMargins, 3);
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelMargins, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.apTableLayoutPanelMargins.Controls.Add(this.textBoxBottomMargin, 3, 1);
            this.apTableLayoutPanelMargins.Controls.Add(this.textBoxRightMargin, 3, 0);
            this.apTableLayoutPanelMargins.Controls.Add(this.labelLeftMargin, 0, 0);
            this.apTableLayoutPanelMargins.Controls.Add(this.labelBottomMargin, 2, 1);
            this.apTableLayoutPanelMargins.Controls.Add(this.labelTopMargin, 0, 1);
            this.apTableLayoutPanelMargins.Controls.Add(this.textBoxLeftMargin, 1, 0);
            this.apTableLayoutPanelMargins.Controls.Add(this.labelRightMargin, 2, 0);
            this.apTableLayoutPanelMargins.Controls.Add(this.textBoxTopMargin, 1, 1);
            this.apTableLayoutPanelMargins.Name = "apTableLayoutPanelMargins";
            // 
            // textBoxBottomMargin
            // 
            this.helpContextProvider1.SetContextId(this.textBoxBottomMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxBottomMargin.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxBottomMargin, "textBoxBottomMargin");
            this.textBoxBottomMargin.Name = "textBoxBottomMargin";
            this.textBoxBottomMargin.Setting = null;
            this.textBoxBottomMargin.UseDefaultWindowEditingRules = false;
            this.textBoxBottomMargin.Validated += new System.EventHandler(this.textBoxBottomMargin_Validated);
            // 
            // textBoxRightMargin
            // 
            this.helpContextProvider1.SetContextId(this.textBoxRightMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxRightMargin.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxRightMargin, "textBoxRightMargin");
            this.textBoxRightMargin.Name = "textBoxRightMargin";
            this.textBoxRightMargin.Setting = null;
            this.textBoxRightMargin.UseDefaultWindowEditingRules = false;
            this.textBoxRightMargin.Validated += new System.EventHandler(this.textBoxRightMargin_Validated);
            // 
            // labelLeftMargin
            // 
            this.imageManager1.SetAPImageList(this.labelLeftMargin, "(none)");
            resources.ApplyResources(this.labelLeftMargin, "labelLeftMargin");
            this.helpContextProvider1.SetContextId(this.labelLeftMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelLeftMargin.Name = "labelLeftMargin";
            // 
            // labelBottomMargin
            // 
            this.imageManager1.SetAPImageList(this.labelBottomMargin, "(none)");
            resources.ApplyResources(this.labelBottomMargin, "labelBottomMargin");
            this.helpContextProvider1.SetContextId(this.labelBottomMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelBottomMargin.Name = "labelBottomMargin";
            // 
            // labelTopMargin
            // 
            this.imageManager1.SetAPImageList(this.labelTopMargin, "(none)");
            resources.ApplyResources(this.labelTopMargin, "labelTopMargin");
            this.helpContextProvider1.SetContextId(this.labelTopMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelTopMargin.Name = "labelTopMargin";
            // 
            // textBoxLeftMargin
            // 
            this.helpContextProvider1.SetContextId(this.textBoxLeftMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxLeftMargin.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxLeftMargin, "textBoxLeftMargin");
            this.textBoxLeftMargin.Name = "textBoxLeftMargin";
            this.textBoxLeftMargin.Setting = null;
            this.textBoxLeftMargin.UseDefaultWindowEditingRules = false;
            this.textBoxLeftMargin.Validated += new System.EventHandler(this.textBoxLeftMargin_Validated);
            // 
            // labelRightMargin
            // 
            this.imageManager1.SetAPImageList(this.labelRightMargin, "(none)");
            resources.ApplyResources(this.labelRightMargin, "labelRightMargin");
            this.helpContextProvider1.SetContextId(this.labelRightMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelRightMargin.Name = "labelRightMargin";
            // 
            // textBoxTopMargin
            // 
            this.helpContextProvider1.SetContextId(this.textBoxTopMargin, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxTopMargin.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxTopMargin, "textBoxTopMargin");
            this.textBoxTopMargin.Name = "textBoxTopMargin";
            this.textBoxTopMargin.Setting = null;
            this.textBoxTopMargin.UseDefaultWindowEditingRules = false;
            this.textBoxTopMargin.Validated += new System.EventHandler(this.textBoxTopMargin_Validated);
            // 
            // labelGraphImage
            // 
            this.imageManager1.SetAPImageList(this.labelGraphImage, "(none)");
            resources.ApplyResources(this.labelGraphImage, "labelGraphImage");
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.labelGraphImage, 3);
            this.helpContextProvider1.SetContextId(this.labelGraphImage, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelGraphImage.Name = "labelGraphImage";
            // 
            // horizontalDividerGraphImiage
            // 
            this.apTableLayoutPanelGeneral.SetColumnSpan(this.horizontalDividerGraphImiage, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDividerGraphImiage, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.horizontalDividerGraphImiage, "horizontalDividerGraphImiage");
            this.horizontalDividerGraphImiage.Label = null;
            this.horizontalDividerGraphImiage.Name = "horizontalDividerGraphImiage";
            this.horizontalDividerGraphImiage.TabStop = false;
            // 
            // comboBoxReportStyle
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxReportStyle, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.comboBoxReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReportStyle.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxReportStyle, "comboBoxReportStyle");
            this.comboBoxReportStyle.Name = "comboBoxReportStyle";
            this.comboBoxReportStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportStyle_SelectedIndexChanged);
            // 
            // labelReportStyle
            // 
            this.imageManager1.SetAPImageList(this.labelReportStyle, "(none)");
            resources.ApplyResources(this.labelReportStyle, "labelReportStyle");
            this.helpContextProvider1.SetContextId(this.labelReportStyle, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelReportStyle.Name = "labelReportStyle";
            // 
            // tabPageSave
            // 
            this.helpContextProvider1.SetContextId(this.tabPageSave, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.tabPageSave.Controls.Add(this.apTableLayoutPanelFilePathSettings);
            resources.ApplyResources(this.tabPageSave, "tabPageSave");
            this.tabPageSave.Name = "tabPageSave";
            this.tabPageSave.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelFilePathSettings
            // 
            resources.ApplyResources(this.apTableLayoutPanelFilePathSettings, "apTableLayoutPanelFilePathSettings");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelFilePathSettings, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.flowLayoutPanelPrefix, 2, 9);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.apTableLayoutFileExists, 0, 10);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.labelFilePrefix, 0, 9);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.comboBoxFileFormat, 1, 1);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.labelPrompt, 0, 7);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.labelFileFormat, 0, 1);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.radioButtonFilePrefix, 0, 8);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.radioButtonAutoGenerateFilename, 0, 5);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.textBoxPrompt, 2, 7);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.radioButtonPromptForFileName, 0, 6);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.labelSavedFilePath, 0, 2);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.horizontalDividerSavedFilePath, 0, 3);
            this.apTableLayoutPanelFilePathSettings.Controls.Add(this.filePathSelectorTextBoxLocation, 0, 4);
            this.apTableLayoutPanelFilePathSettings.Name = "apTableLayoutPanelFilePathSettings";
            // 
            // flowLayoutPanelPrefix
            // 
            resources.ApplyResources(this.flowLayoutPanelPrefix, "flowLayoutPanelPrefix");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelPrefix, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.flowLayoutPanelPrefix.Controls.Add(this.textBoxFilePrefix);
            this.flowLayoutPanelPrefix.Controls.Add(this.buttonPrefixVars);
            this.flowLayoutPanelPrefix.Name = "flowLayoutPanelPrefix";
            // 
            // textBoxFilePrefix
            // 
            this.helpContextProvider1.SetContextId(this.textBoxFilePrefix, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxFilePrefix.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxFilePrefix, "textBoxFilePrefix");
            this.textBoxFilePrefix.Name = "textBoxFilePrefix";
            this.textBoxFilePrefix.Setting = null;
            this.textBoxFilePrefix.UseDefaultWindowEditingRules = false;
            // 
            // buttonPrefixVars
            // 
            this.imageManager1.SetAPImageList(this.buttonPrefixVars, "(none)");
            resources.ApplyResources(this.buttonPrefixVars, "buttonPrefixVars");
            this.helpContextProvider1.SetContextId(this.buttonPrefixVars, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.buttonPrefixVars.Name = "buttonPrefixVars";
            this.buttonPrefixVars.UseVisualStyleBackColor = true;
            this.buttonPrefixVars.Click += new System.EventHandler(this.buttonPrefixVars_Click);
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.flowLayoutPanel2, 3);
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxAutoSaveReport);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxDisplayReport);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // checkBoxAutoSaveReport
            // 
            this.imageManager1.SetAPImageList(this.checkBoxAutoSaveReport, "(none)");
            resources.ApplyResources(this.checkBoxAutoSaveReport, "checkBoxAutoSaveReport");
            this.helpContextProvider1.SetContextId(this.checkBoxAutoSaveReport, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxAutoSaveReport.Name = "checkBoxAutoSaveReport";
            this.checkBoxAutoSaveReport.UseVisualStyleBackColor = true;
            this.checkBoxAutoSaveReport.CheckedChanged += new System.EventHandler(this.checkBoxAutoSaveReport_CheckedChanged);
            // 
            // checkBoxDisplayReport
            // 
            this.imageManager1.SetAPImageList(this.checkBoxDisplayReport, "(none)");
            resources.ApplyResources(this.checkBoxDisplayReport, "checkBoxDisplayReport");
            this.helpContextProvider1.SetContextId(this.checkBoxDisplayReport, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.checkBoxDisplayReport.Name = "checkBoxDisplayReport";
            this.checkBoxDisplayReport.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutFileExists
            // 
            resources.ApplyResources(this.apTableLayoutFileExists, "apTableLayoutFileExists");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.apTableLayoutFileExists, 3);
            this.helpContextProvider1.SetContextId(this.apTableLayoutFileExists, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.apTableLayoutFileExists.Controls.Add(this.radioButtonUpdate, 0, 5);
            this.apTableLayoutFileExists.Controls.Add(this.labelFileExists, 0, 0);
            this.apTableLayoutFileExists.Controls.Add(this.radioButtonAppend, 0, 4);
            this.apTableLayoutFileExists.Controls.Add(this.horizontalDividerFileExists, 0, 1);
            this.apTableLayoutFileExists.Controls.Add(this.radioButtonReplace, 0, 3);
            this.apTableLayoutFileExists.Controls.Add(this.radioButtonMakeNew, 0, 2);
            this.apTableLayoutFileExists.Name = "apTableLayoutFileExists";
            // 
            // radioButtonUpdate
            // 
            this.imageManager1.SetAPImageList(this.radioButtonUpdate, "(none)");
            resources.ApplyResources(this.radioButtonUpdate, "radioButtonUpdate");
            this.helpContextProvider1.SetContextId(this.radioButtonUpdate, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonUpdate.Name = "radioButtonUpdate";
            this.radioButtonUpdate.TabStop = true;
            this.radioButtonUpdate.UseVisualStyleBackColor = true;
            // 
            // labelFileExists
            // 
            this.imageManager1.SetAPImageList(this.labelFileExists, "(none)");
            resources.ApplyResources(this.labelFileExists, "labelFileExists");
            this.helpContextProvider1.SetContextId(this.labelFileExists, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelFileExists.Name = "labelFileExists";
            // 
            // radioButtonAppend
            // 
            this.imageManager1.SetAPImageList(this.radioButtonAppend, "(none)");
            resources.ApplyResources(this.radioButtonAppend, "radioButtonAppend");
            this.helpContextProvider1.SetContextId(this.radioButtonAppend, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonAppend.Name = "radioButtonAppend";
            this.radioButtonAppend.TabStop = true;
            this.radioButtonAppend.UseVisualStyleBackColor = true;
            // 
            // horizontalDividerFileExists
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerFileExists, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.horizontalDividerFileExists, "horizontalDividerFileExists");
            this.horizontalDividerFileExists.Label = null;
            this.horizontalDividerFileExists.Name = "horizontalDividerFileExists";
            this.horizontalDividerFileExists.TabStop = false;
            // 
            // radioButtonReplace
            // 
            this.imageManager1.SetAPImageList(this.radioButtonReplace, "(none)");
            resources.ApplyResources(this.radioButtonReplace, "radioButtonReplace");
            this.helpContextProvider1.SetContextId(this.radioButtonReplace, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonReplace.Name = "radioButtonReplace";
            this.radioButtonReplace.TabStop = true;
            this.radioButtonReplace.UseVisualStyleBackColor = true;
            // 
            // radioButtonMakeNew
            // 
            this.imageManager1.SetAPImageList(this.radioButtonMakeNew, "(none)");
            resources.ApplyResources(this.radioButtonMakeNew, "radioButtonMakeNew");
            this.helpContextProvider1.SetContextId(this.radioButtonMakeNew, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonMakeNew.Name = "radioButtonMakeNew";
            this.radioButtonMakeNew.TabStop = true;
            this.radioButtonMakeNew.UseVisualStyleBackColor = true;
            // 
            // labelFilePrefix
            // 
            this.imageManager1.SetAPImageList(this.labelFilePrefix, "(none)");
            resources.ApplyResources(this.labelFilePrefix, "labelFilePrefix");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.labelFilePrefix, 2);
            this.helpContextProvider1.SetContextId(this.labelFilePrefix, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelFilePrefix.Name = "labelFilePrefix";
            // 
            // comboBoxFileFormat
            // 
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.comboBoxFileFormat, 2);
            this.helpContextProvider1.SetContextId(this.comboBoxFileFormat, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.comboBoxFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileFormat.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxFileFormat, "comboBoxFileFormat");
            this.comboBoxFileFormat.Name = "comboBoxFileFormat";
            this.comboBoxFileFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileFormat_SelectedIndexChanged);
            // 
            // labelPrompt
            // 
            this.imageManager1.SetAPImageList(this.labelPrompt, "(none)");
            resources.ApplyResources(this.labelPrompt, "labelPrompt");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.labelPrompt, 2);
            this.helpContextProvider1.SetContextId(this.labelPrompt, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelPrompt.Name = "labelPrompt";
            // 
            // labelFileFormat
            // 
            this.imageManager1.SetAPImageList(this.labelFileFormat, "(none)");
            resources.ApplyResources(this.labelFileFormat, "labelFileFormat");
            this.helpContextProvider1.SetContextId(this.labelFileFormat, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelFileFormat.Name = "labelFileFormat";
            // 
            // radioButtonFilePrefix
            // 
            this.imageManager1.SetAPImageList(this.radioButtonFilePrefix, "(none)");
            resources.ApplyResources(this.radioButtonFilePrefix, "radioButtonFilePrefix");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.radioButtonFilePrefix, 3);
            this.helpContextProvider1.SetContextId(this.radioButtonFilePrefix, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonFilePrefix.Name = "radioButtonFilePrefix";
            this.radioButtonFilePrefix.TabStop = true;
            this.radioButtonFilePrefix.UseVisualStyleBackColor = true;
            this.radioButtonFilePrefix.CheckedChanged += new System.EventHandler(this.radioButtonAutoSaveFileNameType_CheckedChanged);
            // 
            // radioButtonAutoGenerateFilename
            // 
            this.imageManager1.SetAPImageList(this.radioButtonAutoGenerateFilename, "(none)");
            resources.ApplyResources(this.radioButtonAutoGenerateFilename, "radioButtonAutoGenerateFilename");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.radioButtonAutoGenerateFilename, 3);
            this.helpContextProvider1.SetContextId(this.radioButtonAutoGenerateFilename, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonAutoGenerateFilename.Name = "radioButtonAutoGenerateFilename";
            this.radioButtonAutoGenerateFilename.TabStop = true;
            this.radioButtonAutoGenerateFilename.UseVisualStyleBackColor = true;
            this.radioButtonAutoGenerateFilename.CheckedChanged += new System.EventHandler(this.radioButtonAutoSaveFileNameType_CheckedChanged);
            // 
            // textBoxPrompt
            // 
            this.helpContextProvider1.SetContextId(this.textBoxPrompt, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.textBoxPrompt.HideTextWhenDisabled = false;
            resources.ApplyResources(this.textBoxPrompt, "textBoxPrompt");
            this.textBoxPrompt.Name = "textBoxPrompt";
            this.textBoxPrompt.Setting = null;
            this.textBoxPrompt.UseDefaultWindowEditingRules = false;
            // 
            // radioButtonPromptForFileName
            // 
            this.imageManager1.SetAPImageList(this.radioButtonPromptForFileName, "(none)");
            resources.ApplyResources(this.radioButtonPromptForFileName, "radioButtonPromptForFileName");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.radioButtonPromptForFileName, 3);
            this.helpContextProvider1.SetContextId(this.radioButtonPromptForFileName, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.radioButtonPromptForFileName.Name = "radioButtonPromptForFileName";
            this.radioButtonPromptForFileName.TabStop = true;
            this.radioButtonPromptForFileName.UseVisualStyleBackColor = true;
            this.radioButtonPromptForFileName.CheckedChanged += new System.EventHandler(this.radioButtonAutoSaveFileNameType_CheckedChanged);
            // 
            // labelSavedFilePath
            // 
            this.imageManager1.SetAPImageList(this.labelSavedFilePath, "(none)");
            resources.ApplyResources(this.labelSavedFilePath, "labelSavedFilePath");
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.labelSavedFilePath, 3);
            this.helpContextProvider1.SetContextId(this.labelSavedFilePath, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelSavedFilePath.Name = "labelSavedFilePath";
            // 
            // horizontalDividerSavedFilePath
            // 
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.horizontalDividerSavedFilePath, 3);
            this.helpContextProvider1.SetContextId(this.horizontalDividerSavedFilePath, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.horizontalDividerSavedFilePath, "horizontalDividerSavedFilePath");
            this.horizontalDividerSavedFilePath.Label = null;
            this.horizontalDividerSavedFilePath.Name = "horizontalDividerSavedFilePath";
            this.horizontalDividerSavedFilePath.TabStop = false;
            // 
            // filePathSelectorTextBoxLocation
            // 
            this.apTableLayoutPanelFilePathSettings.SetColumnSpan(this.filePathSelectorTextBoxLocation, 3);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBoxLocation, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.filePathSelectorTextBoxLocation, "filePathSelectorTextBoxLocation");
            this.filePathSelectorTextBoxLocation.Label = "Location:";
            this.filePathSelectorTextBoxLocation.Name = "filePathSelectorTextBoxLocation";
            // 
            // tabPageLogo
            // 
            this.helpContextProvider1.SetContextId(this.tabPageLogo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.tabPageLogo.Controls.Add(this.apTableLayoutPanelLogo);
            resources.ApplyResources(this.tabPageLogo, "tabPageLogo");
            this.tabPageLogo.Name = "tabPageLogo";
            this.tabPageLogo.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelLogo
            // 
            resources.ApplyResources(this.apTableLayoutPanelLogo, "apTableLayoutPanelLogo");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelLogo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.apTableLayoutPanelLogo.Controls.Add(this.labelLogo, 0, 0);
            this.apTableLayoutPanelLogo.Controls.Add(this.pictureBoxLogo, 0, 1);
            this.apTableLayoutPanelLogo.Controls.Add(this.comboBoxLogoAlignment, 1, 3);
            this.apTableLayoutPanelLogo.Controls.Add(this.labelImageSize, 2, 2);
            this.apTableLayoutPanelLogo.Controls.Add(this.imageBrowserComboBox1, 1, 0);
            this.apTableLayoutPanelLogo.Controls.Add(this.labelLogoAlignment, 0, 3);
            this.apTableLayoutPanelLogo.Controls.Add(this.labelScaleLogo, 0, 2);
            this.apTableLayoutPanelLogo.Controls.Add(this.labelLogoSize, 3, 2);
            this.apTableLayoutPanelLogo.Controls.Add(this.numericUpDownScaleLogo, 1, 2);
            this.apTableLayoutPanelLogo.Name = "apTableLayoutPanelLogo";
            // 
            // labelLogo
            // 
            this.imageManager1.SetAPImageList(this.labelLogo, "(none)");
            resources.ApplyResources(this.labelLogo, "labelLogo");
            this.helpContextProvider1.SetContextId(this.labelLogo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelLogo.Name = "labelLogo";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.apTableLayoutPanelLogo.SetColumnSpan(this.pictureBoxLogo, 4);
            this.helpContextProvider1.SetContextId(this.pictureBoxLogo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.pictureBoxLogo, "pictureBoxLogo");
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabStop = false;
            // 
            // comboBoxLogoAlignment
            // 
            this.apTableLayoutPanelLogo.SetColumnSpan(this.comboBoxLogoAlignment, 2);
            this.helpContextProvider1.SetContextId(this.comboBoxLogoAlignment, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.comboBoxLogoAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxLogoAlignment, "comboBoxLogoAlignment");
            this.comboBoxLogoAlignment.Name = "comboBoxLogoAlignment";
            // 
            // labelImageSize
            // 
            this.imageManager1.SetAPImageList(this.labelImageSize, "(none)");
            resources.ApplyResources(this.labelImageSize, "labelImageSize");
            this.helpContextProvider1.SetContextId(this.labelImageSize, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelImageSize.Name = "labelImageSize";
            // 
            // imageBrowserComboBox1
            // 
            this.apTableLayoutPanelLogo.SetColumnSpan(this.imageBrowserComboBox1, 3);
            this.helpContextProvider1.SetContextId(this.imageBrowserComboBox1, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.imageBrowserComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageBrowserComboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.imageBrowserComboBox1, "imageBrowserComboBox1");
            this.imageBrowserComboBox1.Name = "imageBrowserComboBox1";
            this.imageBrowserComboBox1.SelectedImageChanged += new System.EventHandler(this.imageBrowserComboBox1_SelectedImageChanged);
            // 
            // labelLogoAlignment
            // 
            this.imageManager1.SetAPImageList(this.labelLogoAlignment, "(none)");
            resources.ApplyResources(this.labelLogoAlignment, "labelLogoAlignment");
            this.helpContextProvider1.SetContextId(this.labelLogoAlignment, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelLogoAlignment.Name = "labelLogoAlignment";
            // 
            // labelScaleLogo
            // 
            this.imageManager1.SetAPImageList(this.labelScaleLogo, "(none)");
            resources.ApplyResources(this.labelScaleLogo, "labelScaleLogo");
            this.helpContextProvider1.SetContextId(this.labelScaleLogo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.labelScaleLogo.Name = "labelScaleLogo";
            // 
            // labelLogoSize
            // 
            this.imageManager1.SetAPImageList(this.labelLogoSize, "(none)");
            this.labelLogoSize.BackColor = System.Drawing.SystemColors.Control;
            this.labelLogoSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.labelLogoSize, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.labelLogoSize, "labelLogoSize");
            this.labelLogoSize.Name = "labelLogoSize";
            // 
            // numericUpDownScaleLogo
            // 
            this.helpContextProvider1.SetContextId(this.numericUpDownScaleLogo, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            resources.ApplyResources(this.numericUpDownScaleLogo, "numericUpDownScaleLogo");
            this.numericUpDownScaleLogo.Name = "numericUpDownScaleLogo";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // panel1
            // 
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonHelp);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingDialog_BasicTab);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // openFileDialogCustomReportLayout
            // 
            this.openFileDialogCustomReportLayout.DefaultExt = "docx";
            resources.ApplyResources(this.openFileDialogCustomReportLayout, "openFileDialogCustomReportLayout");
            // 
            // EditReportSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.EditReportSettingsDialog);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditReportSettingsDialog";
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.apTableLayoutPanelGeneral.ResumeLayout(false);
            this.apTableLayoutPanelGeneral.PerformLayout();
            this.apTableLayoutPanelGraphImage.ResumeLayout(false);
            this.apTableLayoutPanelGraphImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnGraphHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDnGraphWidth)).EndInit();
            this.apTableLayoutPanelMargins.ResumeLayout(false);
            this.apTableLayoutPanelMargins.PerformLayout();
            this.tabPageSave.ResumeLayout(false);
            this.tabPageSave.PerformLayout();
            this.apTableLayoutPanelFilePathSettings.ResumeLayout(false);
            this.apTableLayoutPanelFilePathSettings.PerformLayout();
            this.flowLayoutPanelPrefix.ResumeLayout(false);
            this.flowLayoutPanelPrefix.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.apTableLayoutFileExists.ResumeLayout(false);
            this.apTableLayoutFileExists.PerformLayout();
            this.tabPageLogo.ResumeLayout(false);
            this.apTableLayoutPanelLogo.ResumeLayout(false);
            this.apTableLayoutPanelLogo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Assigns image lists to controls through SetAPImageList and belongs to the components
        /// container.
        /// </summary>
        private ImageManager imageManager1;

        /// <summary>
        /// Holds the General, Save and Logo tabs; LoadSettings removes Save in basic mode.
        /// </summary>
        private TabControl tabControl1;
		
		private TabPage tabPageGeneral;
		/// <summary>
		/// Title text, compared against the stored title on commit.
		/// </summary>
		private SettingTextBox textBoxTitle;
		
		private Label labelTitle;

		/// <summary>
		/// Holds the logo image, alignment and scale controls.
		/// </summary>
		private TabPage tabPageLogo;

        private Label labelImageSize;

        /// <summary>
        /// Filled in LogoAlignment enum order, so its index is cast straight to the enum.
        /// </summary>
        private ComboBox comboBoxLogoAlignment;

		/// <summary>
		/// Logo scale percent, rounded to an int on commit.
		/// </summary>
		private APNumericUpDown numericUpDownScaleLogo;

		private Label labelScaleLogo;

        /// <summary>
        /// Shows the logo chosen in imageBrowserComboBox1; its Image and Text feed
        /// GetLocalRenderingOptions.
        /// </summary>
        private PictureBox pictureBoxLogo;
		
		private Label labelLogo;

        private Label labelLogoAlignment;
        
        /// <summary>
        /// Shows the current logo's pixel size, or nothing when there is no logo.
        /// </summary>
        private Label labelLogoSize;

        /// <summary>
        /// Holds the OK, Cancel and Help buttons.
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// Carries DialogResult.Cancel, so a click closes the form through the cancel path of
        /// OnFormClosing.
        /// </summary>
        protected Button buttonCancel;
		
		protected Button buttonHelp;
		
		/// <summary>
		/// Carries DialogResult.OK; its Click handler commits the settings before the form closes.
		/// </summary>
		protected Button buttonOK;

        /// <summary>
        /// Supplies the help topics for the form and its controls.
        /// </summary>
        private HelpContextProvider helpContextProvider1;

        /// <summary>
        /// Master switch for the auto save controls; its CheckedChanged drives
        /// EnableAutoSaveControls.
        /// </summary>
        private CheckBox checkBoxAutoSaveReport;
		/// <summary>
		/// While auto save is on, checking it disables Replace, Append and Update and forces Make
		/// new.
		/// </summary>
		private RadioButton radioButtonAutoGenerateFilename;
		private RadioButton radioButtonPromptForFileName;
		/// <summary>
		/// Enabled only with the prompt radio checked and auto save on.
		/// </summary>
		private SettingTextBox textBoxPrompt;
		private Label labelPrompt;

        /// <summary>
        /// Owns the components created with it; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private SettingTextBox textBoxNotes;
		private Label labelNotes;
		/// <summary>
		/// Removed and disposed in basic mode, though its child controls remain fields.
		/// </summary>
		private TabPage tabPageSave;
		/// <summary>
		/// Prefix text, also edited through EditPathWithVariablesDialog.
		/// </summary>
		private SettingTextBox textBoxFilePrefix;
		private RadioButton radioButtonFilePrefix;
		private Label labelFilePrefix;
		/// <summary>
		/// Picks a layout file to import; its default extension is docx.
		/// </summary>
		private OpenFileDialog openFileDialogCustomReportLayout;
		private Button buttonEditCustomLayout;
		/// <summary>
		/// Lists the enum names with layout blob names before the ModelName entry; its last entry
		/// opens the file dialog.
		/// </summary>
		private ComboBox comboBoxCustomLayout;
		private Label labelCustomLayout;
		/// <summary>
		/// This and the next three check boxes are visible only in advanced mode with a non-custom
		/// style.
		/// </summary>
		private CheckBox checkBoxShowFailedMeasurementResults;
		private CheckBox checkBoxIncludeInstrumentInfo;
		private CheckBox checkBoxShowDetails;
		private CheckBox checkBoxShowSummary;
		/// <summary>
		/// Each margin box is clamped on Validated and parsed again on commit.
		/// </summary>
		private SettingTextBox textBoxBottomMargin;
		private Label labelBottomMargin;
		private SettingTextBox textBoxRightMargin;
		private Label labelRightMargin;
		private SettingTextBox textBoxTopMargin;
		private Label labelTopMargin;
		private SettingTextBox textBoxLeftMargin;
		private Label labelLeftMargin;
		private CheckBox checkBoxShowDateTime;
		private CheckBox checkBoxShowPageNumbers;
		/// <summary>
		/// Hidden together with the style list in basic mode.
		/// </summary>
		private Label labelReportStyle;
		/// <summary>
		/// Forced off and disabled while auto save is off.
		/// </summary>
		private CheckBox checkBoxDisplayReport;
		/// <summary>
		/// Holds ReportExportFormatItem entries for a standard style, or a single string for a
		/// custom style.
		/// </summary>
		private ComboBox comboBoxFileFormat;
		private Label labelFileFormat;
		/// <summary>
		/// Its index equals the ReportType value.
		/// </summary>
		private ComboBox comboBoxReportStyle;
		/// <summary>
		/// Enabled unless the first layout entry is selected.
		/// </summary>
		private Button buttonAddTags;
		/// <summary>
		/// Tracks image store changes that cancel can undo through RestoreImages.
		/// </summary>
		private FenmeVio.Controls.ImageBrowserComboBox imageBrowserComboBox1;
        /// <summary>
        /// Its Click handler resets the graph size to 6.5 by 4.875.
        /// </summary>
        private Button buttonResetGraphSize;
        private Label label2;
        private Label label4;
        /// <summary>
        /// Width, 3 to 21, linked to height when the ratio is non-zero.
        /// </summary>
        private SettingNumericUpDown numericUpDnGraphWidth;
        /// <summary>
        /// Height, 1 to 21.
        /// </summary>
        private SettingNumericUpDown numericUpDnGraphHeight;

		/// <summary>
		/// Shown only for a custom style.
		/// </summary>
		private RadioButton radioButtonUpdate;
		private RadioButton radioButtonAppend;
		private RadioButton radioButtonReplace;
		private RadioButton radioButtonMakeNew;
		/// <summary>
		/// Shows the full name of the selected custom layout.
		/// </summary>
		private ToolTip toolTip1;
        /// <summary>
        /// While auto save is off, every control in it except labelFileExists is disabled.
        /// </summary>
        private Controls.ApTableLayoutPanel apTableLayoutFileExists;
        private Controls.ApTableLayoutPanel apTableLayoutPanelLogo;
        private Label labelFileExists;
        private Controls.HorizontalDivider horizontalDividerFileExists;
        /// <summary>
        /// Save tab layout; its first column width also sets the location selector's first column.
        /// </summary>
        private Controls.ApTableLayoutPanel apTableLayoutPanelFilePathSettings;
        private Label labelSavedFilePath;
        private Controls.HorizontalDivider horizontalDividerSavedFilePath;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private Controls.ApTableLayoutPanel apTableLayoutPanelGeneral;
        private Label labelOptions;
        private Controls.HorizontalDivider horizontalDividerOptions;
        private Controls.ApTableLayoutPanel apTableLayoutPanelGraphImage;
        private Label labelMargins;
        private Controls.HorizontalDivider horizontalDividerMargins;
        private Controls.ApTableLayoutPanel apTableLayoutPanelMargins;
        private Label labelGraphImage;
        private Controls.HorizontalDivider horizontalDividerGraphImiage;
        private FlowLayoutPanel flowLayoutPanelPrefix;
        private Button buttonPrefixVars;
        /// <summary>
        /// Bound to the disconnected auto save location setting and enabled only while auto save is
        /// on.
        /// </summary>
        private Controls.FilePathSelectorTextBox filePathSelectorTextBoxLocation;
        #endregion
	}
}
