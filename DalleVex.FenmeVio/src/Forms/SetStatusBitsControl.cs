/*
 * Shows a digital output's channel status bytes and user bytes as grids that can be edited, and
 * keeps them in step with a metadata model. Connect subscribes to the model, and its status-byte,
 * user-byte, auto, professional-mode and track events all lead to LoadGrids. LoadGrids rebuilds
 * the decoded field sheets for channels A and B, the two-row status hex sheet and the two
 * user-byte hex rows. Each edit becomes a new byte array assigned back to the model, whose change
 * event drives the next rebuild, so the grids always show what the model holds. A shared blocker
 * key stops rebuilds and highlighting from being taken as user edits, and the activeSheet field
 * carries the edited sheet across that round trip so its selection is restored.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Editor for the channel status and user bytes of a digital output. Channel A and B status
    /// bytes show as decoded field grids and as rows of a shared hex grid, and the two views
    /// highlight each other. The user bytes show as two 24-byte hex rows.
    /// </summary>
    internal class SetStatusBitsControl : UserControl
    {
        #region Static

        /// <summary>
        /// Drop-down cell types are shared by every instance and built once. Keys are boxed enums,
        /// and Enum equality compares type as well as value, so the Special* keys never collide
        /// with real field enums that share the same underlying number.
        /// </summary>
        private static readonly Dictionary<Enum, FarPoint.Win.Spread.CellType.ComboBoxCellType> cellTypesConsumer = new Dictionary<Enum, FarPoint.Win.Spread.CellType.ComboBoxCellType>();
        /// <summary>
        /// Holds only fields whose value type is an enum. AddRow falls back to a plain text cell
        /// for any professional field missing from this map.
        /// </summary>
        private static readonly Dictionary<Enum, FarPoint.Win.Spread.CellType.ComboBoxCellType> cellTypesProfessional = new Dictionary<Enum, FarPoint.Win.Spread.CellType.ComboBoxCellType>();
        /// <summary>
        /// One text cell type shared by every row that needs it. AddRow gives it to professional
        /// fields that have no entry in cellTypesProfessional. HandleStatusBitsTextCellChanged then
        /// sees a cell type that is not a drop-down and parses the text for that field instead.
        /// </summary>
        private static readonly FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
        /// <summary>
        /// Read-only drop-down with a single "auto" item, used for every value cell while the
        /// status bits are generated automatically.
        /// </summary>
        private static readonly FarPoint.Win.Spread.CellType.ComboBoxCellType autoCellType = new ApComboBoxCellType() { Items = new string[] { Properties.Resources.AutoRange } };

        /// <summary>
        /// Runs once, before the class is first used, so every instance shares the same value
        /// lists. Each loop writes keys of a different enum type. Because of that, no loop
        /// overwrites another loop's entries, even where the underlying numbers are equal.
        /// </summary>
        static SetStatusBitsControl()
        {
            // initialize cell types for the drop downs in grid view on editable compare spread sheet
            foreach (CommonStatusBits commonStatusBits in Enum.GetValues(typeof(CommonStatusBits)))
            {
                // Consumer value lists assume PCM audio mode. The non-audio variant of the
                // emphasis field is stored under SpecialConsumerEnums.NonAudioMode.
                Type fieldValueEnumType = Om.DigitalMetaData.ConsumerStatusBitsValues.GetFieldValueEnumType(commonStatusBits, StatusBitsAudioMode.PcmPcm);
                FarPoint.Win.Spread.CellType.ComboBoxCellType cellType = InitializeCellType(fieldValueEnumType);
                // Stored under the field's own boxed enum. That is the value AddRow later puts in
                // the cell Tag, so the lookup in AddRow finds this entry.
                cellTypesConsumer[commonStatusBits] = cellType;

                // A professional field whose value type is not an enum gives a null cell type and
                // is left out of the map, so it is edited as free text.
                fieldValueEnumType = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetFieldValueEnumType(commonStatusBits);
                cellType = InitializeCellType(fieldValueEnumType);
                if (cellType != null)
                {
                    cellTypesProfessional[commonStatusBits] = cellType;
                }
            }
            // Extra list for the emphasis field when the consumer audio mode is non-audio. AddRow
            // chooses it over the PCM list.
            cellTypesConsumer[SpecialConsumerEnums.NonAudioMode] = InitializeCellType(typeof(StatusBitsEmphasisConsumerNonAudio));

            // Consumer-only fields. The consumer map stores results without a null check, so every
            // consumer field is expected to have an enum value type.
            foreach (ConsumerStatusBits consumerStatusBits in Enum.GetValues(typeof(ConsumerStatusBits)))
            {
                // Consumer value lists assume 16/20-bit word length. The 24-bit list is stored
                // under its own special key.
                Type fieldValueEnumType = Om.DigitalMetaData.ConsumerStatusBitsValues.GetFieldValueEnumType(consumerStatusBits, StatusBitsWordLength.Bits16Or20);
                FarPoint.Win.Spread.CellType.ComboBoxCellType cellType = InitializeCellType(fieldValueEnumType);
                // The direct indexer in AddRow needs an entry for every consumer field that the
                // decoder can report. This loop and the common-field loop above supply those
                // entries.
                cellTypesConsumer[consumerStatusBits] = cellType;
            }
            cellTypesConsumer[SpecialConsumerEnums.WordLength24Bits] = InitializeCellType(typeof(StatusBitsWordLength24Bits));

            // Professional-only fields. As in the common-field loop, a field whose value type is
            // not an enum gets no entry and falls back to free text.
            foreach (ProfessionalStatusBits professionalStatusBits in Enum.GetValues(typeof(ProfessionalStatusBits)))
            {
                // Professional lists assume the aux bits are unused. The 24-bit word-length list
                // is added separately below.
                Type fieldValueEnumType = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetFieldValueEnumType(professionalStatusBits, StatusBitsAuxSampleBit.AuxNotUsed);
                FarPoint.Win.Spread.CellType.ComboBoxCellType cellType = InitializeCellType(fieldValueEnumType);
                if (cellType != null)
                {
                    cellTypesProfessional[professionalStatusBits] = cellType;
                }
            }
            // AddRow looks this list up only when the professional aux bits select 24-bit word
            // length, which LoadDecodedStatusBitsValues works out from the aux setting.
            cellTypesProfessional[SpecialProfessionalEnums.WordLength24Bits] = InitializeCellType(typeof(StatusBitsWordLength24Bits));
        }

        /// <summary>
        /// Builds a non-editable drop-down whose item order is the Enum.GetValues order. Edit
        /// handlers pass the chosen item index straight to SetValue, so the two orders must stay
        /// the same. Returns null when the type is not an enum.
        /// </summary>
        private static ApComboBoxCellType InitializeCellType(Type fieldValueEnumType)
        {
            // A null return is how the professional loops know to leave a field out of their map.
            // The consumer loops store whatever comes back.
            if (!fieldValueEnumType.IsEnum)
            {
                return null;
            }

            // With Editable false the drop-down takes no free typing, so its chosen text comes
            // from the items built here. The edit handlers look that text up by index.
            var cellType = new ApComboBoxCellType() { Editable = false };
            var items = new System.Collections.Generic.List<string>();
            foreach (var field in Enum.GetValues(fieldValueEnumType))
            {
                // Items are the localized display strings of each value. The edit handlers compare
                // cell text with the decoder's text and look up items by text, so these strings
                // are what those lookups match against.
                items.Add(Core.ResourceService.GetString((Enum)field));
            }
            cellType.Items = items.ToArray();
            return cellType;
        }

        /// <summary>
        /// Private key types that give the alternate value lists their own dictionary entries,
        /// separate from the real field enums.
        /// </summary>
        private enum SpecialConsumerEnums
        {
            /// <summary>
            /// Key for the emphasis list that is used when the consumer audio mode is non-audio.
            /// </summary>
            NonAudioMode,
            /// <summary>
            /// Key for the consumer word-length list that is used when the word length is 24 bits.
            /// </summary>
            WordLength24Bits,
        }

        private enum SpecialProfessionalEnums
        {
            /// <summary>
            /// Key for the professional aux word-length list that is used when the aux bits select
            /// 24 bits.
            /// </summary>
            WordLength24Bits,
        }

        #endregion

        #region Constants

        /// <summary>
        /// Blocker key. Every programmatic grid update runs under it, and every CellChanged handler
        /// checks it, so a reload is never written back into the model as a user edit.
        /// </summary>
        private const string BLOCK_STRING = "LoadStatusBitsGrid";
        /// <summary>
        /// The designer locks column 0, which holds the localized field name. Column 1 holds the
        /// value, its cell type and, in its Tag, the field enum.
        /// </summary>
        private const int COLUMN_SETTING = 0;
        private const int COLUMN_VALUE = 1;
        /// <summary>
        /// Width of each hex row. Status bytes show 24 bytes per channel, and user bytes are 48
        /// bytes split into two rows of 24.
        /// </summary>
        private const int NUM_HEX_COLUMNS = 24;

        #endregion

        #region Private Data

        /// <summary>
        /// The model bound by Connect and set back to null by Disconnect. The grid event handlers
        /// read it directly, so they expect a connected model.
        /// </summary>
        private UserModel.DigitalOutputMetadata metadata;
        /// <summary>
        /// Created on the first Connect whose model has a user-bytes variable, then reused. Once
        /// added, it stays a child of panelUserBits.
        /// </summary>
        private Label labelNoUserBits;
        /// <summary>
        /// Decoded sheet whose selection LoadGrids restores. Edit and change handlers set it before
        /// the model write that triggers a reload. LoadGrids resets it to null, and null means
        /// channel A.
        /// </summary>
        private FarPoint.Win.Spread.SheetView activeSheet;

        #endregion

        #region Public Members

        /// <summary>
        /// InitializeComponent must run first, because SetGridPolicies needs all five spreads and
        /// their first sheets to exist.
        /// </summary>
        public SetStatusBitsControl()
        {
            InitializeComponent();

            // Without this style, WinForms throws when a transparent BackColor is set on the
            // control.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Every grid gets single selection and cursors that show whether a cell is locked.
            SetGridPolicies(apSpreadStatusBitsHex);
            SetGridPolicies(apSpreadUserBitsHex);
            SetGridPolicies(apSpreadUserBitsHexB);
            SetGridPolicies(apSpreadStatusBitsA);
            SetGridPolicies(apSpreadStatusBitsB);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The LockedCell cursor shows a no-entry sign over cells that LoadHexGridRow or
        /// UpdateBGridState locked. Single selection matches LoadGrids, which saves and restores
        /// one active cell.
        /// </summary>
        private static void SetGridPolicies(FarPoint.Win.Spread.FpSpread spread)
        {
            spread.SetCursor(FarPoint.Win.Spread.CursorType.LockedCell, Cursors.No);
            spread.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.IBeam);
            spread.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            splitContainerStatusBits.BackColor = SystemColors.Control;
            panelStatusBits.BackColor = SystemColors.Control;
            panelUserBits.BackColor = SystemColors.Control;

            // Done on load, before the first layout, because the hex column widths depend on the
            // font measured here.
            ResizeHexGrids();

            // size the labels to fit the text, with just a little padding above and below the text
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(labelA.Handle))
            {
                // labelA's text and font are measured once, and the result is used for all four
                // labels, so they all get the same height.
                var sizeF = graphics.MeasureString(labelA.Text, labelA.Font);
                // About a quarter of the text height is added as padding. For example, a 16 px
                // text height gives a 20 px label.
                labelA.Height = (int)(sizeF.Height * 1.25);
                labelB.Height = (int)(sizeF.Height * 1.25);
                labelStatusBits.Height = (int)(sizeF.Height * 1.25);
                labelUserBits.Height = (int)(sizeF.Height * 1.25);
            }

            // Runs after the labels get their new heights, so the size fitted to the contents
            // includes them.
            Utility.SizeControlToContents(panelStatusBits);
            Utility.SizeControlToContents(panelUserBits);
        }

        /// <summary>
        /// Fits the hex columns to two hex digits plus 15 percent. For example, a 20 px measurement
        /// gives 23 px columns.
        /// </summary>
        private void ResizeHexGrids()
        {
            // Reading this.Handle creates the window handle if it does not exist yet, so the
            // measuring works on first load.
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(this.Handle))
            {
                var sizeF = graphics.MeasureString("XX", apSpreadStatusBitsHex.Font);
                sizeF.Width *= 1.15f;

                // The same width goes to all three hex sheets so their columns line up. Only the
                // user-byte B row passes false as the last flag.
                FarpointCells.SetGridColumnWidth(apSpreadStatusBitsHex_Sheet1, sizeF.Width, true, true);
                FarpointCells.SetGridColumnWidth(apSpreadUserBitsHex_Sheet1, sizeF.Width, true, true);
                FarpointCells.SetGridColumnWidth(apSpreadUserBitsHexB_Sheet1, sizeF.Width, true, false);
                FloatingMeterHelper.SetNewGridFont(apSpreadStatusBitsHex.Font, apSpreadStatusBitsHex.Font, apSpreadStatusBitsHex);
                FloatingMeterHelper.SetNewGridFont(apSpreadUserBitsHex.Font, apSpreadUserBitsHex.Font, apSpreadUserBitsHex);
                // Connect builds labelNoUserBits with a height equal to the sum of both user-row
                // heights. That label sees this reduced height only if it is created after OnLoad
                // has run.
                apSpreadUserBitsHex.Height -= 4;
                FloatingMeterHelper.SetNewGridFont(apSpreadUserBitsHexB.Font, apSpreadUserBitsHexB.Font, apSpreadUserBitsHexB);
            }
        }

        /// <summary>
        /// The field column fits the widest field name plus 10 percent. The value column takes the
        /// remaining client width after the scroll bar and 4 px. For example, a 400 px client, a
        /// 120 px widest name and a 17 px scroll bar give 132 px and 247 px. valueWidth is measured
        /// but never applied.
        /// </summary>
        private void ComputeColumnWidths()
        {
            // Measuring uses the A spread's graphics and font, and B receives the same widths.
            // Both decoded grids therefore end up with identical columns.
            using (var graphics = apSpreadStatusBitsA.CreateGraphics())
            {
                var font = apSpreadStatusBitsA.Font;
                float fieldWidth = 0;
                float valueWidth = 0;
                // Field names from every field enum are measured, so the column width does not
                // change when the set of decoded rows changes after an edit.
                foreach (CommonStatusBits commonStatusBits in Enum.GetValues(typeof(CommonStatusBits)))
                {
                    fieldWidth = Math.Max(fieldWidth, graphics.MeasureString(Core.ResourceService.GetString(commonStatusBits), font).Width);
                    // Value widths use the same audio-mode and word-length choices as the static
                    // constructor. The special non-audio and 24-bit lists are not measured.
                    foreach (var index in Enum.GetValues(Om.DigitalMetaData.ConsumerStatusBitsValues.GetFieldValueEnumType(commonStatusBits, StatusBitsAudioMode.PcmPcm)))
                    {
                        valueWidth = Math.Max(valueWidth, graphics.MeasureString(Core.ResourceService.GetString((Enum)index), font).Width);
                    }

                    var fieldValueEnumType = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetFieldValueEnumType(commonStatusBits);
                    // Some professional fields have free-text values and no enum, so they are
                    // skipped here.
                    if (fieldValueEnumType.IsEnum)
                    {
                        foreach (var index in Enum.GetValues(fieldValueEnumType))
                        {
                            valueWidth = Math.Max(valueWidth, graphics.MeasureString(Core.ResourceService.GetString((Enum)index), font).Width);
                        }
                    }
                }
                foreach (ConsumerStatusBits consumerStatusBits in Enum.GetValues(typeof(ConsumerStatusBits)))
                {
                    fieldWidth = Math.Max(fieldWidth, graphics.MeasureString(Core.ResourceService.GetString(consumerStatusBits), font).Width);
                    foreach (var index in Enum.GetValues(Om.DigitalMetaData.ConsumerStatusBitsValues.GetFieldValueEnumType(consumerStatusBits, StatusBitsWordLength.Bits16Or20)))
                    {
                        valueWidth = Math.Max(valueWidth, graphics.MeasureString(Core.ResourceService.GetString((Enum)index), font).Width);
                    }
                }
                foreach (ProfessionalStatusBits professionalStatusBits in Enum.GetValues(typeof(ProfessionalStatusBits)))
                {
                    var fieldValueEnumType = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetFieldValueEnumType(professionalStatusBits, StatusBitsAuxSampleBit.AuxNotUsed);
                    if (fieldValueEnumType.IsEnum)
                    {
                        foreach (var index in Enum.GetValues(fieldValueEnumType))
                        {
                            valueWidth = Math.Max(valueWidth, graphics.MeasureString(Core.ResourceService.GetString((Enum)index), font).Width);
                        }
                    }
                }

                var columnAWidth = fieldWidth * 1.1f;

                this.apSpreadStatusBitsA_Sheet1.Columns[COLUMN_SETTING].Width = columnAWidth;
                this.apSpreadStatusBitsB_Sheet1.Columns[COLUMN_SETTING].Width = columnAWidth;

                var columnBWidth = apSpreadStatusBitsA.ClientSize.Width - (columnAWidth + SystemInformation.VerticalScrollBarWidth + 4);
                this.apSpreadStatusBitsA_Sheet1.Columns[COLUMN_VALUE].Width = columnBWidth;
                this.apSpreadStatusBitsB_Sheet1.Columns[COLUMN_VALUE].Width = columnBWidth;
            }
        }

        /// <summary>
        /// Binds the control to a model. Each handler added here has a matching removal in
        /// Disconnect. meta may be null, in which case the grids are only cleared. When
        /// digitalSettings is null, the auto-increment and CRC controls are hidden.
        /// </summary>
        public void Connect(UserModel.DigitalOutputMetadata meta, UserModel.SignalPathSetup.AdvancedDigitalOutputSettings digitalSettings)
        {
            // Nothing is unsubscribed here. Disconnect must run before a second Connect, because
            // the old model's handlers would otherwise stay attached.
            this.metadata = meta;
            if (metadata != null)
            {
                // The check box reads and writes AutoSetting itself. This control only listens to
                // that setting so that it can reload.
                settingCheckBoxAuto.Setting = metadata.AutoSetting;
                settingCheckBoxAuto.Text = metadata.TextForAutoButton;
                // Status-byte and user-byte changes share one handler, because every change is
                // answered with a full LoadGrids.
                metadata.IsAutoProfessionalChanged += metadata_IsAutoProfessionalChanged;
                metadata.InternalStatusBits.StatusBytesChanged += StatusBits_StatusBytesChanged;
                metadata.UserBytesChanged += StatusBits_StatusBytesChanged;
                metadata.AutoSetting.ValueChanged += new EventHandler(AutoSetting_ValueChanged);
                // The three hex grids follow the model's ActiveVar for their Enabled state.
                // Disconnect clears these bindings.
                EventBindings.Set(apSpreadStatusBitsHex, metadata.ActiveVar, EventBindings.Type.Enabled);
                EventBindings.Set(apSpreadUserBitsHex, metadata.ActiveVar, EventBindings.Type.Enabled);
                EventBindings.Set(apSpreadUserBitsHexB, metadata.ActiveVar, EventBindings.Type.Enabled);
                // Tracking applies only when the model supplies a track setting.
                settingCheckBoxTrackA.Visible = (metadata.TrackSetting != null);
                if (metadata.TrackSetting != null)
                {
                    metadata.TrackSetting.ValueChanged += new EventHandler(TrackSetting_ValueChanged);
                }

                // Assigned even when null, so the hidden check box drops any setting left from an
                // earlier Connect.
                settingCheckBoxTrackA.Setting = metadata.TrackSetting;

                // A null channel B status means the output has no channel B, for example HDMI. The
                // B grid is then replaced by an explanatory label.
                this.apSpreadStatusBitsB.Visible = metadata.InternalStatusBitsB != null;
                this.labelBNotApplicableForHDMI.Visible = (metadata.InternalStatusBitsB == null);

                if (metadata.InternalStatusBitsB != null)
                {
                    // Changes to channel B's active state restyle the B grid through
                    // UpdateBGridState instead of reloading it.
                    metadata.InternalStatusBitsB.ActiveVar.ActiveChanged += StatusBitsBActive_ActiveChanged;
                    metadata.InternalStatusBitsB.StatusBytesChanged += StatusBits_StatusBytesChanged;
                    // Applied once now, so the lock state and colour are right before any
                    // ActiveChanged event arrives.
                    UpdateBGridState();
                }

                if (digitalSettings != null)
                {
                    // These settings come from the signal-path settings, not from the metadata
                    // model. Their check boxes and text boxes bind to them directly.
                    settingCheckBoxAutoIncTod.Setting = digitalSettings.AutoIncTodSetting;
                    settingCheckBoxAutoIncLa.Setting = digitalSettings.AutoIncLaSetting;
                    // Both auto-increment boxes are shown or hidden together, according to the
                    // time-of-day setting.
                    EventBindings.Set(settingCheckBoxAutoIncLa, digitalSettings.AutoIncTodSetting, EventBindings.Type.Visible);
                    EventBindings.Set(settingCheckBoxAutoIncTod, digitalSettings.AutoIncTodSetting, EventBindings.Type.Visible);

                    settingCheckBoxUserDefinedCrcA.Setting = digitalSettings.UserDefinedCrcChASetting;
                    settingCheckBoxUserDefinedCrcB.Setting = digitalSettings.UserDefinedCrcChBSetting;
                    EventBindings.Set(settingCheckBoxUserDefinedCrcA, digitalSettings.UserDefinedCrcChASetting, EventBindings.Type.Visible);
                    EventBindings.Set(settingCheckBoxUserDefinedCrcB, digitalSettings.UserDefinedCrcChBSetting, EventBindings.Type.Visible);

                    settingTextBoxCrcChA.Setting = digitalSettings.CrcChASetting;
                    settingTextBoxCrcChB.Setting = digitalSettings.CrcChBSetting;
                    // Each CRC value box is visible only while its user-defined-CRC box applies.
                    EventBindings.Set(settingTextBoxCrcChA, digitalSettings.UserDefinedCrcChASetting, EventBindings.Type.Visible);
                    EventBindings.Set(settingTextBoxCrcChB, digitalSettings.UserDefinedCrcChBSetting, EventBindings.Type.Visible);
                }
                else
                {
                    // With no digital settings there is nothing to bind, so all six auto-increment
                    // and CRC controls are hidden outright.
                    settingCheckBoxAutoIncLa.Visible = false;
                    settingCheckBoxAutoIncTod.Visible = false;

                    settingCheckBoxUserDefinedCrcA.Visible = false;
                    settingCheckBoxUserDefinedCrcB.Visible = false;
                    settingTextBoxCrcChA.Visible = false;
                    settingTextBoxCrcChB.Visible = false;
                }

                // The label and the two-byte-mode check run only when the model exposes a
                // user-bytes variable. Otherwise both user rows keep the visibility they already
                // have.
                if (metadata.UserBytesVar != null)
                {
                    // The label is created once and reused on later Connect calls. It covers both
                    // user-byte rows when the hardware cannot set user bits.
                    if (labelNoUserBits == null)
                    {
                        labelNoUserBits = new Label
                        {
                            Text = DalleVex.FenmeVio.Properties.Resources.CannotSetUserBits,
                            AutoSize = false,
                            Dock = DockStyle.Top,
                            Height = apSpreadUserBitsHex.Height + apSpreadUserBitsHexB.Height,
                            TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                            Enabled = false,
                        };
                    }

                    // When the label is already a child of the panel, Add does not put in a second
                    // copy. BringToFront then puts it in front of the user-byte grids.
                    this.panelUserBits.Controls.Add(labelNoUserBits);
                    this.labelNoUserBits.BringToFront();
                    // Without two-byte mode, the user-byte grids are hidden and the label is shown
                    // instead.
                    bool supportsTwoByteMode = OmManager.Instance.HardwareInfo.SupportsTwoByteMode;
                    labelNoUserBits.Visible = !supportsTwoByteMode;
                    apSpreadUserBitsHex.Visible = supportsTwoByteMode;
                    apSpreadUserBitsHexB.Visible = supportsTwoByteMode;

                }
            }

            // Runs even when meta is null. In that case LoadGrids clears only the decoded sheets
            // and returns.
            LoadGrids();
        }

        /// <summary>
        /// Locks and greys channel B's value column while B is excluded. It runs under the blocker
        /// so that restyling raises no edit.
        /// </summary>
        private void UpdateBGridState()
        {
            // Only channel B's value column is toggled here. LoadGrids locks or unlocks B's hex
            // row separately through its isActive argument. Callers run this only when
            // InternalStatusBitsB exists, which the dereference needs.
            using (new Blocker(BLOCK_STRING))
            {
                if (metadata.InternalStatusBitsB.ActiveVar.IsActive(ActiveRuleType.NotExcluded))
                {
                    apSpreadStatusBitsB_Sheet1.Columns[COLUMN_VALUE].Locked = false;
                    // Color.Empty clears the sheet's own text colour, so the sheet falls back to
                    // its inherited default instead of grey.
                    apSpreadStatusBitsB_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
                }
                else
                {
                    apSpreadStatusBitsB_Sheet1.Columns[COLUMN_VALUE].Locked = true;
                    apSpreadStatusBitsB_Sheet1.DefaultStyle.ForeColor = SystemColors.GrayText;
                }
            }
        }

        private void StatusBitsBActive_ActiveChanged(object sender, EventArgs e)
        {
            UpdateBGridState();
        }

        /// <summary>
        /// The auto button's text depends on professional mode, so it is refreshed together with
        /// the grids.
        /// </summary>
        private void metadata_IsAutoProfessionalChanged(object sender, EventArgs e)
        {
            settingCheckBoxAuto.Text = metadata.TextForAutoButton;
            LoadGrids();
        }

        private void AutoSetting_ValueChanged(object sender, EventArgs e)
        {
            LoadGrids();
        }

        private void TrackSetting_ValueChanged(object sender, EventArgs e)
        {
            LoadGrids();
        }

        /// <summary>
        /// Detaches every model and setting subscription so that the model no longer calls into
        /// this control. metadata may already be null, which allows Dispose to call this after a
        /// manual Disconnect.
        /// </summary>
        public void Disconnect()
        {
            if (metadata != null)
            {
                metadata.IsAutoProfessionalChanged -= metadata_IsAutoProfessionalChanged;
                // Each removal mirrors an addition in Connect. Removing a handler that was never
                // added has no effect on a .NET event.
                metadata.InternalStatusBits.StatusBytesChanged -= StatusBits_StatusBytesChanged;
                metadata.UserBytesChanged -= StatusBits_StatusBytesChanged;
                metadata.AutoSetting.ValueChanged -= AutoSetting_ValueChanged;
                if (metadata.InternalStatusBitsB != null)
                {
                    metadata.InternalStatusBitsB.ActiveVar.ActiveChanged -= StatusBitsBActive_ActiveChanged;
                    metadata.InternalStatusBitsB.StatusBytesChanged -= StatusBits_StatusBytesChanged;
                }

                if (metadata.TrackSetting != null)
                {
                    metadata.TrackSetting.ValueChanged -= TrackSetting_ValueChanged;
                }
            }

            // The check boxes lose their settings, so they no longer show or change values of the
            // model being released.
            settingCheckBoxAuto.Setting = null;
            settingCheckBoxTrackA.Setting = null;

            // Clears the bindings that Connect made for the hex grids, the auto-increment boxes
            // and the CRC controls.
            EventBindings.Clear(apSpreadStatusBitsA);
            EventBindings.Clear(apSpreadStatusBitsB);
            EventBindings.Clear(apSpreadStatusBitsHex);
            EventBindings.Clear(apSpreadUserBitsHex);
            EventBindings.Clear(apSpreadUserBitsHexB);
            EventBindings.Clear(settingCheckBoxAutoIncLa);
            EventBindings.Clear(settingCheckBoxAutoIncTod);

            EventBindings.Clear(settingCheckBoxUserDefinedCrcA);
            EventBindings.Clear(settingCheckBoxUserDefinedCrcB);
            EventBindings.Clear(settingTextBoxCrcChA);
            EventBindings.Clear(settingTextBoxCrcChB);

            // Cleared last, because the removals above still need the model's references.
            metadata = null;
        }

        /// <summary>
        /// Shared by channel A, channel B and user-byte changes. Any of them reloads every grid.
        /// </summary>
        private void StatusBits_StatusBytesChanged(object sender, EventArgs e)
        {
            LoadGrids();
        }

        /// <summary>
        /// Rebuilds every grid from the model. It runs on any status byte, user byte, auto or track
        /// change. The whole rebuild is blocked so that the cells it writes do not re-enter the
        /// edit handlers.
        /// </summary>
        private void LoadGrids()
        {
            // The blocker is taken before any cell is written and is held through the selection
            // restore and highlight. CellChanged and other events raised during that time are
            // ignored.
            using (new Blocker(BLOCK_STRING))
            {
                // In automatic mode the decoded grids list only field names with "auto", and all
                // hex rows are blanked and locked. Nothing can be edited.
                if (metadata != null && metadata.AutoStatusBits)
                {
                    // In auto mode both channel sheets get the same field list. The list follows
                    // the model's professional flag, not each channel's own application.
                    var application = metadata.IsAutoProfessional ? StatusBitsApplication.Professional : StatusBitsApplication.Consumer;
                    LoadAutoValues(apSpreadStatusBitsA_Sheet1, application);
                    LoadAutoValues(apSpreadStatusBitsB_Sheet1, application);
                    FarpointCells.LoadHexGridRow(apSpreadStatusBitsHex_Sheet1, 0, NUM_HEX_COLUMNS, null, false);
                    FarpointCells.LoadHexGridRow(apSpreadStatusBitsHex_Sheet1, 1, NUM_HEX_COLUMNS, null, false);
                    FarpointCells.LoadHexGridRow(apSpreadUserBitsHex_Sheet1, 0, NUM_HEX_COLUMNS, null, false);
                    FarpointCells.LoadHexGridRow(apSpreadUserBitsHexB_Sheet1, 0, NUM_HEX_COLUMNS, null, false);
                    // Returning here leaves activeSheet as it was, so a sheet chosen by an edit
                    // handler still applies to the next reload that is not in auto mode.
                    return;
                }

                // The active cell is read before the rows are cleared, so the user's selection
                // survives the rebuild.
                if (activeSheet == null)
                {
                    // Defaulting to A means a reload that no handler prepared, such as a model
                    // change from elsewhere, restores the selection on channel A.
                    activeSheet = apSpreadStatusBitsA_Sheet1;
                }
                var activeCell = activeSheet.ActiveCell;
                int selectedRow = -1;
                int selectedCol = -1;
                if (activeCell != null)
                {
                    // Row and column indexes are kept rather than the cell, because Rows.Clear
                    // below throws the cells away.
                    selectedRow = activeCell.Row.Index;
                    selectedCol = activeCell.Column.Index;
                }

                // Both decoded sheets are cleared even when metadata is null, so a disconnected
                // control shows empty grids.
                apSpreadStatusBitsA_Sheet1.Rows.Clear();
                apSpreadStatusBitsB_Sheet1.Rows.Clear();

                if (metadata == null)
                {
                    return;
                }

                // With a connected model, channel A is loaded from StatusBits in every case. Only
                // channel B is optional.
                LoadDecodedStatusBitsValues(metadata.StatusBits, apSpreadStatusBitsA_Sheet1);

                var data = GetHexBitsForGrid(metadata.StatusBits);
                // For professional data, GetHexBitsForGrid passes 23 bytes into this 24-column
                // row.
                FarpointCells.LoadHexGridRow(apSpreadStatusBitsHex_Sheet1, 0, NUM_HEX_COLUMNS, data, true);

                if (metadata.StatusBitsB != null)
                {
                    LoadDecodedStatusBitsValues(metadata.StatusBitsB, apSpreadStatusBitsB_Sheet1);

                    data = GetHexBitsForGrid(metadata.StatusBitsB);
                    bool isActive = metadata.InternalStatusBitsB.ActiveVar.IsActive(ActiveRuleType.NotExcluded);
                    // Channel B's hex row is editable only while B is not excluded.
                    FarpointCells.LoadHexGridRow(apSpreadStatusBitsHex_Sheet1, 1, NUM_HEX_COLUMNS, data, isActive);
                }
                else
                {
                    FarpointCells.LoadHexGridRow(apSpreadStatusBitsHex_Sheet1, 1, NUM_HEX_COLUMNS, null, false);
                }

                byte[] userBitsDataA = null;
                byte[] userBitsDataB = null;
                // User bytes are treated as at least 48 bytes: the first 24 go to the A row and
                // the next 24 to the B row. Null or empty user bytes give blank, locked rows.
                if (metadata.UserBytes != null && metadata.UserBytes.Length > 0)
                {
                    var userBits = metadata.UserBytes;
                    userBitsDataA = new byte[NUM_HEX_COLUMNS];
                    // The first copy takes bytes 0 to 23, and the second copy starts at source
                    // index 24. For example, a 48-byte array gives bytes 0 to 23 in the A row and
                    // bytes 24 to 47 in the B row.
                    Array.Copy(userBits, userBitsDataA, NUM_HEX_COLUMNS);
                    userBitsDataB = new byte[NUM_HEX_COLUMNS];
                    Array.Copy(userBits, NUM_HEX_COLUMNS, userBitsDataB, 0, NUM_HEX_COLUMNS);
                }
                FarpointCells.LoadHexGridRow(apSpreadUserBitsHex_Sheet1, 0, NUM_HEX_COLUMNS, userBitsDataA, true);
                FarpointCells.LoadHexGridRow(apSpreadUserBitsHexB_Sheet1, 0, NUM_HEX_COLUMNS, userBitsDataB, true);

                // With no previous selection, the first row and column are selected.
                if (selectedRow == -1 && selectedCol == -1)
                {
                    selectedRow = selectedCol = 0;
                }

                APSpread spreadUi;
                IDigitalOutputStatusBitsSettings statusBits;
                int hexRow;
                // The chosen sheet decides the spread, the model channel and the hex row together,
                // so the restore and the highlight act on the same channel.
                if (activeSheet == apSpreadStatusBitsA_Sheet1)
                {
                    spreadUi = apSpreadStatusBitsA;
                    statusBits = metadata.StatusBits;
                    hexRow = 0;
                }
                else
                {
                    spreadUi = apSpreadStatusBitsB;
                    statusBits = metadata.StatusBitsB;
                    hexRow = 1;
                }

                activeSheet.SetActiveCell(selectedRow, selectedCol);
                // ShowCell scrolls the restored cell into view at the nearest edge, so a rebuild
                // does not jump the grid back to the top.
                spreadUi.ShowCell(0, 0, selectedRow, selectedCol, FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);

                if (apSpreadStatusBitsHex.Visible)
                {
                    // statusBits.Application decides whether the highlight uses a single byte
                    // index or a list of byte indexes.
                    HighlightHexValues(selectedRow, apSpreadStatusBitsHex_Sheet1, apSpreadStatusBitsHex.Font, hexRow, activeSheet, spreadUi.Font, statusBits.Application);
                }

                // Cleared so the next reload defaults to channel A unless a handler sets it again.
                activeSheet = null;
            }
        }

        /// <summary>
        /// Returns the bytes for one hex row. Professional data of 24 bytes or more shows only the
        /// first 23, because byte 23 is the CRC. Consumer data is passed through unchanged. Null
        /// status gives null, which blanks the row.
        /// </summary>
        private static byte[] GetHexBitsForGrid(IDigitalOutputStatusBitsSettings statusBits)
        {
            if (statusBits == null)
            {
                return null;
            }

            byte[] data;
            // A professional array shorter than 24 bytes is passed on whole, like consumer data.
            if (statusBits.Application == StatusBitsApplication.Professional && statusBits.StatusBytes.Length >= NUM_HEX_COLUMNS)
            {
                // leave out the last byte, the CRC, which is displayed elsewhere
                data = new byte[23];
                // ConstrainedCopy copies all 23 bytes or none, so the row never receives a partly
                // filled array.
                Array.ConstrainedCopy(statusBits.StatusBytes, 0, data, 0, 23);
            }
            else
            {
                data = statusBits.StatusBytes;
            }
            return data;
        }

        /// <summary>
        /// Fills one row per field with a grey, locked "auto" value. The field enum is stored in
        /// the cell Tag, as in AddRow, so that highlighting still finds the byte.
        /// </summary>
        private static void LoadAutoValues(FarPoint.Win.Spread.SheetView sheet, StatusBitsApplication application)
        {
            // Cleared first so no rows from an earlier decoded load remain under the auto rows.
            sheet.Rows.Clear();
            // The chosen application's Fields list fixes which rows appear and their order.
            var enums = application == StatusBitsApplication.Consumer ? Om.DigitalMetaData.ConsumerStatusBitsValues.Fields : Om.DigitalMetaData.ProfessionalStatusBitsValues.Fields;
            foreach (var field in enums)
            {
                var index = sheet.RowCount;
                // RowCount grows by one for each field, and index is the row just added.
                sheet.RowCount++;
                var cell = sheet.Cells[index, COLUMN_SETTING];
                cell.Text = Core.ResourceService.GetString(field);
                cell.ForeColor = SystemColors.GrayText;
                cell = sheet.Cells[index, COLUMN_VALUE];
                cell.Text = Properties.Resources.AutoRange;
                cell.ForeColor = SystemColors.GrayText;
                cell.Tag = field;
                // autoCellType is the drop-down with a single item, so even an opened list offers
                // only the auto text, and Locked blocks editing as well.
                cell.CellType = autoCellType;
                cell.Locked = true;
            }
        }

        /// <summary>
        /// Adds one row per field that the decoder reports as valid, so row count and order depend
        /// on the current bytes.
        /// </summary>
        private static void LoadDecodedStatusBitsValues(IDigitalOutputStatusBitsSettings statusBits, FarPoint.Win.Spread.SheetView sheetView)
        {
            Om.DigitalMetaData.MetadataValues decoder;
            IEnumerable<Enum> enums;
            StatusBitsAudioMode audioMode;
            StatusBitsWordLength wordLength;
            if (statusBits.Application == StatusBitsApplication.Consumer)
            {
                // A new decoder is built from the current bytes on every load. Nothing decoded is
                // cached between reloads.
                decoder = new Om.DigitalMetaData.ConsumerStatusBitsValues(statusBits.StatusBytes);
                enums = Om.DigitalMetaData.ConsumerStatusBitsValues.Fields;
                // audioMode and wordLength reach AddRow only to pick the special emphasis and
                // word-length lists.
                audioMode = statusBits.ConsumerSettings.AudioMode;
                wordLength = statusBits.ConsumerSettings.WordLength;
            }
            else
            {
                decoder = new Om.DigitalMetaData.ProfessionalStatusBitsValues(statusBits.StatusBytes);
                enums = Om.DigitalMetaData.ProfessionalStatusBitsValues.Fields;
                audioMode = statusBits.ProfessionalSettings.AudioMode;
                // Professional word length is derived from the aux bits. Aux0to3 means 24-bit, and
                // anything else uses the 16/20-bit list.
                wordLength = statusBits.ProfessionalSettings.AuxBits == StatusBitsAuxSampleBit.Aux0to3 ? StatusBitsWordLength.Bits24 : StatusBitsWordLength.Bits16Or20;
            }

            foreach (var field in enums)
            {
                // Fields with no valid value for the current bytes get no row. After an edit, the
                // same row index can therefore name a different field, or lie past the end.
                if (decoder.HasValidValue(field))
                {
                    string decodedValue = decoder.GetDecodedValue(field);
                    AddRow(sheetView, statusBits.Application, audioMode, wordLength, field, decodedValue);
                }
            }
        }

        /// <summary>
        /// The value cell's Tag carries the field enum. Every edit and highlight handler relies on
        /// it to map the row back to status bytes.
        /// </summary>
        private static void AddRow(FarPoint.Win.Spread.SheetView sheet, StatusBitsApplication application, StatusBitsAudioMode audioMode, StatusBitsWordLength wordLength, Enum field, string decodedValue)
        {
            var index = sheet.RowCount;
            sheet.RowCount++;
            sheet.Cells[index, COLUMN_SETTING].Text = Core.ResourceService.GetString(field);
            sheet.Cells[index, COLUMN_VALUE].Text = decodedValue;
            sheet.Cells[index, COLUMN_VALUE].Tag = field;
            FarPoint.Win.Spread.CellType.ICellType cellType;
            if (application == StatusBitsApplication.Consumer)
            {
                // Emphasis offers a different list in non-audio mode, and word length a different
                // list at 24 bits. Every other consumer field has its own list.
                if (field.Equals(CommonStatusBits.EmphasisFSDigFormat) && audioMode == StatusBitsAudioMode.NonAudio)
                {
                    cellType = cellTypesConsumer[SpecialConsumerEnums.NonAudioMode];
                }
                else if (field.Equals(ConsumerStatusBits.WordLength) && wordLength == StatusBitsWordLength.Bits24)
                {
                    cellType = cellTypesConsumer[SpecialConsumerEnums.WordLength24Bits];
                }
                else
                {
                    // Direct indexer lookup, so every consumer field the decoder reports needs an
                    // entry. The static constructor adds one for each value of both consumer-side
                    // enums.
                    cellType = cellTypesConsumer[field];
                }
            }
            else
            {
                if (field.Equals(ProfessionalStatusBits.AuxSampleWordLength) && wordLength == StatusBitsWordLength.Bits24)
                {
                    cellType = cellTypesProfessional[SpecialProfessionalEnums.WordLength24Bits];
                }
                else
                {
                    // Professional fields without an enum list are edited as plain text and parsed
                    // in HandleStatusBitsTextCellChanged.
                    if (cellTypesProfessional.ContainsKey(field))
                    {
                        cellType = cellTypesProfessional[field];
                    }
                    else
                    {
                        cellType = textCellType;
                    }
                }
            }
            // The edit handlers later read the cell type set here to choose between looking up a
            // list index and parsing text.
            sheet.Cells[index, COLUMN_VALUE].CellType = cellType;
        }

        /// <summary>
        /// Highlights the hex bytes behind the selected decoded row. A consumer field lies in a
        /// single byte, while a professional field may span several. A row outside the sheet clears
        /// the highlight instead.
        /// </summary>
        private static void HighlightHexValues(int selectedRow, FarPoint.Win.Spread.SheetView hexSheet, System.Drawing.Font defaultHexFont, int hexRow, FarPoint.Win.Spread.SheetView textSheet, System.Drawing.Font defaultTextFont, StatusBitsApplication statusBitsApplication)
        {
            using (new Blocker(BLOCK_STRING))
            {
                // After a rebuild, the restored row can be past the end when fewer fields are
                // valid.
                if (selectedRow != -1 && selectedRow < textSheet.RowCount)
                {
                    // The Tag holds either a CommonStatusBits value or a field enum for the
                    // application. The branches below cast to whichever applies.
                    var tag = textSheet.Cells[selectedRow, COLUMN_VALUE].Tag;
                    if (statusBitsApplication == StatusBitsApplication.Consumer)
                    {
                        int byteIndex;
                        if (tag is CommonStatusBits)
                        {
                            byteIndex = Om.DigitalMetaData.ConsumerStatusBitsValues.GetByteIndex((CommonStatusBits)tag);
                        }
                        else
                        {
                            byteIndex = Om.DigitalMetaData.ConsumerStatusBitsValues.GetByteIndex((ConsumerStatusBits)tag);
                        }
                        // The consumer call passes one byte index with counts of one, so exactly
                        // one hex cell in this channel's row lights up.
                        FarpointCells.HighlightCells(hexSheet, hexRow, byteIndex, 1, 1, defaultHexFont);
                    }
                    else
                    {
                        int[] byteIndex;
                        if (tag is CommonStatusBits)
                        {
                            byteIndex = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetByteIndex((CommonStatusBits)tag);
                        }
                        else
                        {
                            byteIndex = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetByteIndex((ProfessionalStatusBits)tag);
                        }
                        // The professional call takes the whole list of byte indexes, so every
                        // byte of a field that spans several bytes lights up.
                        FarpointCells.HighlightCells(hexSheet, hexRow, byteIndex, 1, defaultHexFont, true);
                    }
                    // The decoded row is highlighted as well, so the text view and the hex view
                    // mark the same field.
                    FarpointCells.HighlightRows(textSheet, new int[] { selectedRow }, defaultTextFont);
                }
                else
                {
                    // A zero-size highlight clears any earlier one.
                    FarpointCells.HighlightCells(hexSheet, hexRow, 0, 0, 0, defaultHexFont);
                }
            }
        }

        private void apSpreadStatusBits_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                // Marked before the model write, because the write triggers LoadGrids, which
                // restores the selection on this sheet.
                activeSheet = apSpreadStatusBitsA_Sheet1;
                // On success the write raises StatusBytesChanged, and the reload comes from that
                // event. The explicit LoadGrids runs only when the edit was rejected.
                if (!HandleStatusBitsTextCellChanged(apSpreadStatusBitsA_Sheet1, e.Row, e.Column, metadata.StatusBits))
                {
                    LoadGrids(); // reset the state on error
                }
            }
        }

        private void apSpreadStatusBitsB_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                // Same sequence as channel A, run against channel B's sheet and StatusBitsB.
                activeSheet = apSpreadStatusBitsB_Sheet1;
                if (!HandleStatusBitsTextCellChanged(apSpreadStatusBitsB_Sheet1, e.Row, e.Column, metadata.StatusBitsB))
                {
                    LoadGrids(); // reset the state on error
                }
            }
        }

        /// <summary>
        /// Applies a typed value to the status bytes. It returns false after reporting an
        /// APException, and the caller then reloads to show the model's real value. Text that
        /// equals the current decoded value causes no write.
        /// </summary>
        private static bool HandleStatusBitsTextCellChanged(FarPoint.Win.Spread.SheetView sheet, int row, int col, IDigitalOutputStatusBitsSettings statusBits)
        {
            var cell = sheet.Cells[row, col];
            // Only the value column is unlocked, so edits arrive on cells whose Tag AddRow filled
            // with the field enum.
            var tag = (Enum)cell.Tag;

            try
            {
                if (statusBits.Application == StatusBitsApplication.Consumer)
                {
                    // The decoder is rebuilt from the current bytes and changed in place. Its
                    // bytes are then written back as one new array.
                    var meta = new Om.DigitalMetaData.ConsumerStatusBitsValues(statusBits.StatusBytes);
                    if (cell.Text != meta.GetDecodedValue(tag))
                    {
                        // Consumer fields are looked up through the cell's own type, so the list
                        // shown for the row resolves the drop-down item index.
                        int index = FarpointCells.GetSelectedIndex(cell.CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType, cell.Text);
                        if (index != -1)
                        {
                            // The item index equals the value's position in Enum.GetValues, which
                            // InitializeCellType kept when it built the list.
                            meta.SetValue(tag, index);
                            // Assigning StatusBytes leads to the reload through
                            // StatusBytesChanged, so nothing else is refreshed here.
                            statusBits.StatusBytes = meta.GetBytes();
                        }
                        else
                        {
                            cell.Text = meta.GetDecodedValue(tag); // put it back the old value
                        }
                    }
                }
                else
                {
                    var meta = new Om.DigitalMetaData.ProfessionalStatusBitsValues(statusBits.StatusBytes);
                    if (cell.Text != meta.GetDecodedValue(tag))
                    {
                        // Professional drop-down fields use the list index. The branches after
                        // this one parse free text, depending on which field the cell holds.
                        if (cell.CellType is FarPoint.Win.Spread.CellType.ComboBoxCellType)
                        {
                            int index = FarpointCells.GetSelectedIndex(cell.CellType as FarPoint.Win.Spread.CellType.ComboBoxCellType, cell.Text);
                            if (index != -1)
                            {
                                meta.SetValue(tag, index);
                            }
                            else
                            {
                                cell.Text = meta.GetDecodedValue(tag); // put it back the old value
                            }
                        }
                        else if (tag.Equals(CommonStatusBits.MultichannelNumber))
                        {
                            // Non-numeric channel text is rejected as an invalid value.
                            if (!int.TryParse(cell.Text, out var channel))
                            {
                                // This APException is caught below and reported, and the caller
                                // then reloads so the cell shows the model's value again.
                                throw ApiExtensions.MakeException(APError.InvalidValue);
                            }
                            meta.SetChannelNumber(statusBits.ProfessionalSettings.MultichannelMode, int.Parse(cell.Text));
                        }
                        else if (tag.Equals(ProfessionalStatusBits.LocalAddress) || tag.Equals(ProfessionalStatusBits.TimeOfDay))
                        {
                            // Local address and time of day accept any value from 0 to
                            // uint.MaxValue. Anything else is reported as out of range.
                            if (!uint.TryParse(cell.Text, out var value))
                            {
                                // For example, "-1" and "4294967296" both fail uint.TryParse and
                                // are reported as out of range.
                                throw ApiExtensions.MakeException(APError.ValueOutOfRange, null, cell.Text, 0, uint.MaxValue);
                            }
                            // Passes true for the time-of-day field and false for the local
                            // address field.
                            meta.SetLocalAddressOrTimeOfDay(tag.Equals(ProfessionalStatusBits.TimeOfDay), value);
                        }
                        else if (tag.Equals(ProfessionalStatusBits.ChannelOrigin) || tag.Equals(ProfessionalStatusBits.ChannelDestination))
                        {
                            // Passes true for the origin field and false for the destination
                            // field, along with the raw cell text. An APException raised there is
                            // reported below.
                            meta.SetChannelOriginOrDest(tag.Equals(ProfessionalStatusBits.ChannelOrigin), cell.Text);
                        }
                        // Reached after every branch, including the one that restores the old
                        // text, so the bytes are rewritten from the decoder.
                        statusBits.StatusBytes = meta.GetBytes();
                    }
                }
            }
            catch (APException ex)
            {
                UserModel.Services.ErrorService.ReportError(ex, false);
                // Returning false makes the calling CellChanged handler reload, which replaces the
                // rejected text with the model's value.
                return false;
            }

            // True also covers text that equals the decoded value, in which case nothing was
            // written.
            return true;
        }

        private void apSpreadStatusBits_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            HandleStatusBitsComboCloseUp(apSpreadStatusBitsA_Sheet1, e, metadata.StatusBits);
        }

        private void apSpreadStatusBitsB_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            HandleStatusBitsComboCloseUp(apSpreadStatusBitsB_Sheet1, e, metadata.StatusBitsB);
        }

        /// <summary>
        /// Writes a drop-down choice as soon as the list closes. SelectedIndex -1 means the list
        /// closed without a choice, and then nothing is written.
        /// </summary>
        private static void HandleStatusBitsComboCloseUp(FarPoint.Win.Spread.SheetView sheet, FarPoint.Win.Spread.EditorNotifyEventArgs e, IDigitalOutputStatusBitsSettings statusBits)
        {
            // The pattern match also rejects close-ups from editors that are not an FpCombo.
            if (e.EditingControl is FarPoint.Win.FpCombo combo && combo.SelectedIndex != -1)
            {
                var cell = sheet.Cells[e.Row, e.Column];
                var tag = (Enum)cell.Tag;

                if (statusBits.Application == StatusBitsApplication.Consumer)
                {
                    var meta = new Om.DigitalMetaData.ConsumerStatusBitsValues(statusBits.StatusBytes);
                    if (cell.Text != meta.GetDecodedValue(tag))
                    {
                        // SelectedIndex is used directly as the value index, which relies on the
                        // list order that InitializeCellType built.
                        meta.SetValue(tag, combo.SelectedIndex);
                        statusBits.StatusBytes = meta.GetBytes();
                    }
                }
                else
                {
                    var meta = new Om.DigitalMetaData.ProfessionalStatusBitsValues(statusBits.StatusBytes);
                    if (cell.Text != meta.GetDecodedValue(tag))
                    {
                        meta.SetValue(tag, combo.SelectedIndex);
                        statusBits.StatusBytes = meta.GetBytes();
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a channel A field highlights its bytes in hex row 0 and clears any highlight
        /// left on channel B's grid.
        /// </summary>
        private void apSpreadStatusBits_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            // In auto mode the hex rows are blank, so no bytes are highlighted. B's highlight is
            // cleared in either case.
            if (apSpreadStatusBitsHex.Visible && !metadata.AutoStatusBits)
            {
                HighlightHexValues(e.Row, apSpreadStatusBitsHex_Sheet1, apSpreadStatusBitsHex.Font, 0, apSpreadStatusBitsA_Sheet1, apSpreadStatusBitsA.Font, metadata.StatusBits.Application);
            }

            // Zero counts clear any highlight left on channel B's decoded sheet, so only one
            // channel shows a selection.
            FarpointCells.HighlightCells(apSpreadStatusBitsB_Sheet1, 0, 0, 0, 0, apSpreadStatusBitsB.Font);
        }

        private void apSpreadStatusBitsB_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            // Row 1 is highlighted only while channel B is not excluded.
            if (apSpreadStatusBitsHex.Visible && !metadata.AutoStatusBits && metadata.InternalStatusBitsB.ActiveVar.IsActive(ActiveRuleType.NotExcluded))
            {
                HighlightHexValues(e.Row, apSpreadStatusBitsHex_Sheet1, apSpreadStatusBitsHex.Font, 1, apSpreadStatusBitsB_Sheet1, apSpreadStatusBitsB.Font, metadata.StatusBitsB.Application);
            }

            FarpointCells.HighlightCells(apSpreadStatusBitsA_Sheet1, 0, 0, 0, 0, apSpreadStatusBitsA.Font);
        }

        /// <summary>
        /// Writes one typed hex byte into channel A (row 0) or B (row 1). Column equals byte index.
        /// A copy is changed and assigned back, so the model sees a new array and raises its change
        /// event.
        /// </summary>
        private void apSpreadStatusBitsHex_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                var cell = apSpreadStatusBitsHex_Sheet1.Cells[e.Row, e.Column];
                try
                {
                    // Bad text throws before the model is touched. The catch then reloads, and the
                    // cell shows the model's byte again.
                    int bitValue = ParseHexCellValue(cell.Text);

                    IDigitalOutputStatusBitsSettings statusBits;
                    // Row 0 is channel A and row 1 is channel B. activeSheet is set so the reload
                    // restores the selection on the matching decoded sheet.
                    if (e.Row == 0)
                    {
                        statusBits = metadata.StatusBits;
                        activeSheet = apSpreadStatusBitsA_Sheet1;
                    }
                    else
                    {
                        statusBits = metadata.StatusBitsB;
                        activeSheet = apSpreadStatusBitsB_Sheet1;
                    }
                    var data = (byte[])statusBits.StatusBytes.Clone();
                    // The column is the byte index. For example, typing "A0" in row 1, column 5
                    // sets byte 5 of StatusBitsB to 160.
                    data[e.Column] = (byte)bitValue;
                    statusBits.StatusBytes = data;
                }
                catch (APException ex)
                {
                    UserModel.Services.ErrorService.ReportError(ex, false);
                    LoadGrids(); // reset the state on error
                }
            }
        }

        /// <summary>
        /// Highlights every decoded row whose field lives in the clicked hex byte, then the byte
        /// itself. Locked bytes are ignored. The other channel's grid is cleared first. Row 1 does
        /// nothing when there is no channel B.
        /// </summary>
        private void UpdateFieldHighlight(int row, int col)
        {
            using (new Blocker(BLOCK_STRING))
            {
                // Holds the decoded spread's font, which HighlightRows receives as the default
                // font for its rows.
                System.Drawing.Font sheetColor;
                FarPoint.Win.Spread.SheetView textSheet;
                StatusBitsApplication application;
                if (row == 0)
                {
                    sheetColor = apSpreadStatusBitsA.Font;
                    textSheet = apSpreadStatusBitsA_Sheet1;
                    application = metadata.StatusBits.Application;
                    // Clearing the other channel's decoded sheet leaves only one decoded grid
                    // highlighted.
                    FarpointCells.HighlightCells(apSpreadStatusBitsB_Sheet1, 0, 0, 0, 0, apSpreadStatusBitsB.Font);
                }
                else
                {
                    if (metadata.StatusBitsB == null)
                    {
                        return;
                    }
                    sheetColor = apSpreadStatusBitsB.Font;
                    textSheet = apSpreadStatusBitsB_Sheet1;
                    application = metadata.StatusBitsB.Application;
                    FarpointCells.HighlightCells(apSpreadStatusBitsA_Sheet1, 0, 0, 0, 0, apSpreadStatusBitsA.Font);
                }

                var cell = apSpreadStatusBitsHex_Sheet1.Cells[row, col];
                // Rows loaded with false, such as blanked auto rows and an excluded channel B, are
                // locked. Clicks there change nothing beyond the clearing above.
                if (!cell.Locked)
                {
                    // find all of the rows that correspond to this byte, so we can highlight them
                    var rows = new List<int>();

                    // Every row is checked, because several fields can share one byte, and each
                    // matching row is collected.
                    for (int r = 0; r < textSheet.RowCount; r++)
                    {
                        var tag = textSheet.Cells[r, COLUMN_VALUE].Tag;
                        if (application == StatusBitsApplication.Consumer)
                        {
                            int byteIndex;
                            if (tag is CommonStatusBits)
                            {
                                byteIndex = Om.DigitalMetaData.ConsumerStatusBitsValues.GetByteIndex((CommonStatusBits)tag);
                            }
                            else
                            {
                                byteIndex = Om.DigitalMetaData.ConsumerStatusBitsValues.GetByteIndex((ConsumerStatusBits)tag);
                            }
                            // Consumer fields map to one byte. A professional field matches if any
                            // of its bytes is this column.
                            if (byteIndex == col)
                            {
                                // one of the bits in this byte is active... we're going to need to highlight this row
                                rows.Add(r);
                            }
                        }
                        else
                        {
                            int[] byteIndex;
                            if (tag is CommonStatusBits)
                            {
                                byteIndex = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetByteIndex((CommonStatusBits)tag);
                            }
                            else
                            {
                                byteIndex = Om.DigitalMetaData.ProfessionalStatusBitsValues.GetByteIndex((ProfessionalStatusBits)tag);
                            }
                            for (int i = 0; i < byteIndex.Length; i++)
                            {
                                if(byteIndex[i] == col)
                                { 

                                    // one of the bits in this byte is active... we're going to need to highlight this row
                                    rows.Add(r);
                                }
                            }
                            
                        }
                    }

                    // Marks the matching decoded rows first, then the hex cell that was clicked.
                    FarpointCells.HighlightRows(textSheet, rows.ToArray(), sheetColor);
                    FarpointCells.HighlightCells(apSpreadStatusBitsHex_Sheet1, row, col, 1, 1, apSpreadStatusBitsHex.Font);
                }
            }
        }

        /// <summary>
        /// Both a click and entering a cell lead to UpdateFieldHighlight, so mouse and keyboard
        /// navigation highlight in the same way.
        /// </summary>
        private void apSpreadStatusBitsHex_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            UpdateFieldHighlight(e.Row, e.Column);
        }

        private void apSpreadStatusBitsHex_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            UpdateFieldHighlight(e.Row, e.Column);
        }

        private void apSpreadUserBitsHex_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                var cell = apSpreadUserBitsHex_Sheet1.Cells[e.Row, e.Column];

                try
                {
                    int bitValue = ParseHexCellValue(cell.Text);
                    // Changes a copy and assigns it back so that the model raises its change
                    // event. Column c of the A row is user byte c.
                    var data = (byte[])metadata.UserBytes.Clone();
                    // For example, "ff" in column 3 sets user byte 3 to 255.
                    data[e.Column] = (byte)bitValue;
                    // UserBytesChanged then reloads every grid through the shared handler.
                    metadata.UserBytes = data;
                }
                catch (APException ex)
                {
                    UserModel.Services.ErrorService.ReportError(ex, false);
                    LoadGrids(); // reset the state on error
                }
            }
        }

        private void apSpreadUserBitsHexB_Sheet1_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                var cell = apSpreadUserBitsHexB_Sheet1.Cells[e.Row, e.Column];

                try
                {
                    int bitValue = ParseHexCellValue(cell.Text);
                    // The clone holds the full user-byte array, so bytes 0 to 23 are written back
                    // unchanged next to the edited B byte.
                    var data = (byte[])metadata.UserBytes.Clone();
                    // The B row holds user bytes 24 to 47, so column 0 is byte 24. Its header
                    // numbering starts at 24 to match.
                    data[NUM_HEX_COLUMNS + e.Column] = (byte)bitValue;
                    metadata.UserBytes = data;
                }
                catch (APException ex)
                {
                    UserModel.Services.ErrorService.ReportError(ex, false);
                    LoadGrids(); // reset the state on error
                }
            }
        }

        /// <summary>
        /// Accepts one or two hex digits only, so the result is always 0 to 255 and fits a byte.
        /// For example, "1F" gives 31. Empty text or three digits throw InvalidValue.
        /// </summary>
        private static int ParseHexCellValue(string text)
        {
            // A new regex is built on each call. The ^ and $ anchors reject any extra character,
            // so " 1F" and "1F " both fail.
            var regex = new System.Text.RegularExpressions.Regex("^([0-9a-fA-F]){1,2}$");
            if (regex.Matches(text).Count == 0)
            {
                throw ApiExtensions.MakeException(APError.InvalidValue);
            }

            // HexNumber accepts both letter cases, so "ff" and "FF" both give 255.
            return int.Parse(text, System.Globalization.NumberStyles.HexNumber);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Skipped at zero width, as when minimized. The splitter keeps the A and B grids equal
            // in width.
            if (splitContainerStatusBits.ClientSize.Width > 0)
            {
                // Integer division, so a 601 px width gives a splitter distance of 300.
                splitContainerStatusBits.SplitterDistance = splitContainerStatusBits.ClientSize.Width / 2;
                // Recomputed after the split moves, because the value column takes its width from
                // apSpreadStatusBitsA's new client width.
                ComputeColumnWidths();
            }
        }

        /// <summary>
        /// Draws left and top edges so that label A reads as the top of a framed panel.
        /// </summary>
        private void labelA_Paint(object sender, PaintEventArgs e)
        {
            // labelA.Bottom and labelA.Right are in the parent's coordinates, so each line reaches
            // at least the label's full height or width, and anything past that is clipped.
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, 0, labelA.Bottom);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, labelA.Right, 0);
        }

        /// <summary>
        /// Top edge plus a two-line right edge that matches the 3D frame of panel B.
        /// </summary>
        private void labelB_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, labelB.Right, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, labelB.Right - 1, 0, labelB.Right - 1, labelB.Bottom);
            e.Graphics.DrawLine(SystemPens.ControlLight, labelB.Right - 2, 1, labelB.Right - 2, labelB.Bottom);
        }

        private void splitContainerStatusBits_Paint(object sender, PaintEventArgs e)
        {
            // Draws a single dark line across the top of the split container, above both channel
            // panels.
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, splitContainerStatusBits.Right, 0);
        }

        /// <summary>
        /// Width needed to show the status hex grid without clipping: the row header, all 24
        /// columns, both 3D borders and 8 px of slack. For example, 24 columns of 24 px alone give
        /// 576 px.
        /// </summary>
        public int MinWidth
        {
            get
            {
                float result = 0;
                // The row header counts only when it is visible. The designer gives the status hex
                // sheet letter row headers.
                if (apSpreadStatusBitsHex_Sheet1.RowHeaderVisible)
                {
                    result += apSpreadStatusBitsHex_Sheet1.RowHeader.Columns[0].Width;
                }

                // Before OnLoad these are the 24 px widths from InitializeHexSheetLayout. After it
                // they are the font-based widths set by ResizeHexGrids.
                for (int index = 0; index < apSpreadStatusBitsHex_Sheet1.ColumnCount; index++)
                {
                    result += apSpreadStatusBitsHex_Sheet1.Columns[index].Width;
                }

                result += SystemInformation.Border3DSize.Width * 2;
                result += 8;
                // Truncated to int. For example, a 30 px header, 24 columns of 24 px and 2 px 3D
                // borders give 30 + 576 + 4 + 8 = 618.
                return (int)result;
            }
        }

        private void apSpreadStatusBitsB_EnabledChanged(object sender, EventArgs e)
        {
            using (new Blocker(BLOCK_STRING))
            {
                // Disabled grids draw their text grey. The change is made under the blocker so it
                // raises no edit.
                var textColor = apSpreadStatusBitsB.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
                apSpreadStatusBitsB_Sheet1.DefaultStyle.ForeColor = textColor;
            }
        }

        /// <summary>
        /// Remembers the sheet being edited so that the reload caused by the edit restores the
        /// selection there.
        /// </summary>
        private void apSpreadStatusBitsA_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
        {
            activeSheet = apSpreadStatusBitsA_Sheet1;
        }

        private void apSpreadStatusBitsB_EditModeStarting(object sender, FarPoint.Win.Spread.EditModeStartingEventArgs e)
        {
            activeSheet = apSpreadStatusBitsB_Sheet1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // Disposes the components owned by the designer, such as the help context
                    // provider created with this container.
                    components.Dispose();
                }
                // Unhooks the model events, which otherwise keep references to this disposed
                // control.
                Disconnect();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelStatusBits;
        /// <summary>
        /// Decoded field grid for channel A. Its sheet's CellChanged event and its own EnterCell,
        /// ComboCloseUp and EditModeStarting events feed the edit and highlight paths.
        /// </summary>
        private APSpread apSpreadStatusBitsA;
        private FarPoint.Win.Spread.SheetView apSpreadStatusBitsA_Sheet1;
        /// <summary>
        /// Two-row hex grid. Row 0 holds channel A's status bytes and row 1 holds channel B's.
        /// </summary>
        private APSpread apSpreadStatusBitsHex;
        private FarPoint.Win.Spread.SheetView apSpreadStatusBitsHex_Sheet1;
        private System.Windows.Forms.Label labelStatusBits;
        private System.Windows.Forms.Label labelUserBits;
        /// <summary>
        /// Hex row for user bytes 0 to 23, one byte per column.
        /// </summary>
        private APSpread apSpreadUserBitsHex;
        private FarPoint.Win.Spread.SheetView apSpreadUserBitsHex_Sheet1;
        private HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.SplitContainer splitContainerStatusBits;
        private System.Windows.Forms.Label labelA;
        /// <summary>
        /// Shown in place of the B grid when the model has no channel B status.
        /// </summary>
        private System.Windows.Forms.Label labelBNotApplicableForHDMI;
        private System.Windows.Forms.Panel panelB;
        private System.Windows.Forms.Label labelB;
        private HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.Panel panelUserBits;
        private HorizontalDivider horizontalDivider5;
        private APSpread apSpreadStatusBitsB;
        private FarPoint.Win.Spread.SheetView apSpreadStatusBitsB_Sheet1;
        /// <summary>
        /// Hex row for user bytes 24 to 47. The designer numbers its column headers from 24.
        /// </summary>
        private APSpread apSpreadUserBitsHexB;
        private FarPoint.Win.Spread.SheetView apSpreadUserBitsHexB_Sheet1;
        /// <summary>
        /// Bound to the model's track setting, and visible only when the model has such a setting.
        /// </summary>
        private SettingCheckBox settingCheckBoxTrackA;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStatusBitsButtons;
        private SettingCheckBox settingCheckBoxAuto;
        private SettingCheckBox settingCheckBoxAutoIncLa;
        private SettingCheckBox settingCheckBoxAutoIncTod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAdvancedControls;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelStandardControls;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCrc;
        private SettingCheckBox settingCheckBoxUserDefinedCrcA;
        private SettingTextBox settingTextBoxCrcChA;
        private SettingCheckBox settingCheckBoxUserDefinedCrcB;
        private SettingTextBox settingTextBoxCrcChB;

        /// <summary>
        /// Centers every hex cell and fixes the column widths. Only the first ten cells of row 0
        /// start unlocked. After that, LoadHexGridRow decides which cells can be edited.
        /// </summary>
        private static void InitializeHexSheetLayout(FarPoint.Win.Spread.SheetView sheet)
        {
            for (int row = 0; row < sheet.RowCount; row++)
            {
                for (int col = 0; col < NUM_HEX_COLUMNS; col++)
                {
                    var cell = sheet.Cells.Get(row, col);
                    cell.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    cell.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    // For example, row 0, column 9 starts unlocked, while row 1, column 0 and row
                    // 0, column 10 start locked.
                    if (row == 0 && col < 10)
                    {
                        cell.Locked = false;
                    }
                }
            }

            for (int col = 0; col < NUM_HEX_COLUMNS; col++)
            {
                sheet.Columns.Get(col).Resizable = false;
                // 24 px is only the starting width. ResizeHexGrids replaces it with a width based
                // on the font on load, and Resizable false stops users from dragging it.
                sheet.Columns.Get(col).Width = 24F;
            }
        }

        /// <summary>
        /// Builds the designer layout and wires every grid event to the handlers above. The
        /// StartingColumnNumber of 24 on the user-byte B sheet makes its headers read 24 to 47,
        /// while its column indexes still start at 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetStatusBitsControl));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer5 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer6 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer7 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer8 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer9 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer10 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.panelStatusBits = new System.Windows.Forms.Panel();
            this.apSpreadStatusBitsHex = new APSpread();
            this.apSpreadStatusBitsHex_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.horizontalDivider2 = new HorizontalDivider();
            this.labelStatusBits = new System.Windows.Forms.Label();
            this.apSpreadUserBitsHex = new APSpread();
            this.apSpreadUserBitsHex_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.labelUserBits = new System.Windows.Forms.Label();
            this.splitContainerStatusBits = new System.Windows.Forms.SplitContainer();
            this.apSpreadStatusBitsA = new APSpread();
            this.apSpreadStatusBitsA_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.labelA = new System.Windows.Forms.Label();
            this.panelB = new System.Windows.Forms.Panel();
            this.apSpreadStatusBitsB = new APSpread();
            this.apSpreadStatusBitsB_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.labelBNotApplicableForHDMI = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.settingCheckBoxTrackA = new SettingCheckBox();
            this.helpContextProvider1 = new HelpContextProvider(this.components);
            this.panelUserBits = new System.Windows.Forms.Panel();
            this.apSpreadUserBitsHexB = new APSpread();
            this.apSpreadUserBitsHexB_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.horizontalDivider5 = new HorizontalDivider();
            this.flowLayoutPanelStatusBitsButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelAdvancedControls = new System.Windows.Forms.FlowLayoutPanel();
            this.settingCheckBoxAutoIncLa = new SettingCheckBox();
            this.settingCheckBoxAutoIncTod = new SettingCheckBox();
            this.flowLayoutPanelStandardControls = new System.Windows.Forms.FlowLayoutPanel();
            this.settingCheckBoxAuto = new SettingCheckBox();
            this.flowLayoutPanelCrc = new System.Windows.Forms.FlowLayoutPanel();
            this.settingCheckBoxUserDefinedCrcA = new SettingCheckBox();
            this.settingTextBoxCrcChA = new SettingTextBox();
            this.settingCheckBoxUserDefinedCrcB = new SettingCheckBox();
            this.settingTextBoxCrcChB = new SettingTextBox();
            this.panelStatusBits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsHex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsHex_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHex_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerStatusBits)).BeginInit();
            this.splitContainerStatusBits.Panel1.SuspendLayout();
            this.splitContainerStatusBits.Panel2.SuspendLayout();
            this.splitContainerStatusBits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsA_Sheet1)).BeginInit();
            this.panelB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsB_Sheet1)).BeginInit();
            this.panelUserBits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHexB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHexB_Sheet1)).BeginInit();
            this.flowLayoutPanelStatusBitsButtons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelAdvancedControls.SuspendLayout();
            this.flowLayoutPanelStandardControls.SuspendLayout();
            this.flowLayoutPanelCrc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStatusBits
            // 
            this.panelStatusBits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panelStatusBits, UserModel.HelpContextId.None);
            this.panelStatusBits.Controls.Add(this.apSpreadStatusBitsHex);
            this.panelStatusBits.Controls.Add(this.horizontalDivider2);
            this.panelStatusBits.Controls.Add(this.labelStatusBits);
            resources.ApplyResources(this.panelStatusBits, "panelStatusBits");
            this.panelStatusBits.Name = "panelStatusBits";
            // 
            // apSpreadStatusBitsHex
            // 
            resources.ApplyResources(this.apSpreadStatusBitsHex, "apSpreadStatusBitsHex");
            this.apSpreadStatusBitsHex.AllowUserZoom = false;
            this.apSpreadStatusBitsHex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpreadStatusBitsHex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadStatusBitsHex, UserModel.HelpContextId.None);
            this.apSpreadStatusBitsHex.EditModeReplace = true;
            this.apSpreadStatusBitsHex.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadStatusBitsHex.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadStatusBitsHex.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.apSpreadStatusBitsHex.HorizontalScrollBar.Name = "";
            this.apSpreadStatusBitsHex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.apSpreadStatusBitsHex.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.apSpreadStatusBitsHex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadStatusBitsHex.Name = "apSpreadStatusBitsHex";
            this.apSpreadStatusBitsHex.RetainSelectionBlock = false;
            this.apSpreadStatusBitsHex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadStatusBitsHex.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadStatusBitsHex.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.apSpreadStatusBitsHex_Sheet1 });
            this.apSpreadStatusBitsHex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadStatusBitsHex.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadStatusBitsHex.VerticalScrollBar.Name = "";
            this.apSpreadStatusBitsHex.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.apSpreadStatusBitsHex.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.apSpreadStatusBitsHex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadStatusBitsHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpreadStatusBitsHex.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.apSpreadStatusBitsHex_EnterCell);
            this.apSpreadStatusBitsHex.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.apSpreadStatusBitsHex_CellClick);
            // 
            // apSpreadStatusBitsHex_Sheet1
            // 
            this.apSpreadStatusBitsHex_Sheet1.Reset();
            this.apSpreadStatusBitsHex_Sheet1.SheetName = "Sheet1";
            this.apSpreadStatusBitsHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadStatusBitsHex_Sheet1.ColumnCount = NUM_HEX_COLUMNS;
            this.apSpreadStatusBitsHex_Sheet1.RowCount = 2;
            this.apSpreadStatusBitsHex_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            InitializeHexSheetLayout(this.apSpreadStatusBitsHex_Sheet1);
            this.apSpreadStatusBitsHex_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.apSpreadStatusBitsHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadStatusBitsHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadStatusBitsHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadStatusBitsHex_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Letters;
            this.apSpreadStatusBitsHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadStatusBitsHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadStatusBitsHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadStatusBitsHex_Sheet1.Rows.Get(0).CellType = textCellType1;
            this.apSpreadStatusBitsHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.apSpreadStatusBitsHex_Sheet1.StartingColumnNumber = 0;
            this.apSpreadStatusBitsHex_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadStatusBitsHex_Sheet1_CellChanged);
            this.apSpreadStatusBitsHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // horizontalDivider2
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // labelStatusBits
            // 
            this.helpContextProvider1.SetContextId(this.labelStatusBits, UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelStatusBits, "labelStatusBits");
            this.labelStatusBits.Name = "labelStatusBits";
            // 
            // apSpreadUserBitsHex
            // 
            resources.ApplyResources(this.apSpreadUserBitsHex, "apSpreadUserBitsHex");
            this.apSpreadUserBitsHex.AllowUserZoom = false;
            this.apSpreadUserBitsHex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpreadUserBitsHex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadUserBitsHex, UserModel.HelpContextId.None);
            this.apSpreadUserBitsHex.EditModeReplace = true;
            this.apSpreadUserBitsHex.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadUserBitsHex.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadUserBitsHex.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode1")));
            this.apSpreadUserBitsHex.HorizontalScrollBar.Name = "";
            this.apSpreadUserBitsHex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.apSpreadUserBitsHex.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex2")));
            this.apSpreadUserBitsHex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadUserBitsHex.Name = "apSpreadUserBitsHex";
            this.apSpreadUserBitsHex.RetainSelectionBlock = false;
            this.apSpreadUserBitsHex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadUserBitsHex.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadUserBitsHex.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.apSpreadUserBitsHex_Sheet1 });
            this.apSpreadUserBitsHex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadUserBitsHex.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadUserBitsHex.VerticalScrollBar.Name = "";
            this.apSpreadUserBitsHex.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.apSpreadUserBitsHex.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex3")));
            this.apSpreadUserBitsHex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadUserBitsHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // apSpreadUserBitsHex_Sheet1
            // 
            this.apSpreadUserBitsHex_Sheet1.Reset();
            this.apSpreadUserBitsHex_Sheet1.SheetName = "Sheet1";
            this.apSpreadUserBitsHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadUserBitsHex_Sheet1.ColumnCount = NUM_HEX_COLUMNS;
            this.apSpreadUserBitsHex_Sheet1.RowCount = 1;
            this.apSpreadUserBitsHex_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            InitializeHexSheetLayout(this.apSpreadUserBitsHex_Sheet1);
            this.apSpreadUserBitsHex_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.apSpreadUserBitsHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadUserBitsHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadUserBitsHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHex_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.apSpreadUserBitsHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadUserBitsHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadUserBitsHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHex_Sheet1.Rows.Get(0).CellType = textCellType2;
            this.apSpreadUserBitsHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadUserBitsHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.apSpreadUserBitsHex_Sheet1.StartingColumnNumber = 0;
            this.apSpreadUserBitsHex_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadUserBitsHex_Sheet1_CellChanged);
            this.apSpreadUserBitsHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // labelUserBits
            // 
            this.helpContextProvider1.SetContextId(this.labelUserBits, UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelUserBits, "labelUserBits");
            this.labelUserBits.Name = "labelUserBits";
            // 
            // splitContainerStatusBits
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerStatusBits, UserModel.HelpContextId.None);
            resources.ApplyResources(this.splitContainerStatusBits, "splitContainerStatusBits");
            this.splitContainerStatusBits.Name = "splitContainerStatusBits";
            // 
            // splitContainerStatusBits.Panel1
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerStatusBits.Panel1, UserModel.HelpContextId.None);
            this.splitContainerStatusBits.Panel1.Controls.Add(this.apSpreadStatusBitsA);
            this.splitContainerStatusBits.Panel1.Controls.Add(this.labelA);
            // 
            // splitContainerStatusBits.Panel2
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerStatusBits.Panel2, UserModel.HelpContextId.None);
            this.splitContainerStatusBits.Panel2.Controls.Add(this.panelB);
            this.splitContainerStatusBits.Panel2.Controls.Add(this.labelB);
            this.splitContainerStatusBits.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainerStatusBits_Paint);
            // 
            // apSpreadStatusBitsA
            // 
            resources.ApplyResources(this.apSpreadStatusBitsA, "apSpreadStatusBitsA");
            this.apSpreadStatusBitsA.AllowUserZoom = false;
            this.apSpreadStatusBitsA.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadStatusBitsA, UserModel.HelpContextId.None);
            this.apSpreadStatusBitsA.EditModeReplace = true;
            this.apSpreadStatusBitsA.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadStatusBitsA.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadStatusBitsA.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode2")));
            this.apSpreadStatusBitsA.HorizontalScrollBar.Name = "";
            this.apSpreadStatusBitsA.HorizontalScrollBar.Renderer = defaultScrollBarRenderer5;
            this.apSpreadStatusBitsA.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex4")));
            this.apSpreadStatusBitsA.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadStatusBitsA.Name = "apSpreadStatusBitsA";
            this.apSpreadStatusBitsA.RetainSelectionBlock = false;
            this.apSpreadStatusBitsA.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadStatusBitsA.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadStatusBitsA.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.apSpreadStatusBitsA_Sheet1 });
            this.apSpreadStatusBitsA.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadStatusBitsA.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadStatusBitsA.VerticalScrollBar.Name = "";
            this.apSpreadStatusBitsA.VerticalScrollBar.Renderer = defaultScrollBarRenderer6;
            this.apSpreadStatusBitsA.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex5")));
            this.apSpreadStatusBitsA.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadStatusBitsA.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpreadStatusBitsA.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.apSpreadStatusBitsA_EditModeStarting);
            this.apSpreadStatusBitsA.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.apSpreadStatusBits_EnterCell);
            this.apSpreadStatusBitsA.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpreadStatusBits_ComboCloseUp);
            // 
            // apSpreadStatusBitsA_Sheet1
            // 
            this.apSpreadStatusBitsA_Sheet1.Reset();
            this.apSpreadStatusBitsA_Sheet1.SheetName = "Sheet1";
            this.apSpreadStatusBitsA_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadStatusBitsA_Sheet1.ColumnCount = 2;
            this.apSpreadStatusBitsA_Sheet1.RowCount = 0;
            this.apSpreadStatusBitsA_Sheet1.ActiveRowIndex = -1;
            this.apSpreadStatusBitsA_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.apSpreadStatusBitsA_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
            this.apSpreadStatusBitsA_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Setting";
            this.apSpreadStatusBitsA_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsA_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(0).CellType = textCellType3;
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(0).Label = "Field";
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(0).Locked = true;
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(1).CellType = textCellType4;
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(1).Label = "Setting";
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(1).Locked = false;
            this.apSpreadStatusBitsA_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadStatusBitsA_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsA_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.apSpreadStatusBitsA_Sheet1.RowHeader.Visible = false;
            this.apSpreadStatusBitsA_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsA_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.apSpreadStatusBitsA_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadStatusBits_Sheet1_CellChanged);
            this.apSpreadStatusBitsA_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.apSpreadStatusBitsA.SetActiveViewport(0, -1, 0);
            // 
            // labelA
            // 
            this.helpContextProvider1.SetContextId(this.labelA, UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelA, "labelA");
            this.labelA.Name = "labelA";
            this.labelA.Paint += new System.Windows.Forms.PaintEventHandler(this.labelA_Paint);
            // 
            // panelB
            // 
            this.panelB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panelB, UserModel.HelpContextId.None);
            this.panelB.Controls.Add(this.apSpreadStatusBitsB);
            this.panelB.Controls.Add(this.labelBNotApplicableForHDMI);
            resources.ApplyResources(this.panelB, "panelB");
            this.panelB.Name = "panelB";
            // 
            // apSpreadStatusBitsB
            // 
            resources.ApplyResources(this.apSpreadStatusBitsB, "apSpreadStatusBitsB");
            this.apSpreadStatusBitsB.AllowUserZoom = false;
            this.apSpreadStatusBitsB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpreadStatusBitsB.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadStatusBitsB, UserModel.HelpContextId.None);
            this.apSpreadStatusBitsB.EditModeReplace = true;
            this.apSpreadStatusBitsB.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadStatusBitsB.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadStatusBitsB.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode3")));
            this.apSpreadStatusBitsB.HorizontalScrollBar.Name = "";
            this.apSpreadStatusBitsB.HorizontalScrollBar.Renderer = defaultScrollBarRenderer7;
            this.apSpreadStatusBitsB.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex6")));
            this.apSpreadStatusBitsB.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadStatusBitsB.Name = "apSpreadStatusBitsB";
            this.apSpreadStatusBitsB.RetainSelectionBlock = false;
            this.apSpreadStatusBitsB.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadStatusBitsB.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadStatusBitsB.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.apSpreadStatusBitsB_Sheet1 });
            this.apSpreadStatusBitsB.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadStatusBitsB.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadStatusBitsB.VerticalScrollBar.Name = "";
            this.apSpreadStatusBitsB.VerticalScrollBar.Renderer = defaultScrollBarRenderer8;
            this.apSpreadStatusBitsB.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex7")));
            this.apSpreadStatusBitsB.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadStatusBitsB.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpreadStatusBitsB.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.apSpreadStatusBitsB_EditModeStarting);
            this.apSpreadStatusBitsB.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.apSpreadStatusBitsB_EnterCell);
            this.apSpreadStatusBitsB.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpreadStatusBitsB_ComboCloseUp);
            this.apSpreadStatusBitsB.EnabledChanged += new System.EventHandler(this.apSpreadStatusBitsB_EnabledChanged);
            // 
            // apSpreadStatusBitsB_Sheet1
            // 
            this.apSpreadStatusBitsB_Sheet1.Reset();
            this.apSpreadStatusBitsB_Sheet1.SheetName = "Sheet1";
            this.apSpreadStatusBitsB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadStatusBitsB_Sheet1.ColumnCount = 2;
            this.apSpreadStatusBitsB_Sheet1.RowCount = 0;
            this.apSpreadStatusBitsB_Sheet1.ActiveRowIndex = -1;
            this.apSpreadStatusBitsB_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.apSpreadStatusBitsB_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
            this.apSpreadStatusBitsB_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Setting";
            this.apSpreadStatusBitsB_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsB_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(0).CellType = textCellType5;
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(0).Label = "Field";
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(0).Locked = true;
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(1).CellType = textCellType6;
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(1).Label = "Setting";
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(1).Locked = false;
            this.apSpreadStatusBitsB_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadStatusBitsB_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsB_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.apSpreadStatusBitsB_Sheet1.RowHeader.Visible = false;
            this.apSpreadStatusBitsB_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadStatusBitsB_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.apSpreadStatusBitsB_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadStatusBitsB_Sheet1_CellChanged);
            this.apSpreadStatusBitsB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.apSpreadStatusBitsB.SetActiveViewport(0, -1, 0);
            // 
            // labelBNotApplicableForHDMI
            // 
            this.helpContextProvider1.SetContextId(this.labelBNotApplicableForHDMI, UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelBNotApplicableForHDMI, "labelBNotApplicableForHDMI");
            this.labelBNotApplicableForHDMI.Name = "labelBNotApplicableForHDMI";
            // 
            // labelB
            // 
            this.helpContextProvider1.SetContextId(this.labelB, UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelB, "labelB");
            this.labelB.Name = "labelB";
            this.labelB.Paint += new System.Windows.Forms.PaintEventHandler(this.labelB_Paint);
            // 
            // settingCheckBoxTrackA
            // 
            resources.ApplyResources(this.settingCheckBoxTrackA, "settingCheckBoxTrackA");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxTrackA, UserModel.HelpContextId.None);
            this.settingCheckBoxTrackA.Name = "settingCheckBoxTrackA";
            this.settingCheckBoxTrackA.Setting = null;
            this.settingCheckBoxTrackA.UseVisualStyleBackColor = true;
            // 
            // panelUserBits
            // 
            this.panelUserBits.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panelUserBits, UserModel.HelpContextId.None);
            this.panelUserBits.Controls.Add(this.apSpreadUserBitsHexB);
            this.panelUserBits.Controls.Add(this.apSpreadUserBitsHex);
            this.panelUserBits.Controls.Add(this.horizontalDivider5);
            this.panelUserBits.Controls.Add(this.labelUserBits);
            resources.ApplyResources(this.panelUserBits, "panelUserBits");
            this.panelUserBits.Name = "panelUserBits";
            // 
            // apSpreadUserBitsHexB
            // 
            resources.ApplyResources(this.apSpreadUserBitsHexB, "apSpreadUserBitsHexB");
            this.apSpreadUserBitsHexB.AllowUserZoom = false;
            this.apSpreadUserBitsHexB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpreadUserBitsHexB.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadUserBitsHexB, UserModel.HelpContextId.None);
            this.apSpreadUserBitsHexB.EditModeReplace = true;
            this.apSpreadUserBitsHexB.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadUserBitsHexB.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadUserBitsHexB.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode4")));
            this.apSpreadUserBitsHexB.HorizontalScrollBar.Name = "";
            this.apSpreadUserBitsHexB.HorizontalScrollBar.Renderer = defaultScrollBarRenderer9;
            this.apSpreadUserBitsHexB.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex8")));
            this.apSpreadUserBitsHexB.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadUserBitsHexB.Name = "apSpreadUserBitsHexB";
            this.apSpreadUserBitsHexB.RetainSelectionBlock = false;
            this.apSpreadUserBitsHexB.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadUserBitsHexB.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadUserBitsHexB.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.apSpreadUserBitsHexB_Sheet1 });
            this.apSpreadUserBitsHexB.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadUserBitsHexB.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadUserBitsHexB.VerticalScrollBar.Name = "";
            this.apSpreadUserBitsHexB.VerticalScrollBar.Renderer = defaultScrollBarRenderer10;
            this.apSpreadUserBitsHexB.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex9")));
            this.apSpreadUserBitsHexB.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadUserBitsHexB.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // apSpreadUserBitsHexB_Sheet1
            // 
            this.apSpreadUserBitsHexB_Sheet1.Reset();
            this.apSpreadUserBitsHexB_Sheet1.SheetName = "Sheet1";
            this.apSpreadUserBitsHexB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadUserBitsHexB_Sheet1.ColumnCount = NUM_HEX_COLUMNS;
            this.apSpreadUserBitsHexB_Sheet1.RowCount = 1;
            this.apSpreadUserBitsHexB_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            InitializeHexSheetLayout(this.apSpreadUserBitsHexB_Sheet1);
            this.apSpreadUserBitsHexB_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.apSpreadUserBitsHexB_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHexB_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadUserBitsHexB_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadUserBitsHexB_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHexB_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.apSpreadUserBitsHexB_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHexB_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadUserBitsHexB_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadUserBitsHexB_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadUserBitsHexB_Sheet1.Rows.Get(0).CellType = textCellType7;
            this.apSpreadUserBitsHexB_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadUserBitsHexB_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.apSpreadUserBitsHexB_Sheet1.StartingColumnNumber = NUM_HEX_COLUMNS;
            this.apSpreadUserBitsHexB_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadUserBitsHexB_Sheet1_CellChanged);
            this.apSpreadUserBitsHexB_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // horizontalDivider5
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDivider5, UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider5, "horizontalDivider5");
            this.horizontalDivider5.Label = null;
            this.horizontalDivider5.Name = "horizontalDivider5";
            this.horizontalDivider5.TabStop = false;
            // 
            // flowLayoutPanelStatusBitsButtons
            // 
            resources.ApplyResources(this.flowLayoutPanelStatusBitsButtons, "flowLayoutPanelStatusBitsButtons");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelStatusBitsButtons, UserModel.HelpContextId.None);
            this.flowLayoutPanelStatusBitsButtons.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanelStatusBitsButtons.Name = "flowLayoutPanelStatusBitsButtons";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelAdvancedControls, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelStandardControls, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelCrc, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanelAdvancedControls
            // 
            resources.ApplyResources(this.flowLayoutPanelAdvancedControls, "flowLayoutPanelAdvancedControls");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelAdvancedControls, UserModel.HelpContextId.None);
            this.flowLayoutPanelAdvancedControls.Controls.Add(this.settingCheckBoxAutoIncLa);
            this.flowLayoutPanelAdvancedControls.Controls.Add(this.settingCheckBoxAutoIncTod);
            this.flowLayoutPanelAdvancedControls.Name = "flowLayoutPanelAdvancedControls";
            // 
            // settingCheckBoxAutoIncLa
            // 
            resources.ApplyResources(this.settingCheckBoxAutoIncLa, "settingCheckBoxAutoIncLa");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxAutoIncLa, UserModel.HelpContextId.None);
            this.settingCheckBoxAutoIncLa.Name = "settingCheckBoxAutoIncLa";
            this.settingCheckBoxAutoIncLa.Setting = null;
            this.settingCheckBoxAutoIncLa.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxAutoIncTod
            // 
            resources.ApplyResources(this.settingCheckBoxAutoIncTod, "settingCheckBoxAutoIncTod");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxAutoIncTod, UserModel.HelpContextId.None);
            this.settingCheckBoxAutoIncTod.Name = "settingCheckBoxAutoIncTod";
            this.settingCheckBoxAutoIncTod.Setting = null;
            this.settingCheckBoxAutoIncTod.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelStandardControls
            // 
            resources.ApplyResources(this.flowLayoutPanelStandardControls, "flowLayoutPanelStandardControls");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelStandardControls, UserModel.HelpContextId.None);
            this.flowLayoutPanelStandardControls.Controls.Add(this.settingCheckBoxAuto);
            this.flowLayoutPanelStandardControls.Controls.Add(this.settingCheckBoxTrackA);
            this.flowLayoutPanelStandardControls.Name = "flowLayoutPanelStandardControls";
            // 
            // settingCheckBoxAuto
            // 
            resources.ApplyResources(this.settingCheckBoxAuto, "settingCheckBoxAuto");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxAuto, UserModel.HelpContextId.None);
            this.settingCheckBoxAuto.Name = "settingCheckBoxAuto";
            this.settingCheckBoxAuto.Setting = null;
            this.settingCheckBoxAuto.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelCrc
            // 
            resources.ApplyResources(this.flowLayoutPanelCrc, "flowLayoutPanelCrc");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanelCrc, UserModel.HelpContextId.None);
            this.flowLayoutPanelCrc.Controls.Add(this.settingCheckBoxUserDefinedCrcA);
            this.flowLayoutPanelCrc.Controls.Add(this.settingTextBoxCrcChA);
            this.flowLayoutPanelCrc.Controls.Add(this.settingCheckBoxUserDefinedCrcB);
            this.flowLayoutPanelCrc.Controls.Add(this.settingTextBoxCrcChB);
            this.flowLayoutPanelCrc.Name = "flowLayoutPanelCrc";
            // 
            // settingCheckBoxUserDefinedCrcA
            // 
            resources.ApplyResources(this.settingCheckBoxUserDefinedCrcA, "settingCheckBoxUserDefinedCrcA");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxUserDefinedCrcA, UserModel.HelpContextId.None);
            this.settingCheckBoxUserDefinedCrcA.Name = "settingCheckBoxUserDefinedCrcA";
            this.settingCheckBoxUserDefinedCrcA.Setting = null;
            this.settingCheckBoxUserDefinedCrcA.UseVisualStyleBackColor = true;
            // 
            // settingTextBoxCrcChA
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxCrcChA, UserModel.HelpContextId.None);
            this.settingTextBoxCrcChA.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxCrcChA, "settingTextBoxCrcChA");
            this.settingTextBoxCrcChA.Name = "settingTextBoxCrcChA";
            this.settingTextBoxCrcChA.Setting = null;
            this.settingTextBoxCrcChA.UseDefaultWindowEditingRules = false;
            // 
            // settingCheckBoxUserDefinedCrcB
            // 
            resources.ApplyResources(this.settingCheckBoxUserDefinedCrcB, "settingCheckBoxUserDefinedCrcB");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxUserDefinedCrcB, UserModel.HelpContextId.None);
            this.settingCheckBoxUserDefinedCrcB.Name = "settingCheckBoxUserDefinedCrcB";
            this.settingCheckBoxUserDefinedCrcB.Setting = null;
            this.settingCheckBoxUserDefinedCrcB.UseVisualStyleBackColor = true;
            // 
            // settingTextBoxCrcChB
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxCrcChB, UserModel.HelpContextId.None);
            this.settingTextBoxCrcChB.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxCrcChB, "settingTextBoxCrcChB");
            this.settingTextBoxCrcChB.Name = "settingTextBoxCrcChB";
            this.settingTextBoxCrcChB.Setting = null;
            this.settingTextBoxCrcChB.UseDefaultWindowEditingRules = false;
            // 
            // SetStatusBitsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, UserModel.HelpContextId.SetStatusBits);
            this.Controls.Add(this.splitContainerStatusBits);
            this.Controls.Add(this.panelStatusBits);
            this.Controls.Add(this.panelUserBits);
            this.Controls.Add(this.flowLayoutPanelStatusBitsButtons);
            this.Name = "SetStatusBitsControl";
            this.panelStatusBits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsHex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsHex_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHex_Sheet1)).EndInit();
            this.splitContainerStatusBits.Panel1.ResumeLayout(false);
            this.splitContainerStatusBits.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerStatusBits)).EndInit();
            this.splitContainerStatusBits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsA_Sheet1)).EndInit();
            this.panelB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadStatusBitsB_Sheet1)).EndInit();
            this.panelUserBits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHexB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadUserBitsHexB_Sheet1)).EndInit();
            this.flowLayoutPanelStatusBitsButtons.ResumeLayout(false);
            this.flowLayoutPanelStatusBitsButtons.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanelAdvancedControls.ResumeLayout(false);
            this.flowLayoutPanelAdvancedControls.PerformLayout();
            this.flowLayoutPanelStandardControls.ResumeLayout(false);
            this.flowLayoutPanelStandardControls.PerformLayout();
            this.flowLayoutPanelCrc.ResumeLayout(false);
            this.flowLayoutPanelCrc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
