/*
 * Edits one multitone signal definition through setting controls bound to the definition and a
 * grid with one row per tone on sheets A and B. Data reaches the grid in one direction only: any
 * change to the definition raises SignalChanged, and LoadGrid and UpdateChannels rebuild the
 * sheets and buttons from it. Cell edits go the other way through ValidateEditValue into the
 * definition, which then triggers another rebuild. A Blocker keyed on BLOCK_STRING stops the
 * rebuild from re-entering the edit path. The signal and name captured at construction decide
 * whether OK and Cancel ask for confirmation, and Dispose detaches every subscription made in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Processing.Interpolation;
using DalleVex.Processing.Measurements.Multitone;
using DalleVex.Processing.Vector;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs;

/// <summary>
/// Holds the definition for its whole life and reacts to its events. Most controls depend on the
/// definition's CanEdit flag.
/// </summary>
internal class EditMultitoneFrequenciesDialog : TelviRixDialog
{
    /// <summary>
    /// Read once in the constructor and passed to both crest-factor combos on every UpdateChannels
    /// call. A later selection is stored to the preference, but it is not written back to this
    /// field.
    /// </summary>
    private readonly int crestFactorUnitIndex;

    /// <summary>
    /// True when the definition is new. It makes the name editable, picks the new-definition
    /// confirmation texts, and makes Cancel always ask before closing.
    /// </summary>
    private readonly bool createNew;

    /// <summary>
    /// Name at construction. OnFormClosing and buttonOK_Click compare it with the current name to
    /// detect a change.
    /// </summary>
    private readonly string initialName;

    /// <summary>
    /// Signal at construction. OnFormClosing and buttonOK_Click compare it with the current Signal
    /// to detect edits.
    /// </summary>
    private readonly MultitoneSignal initialSignal;

    /// <summary>
    /// Key shared by the Blocker in LoadGrid and the Blocker.IsBlocked check in
    /// fpSpread1_Sheet_CellChanged. Both places must use the same string.
    /// </summary>
    private const string BLOCK_STRING = "EditMultitone";

    /// <summary>
    /// Grid column indices. They match the header order set in InitializeComponent and select both
    /// the unit lookups and the branch taken in ValidateEditValue.
    /// </summary>
    private const int COLUMN_FREQ = 0;

    private const int COLUMN_BIN = 1;

    private const int COLUMN_LEVEL = 2;

    private const int COLUMN_PHASE = 3;

    /// <summary>
    /// Nullable because Dispose sets it to null. Every handler dereferences it with !, so no
    /// handler may run after disposal.
    /// </summary>
    private MultitoneDefinitionKnownSignal? multitone;

    /// <summary>
    /// Kept in its own field so Dispose can detach its ValueChanged handler even after multitone
    /// has been cleared.
    /// </summary>
    private IEnumSetting<SweepStepType>? sweepTypeSetting;

    /// <summary>
    /// Per-channel amplitudes saved just before the most recent EQ apply. It stays null until the
    /// first apply, and OnApply_Eq's undo path reads it.
    /// </summary>
    private MathArray?[]? _prevAmpl;

    /// <summary>
    /// Takes the definition object directly. Edits therefore land on def while the dialog is open,
    /// and createNew only changes how naming and confirmation behave.
    /// </summary>
    public EditMultitoneFrequenciesDialog(MultitoneDefinitionKnownSignal def, bool createNew)
    {
        InitializeComponent();
        // The warning icon sits to the left of OK, where LoadGrid reports an invalid frequency or
        // level.
        errorProvider1.Icon = StaticResources.Warning;
        errorProvider1.SetIconAlignment(buttonOK, ErrorIconAlignment.MiddleLeft);
        // The crest-factor unit index is remembered between sessions as a named preference.
        crestFactorUnitIndex = SystemPreferences.Instance.GetNamedItemPreferenceInt("EditMultitoneSettings", "CrestFactorUnitIndex");
        // The import dialog uses the ASCII filter; the EQ table dialog below uses the CSV filter.
        Utility.InitializeFileDialogFilter(openFileDialog1, ResourceService.GetString(FileFilter.Ascii));
        Utility.InitializeFileDialogFilter(openFileDialogEQ, ResourceService.GetString(FileFilter.Csv));
        multitone = def;
        initialSignal = def.Signal;
        initialName = def.Name;
        this.createNew = createNew;
        // These subscriptions keep the definition referencing the dialog until Dispose removes
        // them.
        multitone.SignalChanged += multitone_ValuesChanged;
        multitone.WarningChanged += multitone_WarningChanged;
        sweepTypeSetting = multitone.StepTypeSetting;
        sweepTypeSetting.ValueChanged += sweepTypeSetting_ValueChanged;
        // A read-only definition disables the model-changing buttons, hides OK, and relabels
        // Cancel as Close.
        bool canEdit = multitone.CanEdit;
        buttonCrosstalk.Enabled = canEdit;
        buttonEQ.Enabled = canEdit;
        buttonOpen.Enabled = canEdit;
        buttonOK.Visible = canEdit;
        if (!canEdit)
        {
            buttonCancel.Text = Resources.ButtonClose;
        }
        // Each Setting assignment binds a control to one definition setting, so typing in the
        // control changes the definition directly.
        settingComboBoxSampleRate.Setting = multitone.SampleRateSetting;
        settingNumericUpDownGeneratorLength.Setting = multitone.GeneratorLengthSetting;
        // These runtime limits replace the wider ones set in InitializeComponent.
        settingNumericUpDownGeneratorLength.Minimum = 256m;
        settingNumericUpDownGeneratorLength.Maximum = 262144m;
        settingComboBoxMinFreq.Setting = multitone.MinSetting;
        settingComboBoxMaxFreq.Setting = multitone.MaxSetting;
        settingNumericUpDownPoints.Setting = multitone.NumberOfTonesSetting;
        settingNumericUpDownPoints.Minimum = 2m;
        settingNumericUpDownPoints.Maximum = 128m;
        settingTextBoxStepSize.Setting = multitone.StepSizeSetting;
        settingTextBoxName.Text = multitone.Name;
        // Visibility of the step-size label and box follows StepSizeSetting. Dispose clears both
        // bindings.
        DalleVex.FenmeVio.Controls.EventBindings.Set(labelStepSize, multitone.StepSizeSetting, DalleVex.FenmeVio.Controls.EventBindings.Type.Visible);
        DalleVex.FenmeVio.Controls.EventBindings.Set(settingTextBoxStepSize, multitone.StepSizeSetting, DalleVex.FenmeVio.Controls.EventBindings.Type.Visible);
        // Name editing is bound to the setting only for new definitions. An existing definition's
        // name is shown read-only, because the OK and cancel checks compare against initialName.
        if (canEdit)
        {
            if (createNew)
            {
                settingTextBoxName.Setting = multitone.NameSetting;
            }
            else
            {
                settingTextBoxName.Text = multitone.Name;
                settingTextBoxName.ReadOnly = true;
                settingTextBoxName.TabStop = false;
            }
            // The unit-sync handlers are attached only for editable definitions. A read-only
            // dialog therefore leaves the three units independent.
            multitone.SampleRateSetting.UnitChanged += sampleRateSetting_UnitChanged;
            multitone.MinSetting.UnitChanged += minSetting_UnitChanged;
            multitone.MaxSetting.UnitChanged += maxSetting_UnitChanged;
        }
        // Column widths are fitted before the first fill. Later reloads do not refit them.
        fpSpread1.AutosizeColumns(recalcHeaderHeight: true);
        // UpdateChannels runs first, so sheet B is already added or removed when LoadGrid fills
        // both sheets.
        UpdateChannels();
        LoadGrid();
    }

    /// <summary>
    /// Rebuilds the sweep-type list from the enum each time, because the Crosstalk entry comes and
    /// goes with the current value.
    /// </summary>
    private void LoadStepTypeCombo()
    {
        comboBoxSweepType.Items.Clear();
        // A value with more than one name (an alias) is listed once.
        foreach (SweepStepType value in Enum.GetValues(typeof(SweepStepType)).Cast<SweepStepType>().Distinct())
        {
            // Freeform is never offered. Crosstalk is listed only while it is the current value,
            // so it can be shown but not chosen from the list. When it is absent, every later
            // item's index shifts down by one.
            if (value != SweepStepType.Freeform && (value != SweepStepType.Crosstalk || sweepTypeSetting!.Value == SweepStepType.Crosstalk))
            {
                // Items are localized display strings, so the list index, not the text, is mapped
                // back to the enum.
                comboBoxSweepType.Items.Add(ResourceService.GetString(value));
            }
        }
        // The selected index is taken straight from the enum value. This matches the list only
        // when the skipped Freeform value comes after every item that is listed.
        comboBoxSweepType.SelectedIndex = (int)sweepTypeSetting!.Value;
        // The combo is disabled for read-only definitions. OnShown later replaces it with a
        // reading.
        comboBoxSweepType.Enabled = multitone!.CanEdit;
    }

    /// <summary>
    /// The sample rate, min and max share one frequency unit, so changing the unit on any one of
    /// them is copied to the other two. Their handlers re-fire, but each repeated assignment sets
    /// the same unit.
    /// </summary>
    private void maxSetting_UnitChanged(object? sender, EventArgs e)
    {
        multitone!.MinSetting.Unit = multitone!.MaxSetting.Unit;
        multitone!.SampleRateSetting.Unit = multitone!.MaxSetting.Unit;
    }

    /// <summary>
    /// Same unit sharing as maxSetting_UnitChanged, started from the minimum.
    /// </summary>
    private void minSetting_UnitChanged(object? sender, EventArgs e)
    {
        multitone!.MaxSetting.Unit = multitone!.MinSetting.Unit;
        multitone!.SampleRateSetting.Unit = multitone!.MinSetting.Unit;
    }

    /// <summary>
    /// Same unit sharing, started from the sample rate.
    /// </summary>
    private void sampleRateSetting_UnitChanged(object? sender, EventArgs e)
    {
        multitone!.MinSetting.Unit = multitone!.SampleRateSetting.Unit;
        multitone!.MaxSetting.Unit = multitone!.SampleRateSetting.Unit;
    }

    /// <summary>
    /// Runs after construction, so the controls that are replaced already hold the definition's
    /// values.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        // In view-only mode the editors are swapped for plain readings, and the dialog uses the
        // title and help topic for viewing.
        if (!multitone!.CanEdit)
        {
            Text = Resources.ViewMultitoneSignalDefinition;
            // Layout is suspended so the eight control swaps cause one relayout instead of eight.
            apTableLayoutPanel1.SuspendLayout();
            Utility.ReplaceControlWithReading(settingTextBoxName);
            Utility.ReplaceControlWithReading(settingComboBoxSampleRate);
            Utility.ReplaceControlWithReading(settingNumericUpDownGeneratorLength);
            Utility.ReplaceControlWithReading(settingComboBoxMinFreq);
            Utility.ReplaceControlWithReading(settingComboBoxMaxFreq);
            Utility.ReplaceControlWithReading(comboBoxSweepType);
            Utility.ReplaceControlWithReading(settingNumericUpDownPoints);
            Utility.ReplaceControlWithReading(settingTextBoxStepSize);
            apTableLayoutPanel1.ResumeLayout();
            // The crest-factor button is disabled again here, even though LoadGrid already
            // requires CanEdit for it.
            buttonCrestFactor.Enabled = false;
            helpContextProvider1.SetContextId(this, HelpContextId.MeasurementSettingsMultitoneSweepCrosstalkDialog);
        }
        // The base call comes last, so the Shown event sees the swapped controls.
        base.OnShown(e);
    }

    private void multitone_WarningChanged(object? sender, EventArgs e)
    {
        // Only one warning shows at a time. The strings left empty clear the error icons on the
        // other two controls, and an unknown warning type throws.
        string sampleRateWarning = "";
        string generatorLengthWarning = "";
        string toneConfigurationWarning = "";
        switch (multitone!.WarningType)
        {
            case MultitoneDefinitionWarningType.SampleRate:
                sampleRateWarning = multitone!.Warning;
                break;
            case MultitoneDefinitionWarningType.GeneratorLength:
                generatorLengthWarning = multitone!.Warning;
                break;
            case MultitoneDefinitionWarningType.ToneConfiguration:
                toneConfigurationWarning = multitone!.Warning;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // An empty string clears a control's icon, so each call both sets the current warning and
        // removes stale ones.
        errorProvider1.SetError(settingComboBoxSampleRate, sampleRateWarning);
        errorProvider1.SetError(settingNumericUpDownGeneratorLength, generatorLengthWarning);
        errorProvider1.SetError(settingNumericUpDownPoints, toneConfigurationWarning);
    }

    /// <summary>
    /// Runs on every SignalChanged, including those raised by this dialog's own edits. Each edit
    /// therefore ends with a full grid rebuild.
    /// </summary>
    private void multitone_ValuesChanged(object? sender, EventArgs e)
    {
        LoadGrid();
        UpdateChannels();
    }

    /// <summary>
    /// Refreshes both sheets, the sweep-type combo and every button state from the definition. It
    /// is called from the constructor and after every signal change.
    /// </summary>
    private void LoadGrid()
    {
        // The blocker suppresses fpSpread1_Sheet_CellChanged while cells are filled in from the
        // model. Without it, every populated cell would be validated and written back, causing
        // SignalChanged re-entry.
        using (new Blocker(BLOCK_STRING))
        {
            // OK starts cleared and enabled on each reload, so a warning from an earlier load does
            // not stick once the data is valid.
            errorProvider1.SetError(buttonOK, "");
            buttonOK.Enabled = true;
            // A NaN frequency or, in editable mode, a NaN level or phase leaves a warning on OK
            // and disables it. Sheet 2's warning replaces sheet 1's text, but either one keeps OK
            // disabled.
            PopulateSheet(fpSpread1_Sheet1, multitone!.GetFrequency(), multitone!.GetToneBins(), multitone!.GetAmplitude(), multitone!.GetPhase(), multitone!.UnitReferences.Value, !multitone!.CanEdit, out var warning);
            if (!string.IsNullOrEmpty(warning))
            {
                errorProvider1.SetError(buttonOK, warning);
                buttonOK.Enabled = false;
            }
            // Sheet B is filled from channel 1 even while it is not in the sheet collection, so it
            // is current if UpdateChannels adds it back.
            PopulateSheet(fpSpread1_Sheet2, multitone!.GetFrequency(1), multitone!.GetToneBins(1), multitone!.GetAmplitude(1), multitone!.GetPhase(1), multitone!.UnitReferences.Value, !multitone!.CanEdit, out warning);
            if (!string.IsNullOrEmpty(warning))
            {
                errorProvider1.SetError(buttonOK, warning);
                buttonOK.Enabled = false;
            }
            // The combo is refreshed inside the blocker too. Its own handler exits early because
            // the index it sets already equals the setting.
            LoadStepTypeCombo();
            UpdateEditButtons();
            // EQ needs every tone of every channel to have a real frequency to interpolate at. It
            // is enabled only when the definition is editable and no frequency is NaN.
            bool eqEnabled = multitone!.CanEdit;
            // The loops stop at the first NaN, because eqEnabled becomes false and both loop
            // conditions test it.
            for (int i = 0; i < multitone!.ChannelCount && eqEnabled; i++)
            {
                double[] frequency = multitone!.GetFrequency(i);
                for (int j = 0; j < frequency.Length && eqEnabled; j++)
                {
                    eqEnabled &= !double.IsNaN(frequency[j]);
                }
            }
            buttonEQ.Enabled = eqEnabled;
            // Crest-factor optimization needs both an optimizable signal and an editable
            // definition. Save and WAV export depend only on CanExport, so they stay usable in
            // view-only mode.
            buttonCrestFactor.Enabled = multitone!.Signal.CanOptimize && multitone!.CanEdit;
            buttonSave.Enabled = multitone!.Signal.CanExport;
            buttonCreateWav.Enabled = multitone!.Signal.CanExport;
        }
    }

    /// <summary>
    /// Uses the no-argument GetFrequency, the same call that fills sheet A, so the limits follow
    /// sheet A's tone count whichever sheet is active.
    /// </summary>
    private void UpdateEditButtons()
    {
        // Tone count is kept within 2..128, which matches the Points control range.
        toolStripButtonAdd.Enabled = multitone!.CanEdit && multitone!.GetFrequency().Length < 128;
        toolStripButtonDelete.Enabled = multitone!.CanEdit && multitone!.GetFrequency().Length > 2;
    }

    private void sweepTypeSetting_ValueChanged(object? sender, EventArgs e)
    {
        // Reload only when the combo and the setting disagree. This keeps the setter in
        // comboBoxSweepType_SelectedIndexChanged from triggering a reload loop.
        if (comboBoxSweepType.SelectedIndex != (int)sweepTypeSetting!.Value)
        {
            LoadStepTypeCombo();
            // The index is set again after the reload, which already set it. This raises no extra
            // setting change because comboBoxSweepType_SelectedIndexChanged returns when the index
            // matches.
            comboBoxSweepType.SelectedIndex = (int)sweepTypeSetting!.Value;
        }
    }

    /// <summary>
    /// The unit the model's numbers are in for each column; these are the units passed as the base
    /// when the grid formats and parses. The bin column has none, so it returns _Undefined.
    /// </summary>
    private static Unit GetBaseUnitForColumn(int col)
    {
        switch (col)
        {
            case COLUMN_FREQ:
                return Unit.Hertz;
            case COLUMN_LEVEL:
                return Unit.Dbu;
            case COLUMN_PHASE:
                return Unit.Deg;
            default:
                return Unit._Undefined;
        }
    }

    /// <summary>
    /// The unit shown in each column. Level is stored against dBu but shown in dBV, so formatting
    /// converts it; frequency and phase are shown in their base units.
    /// </summary>
    private static Unit GetDisplayUnitForColumn(int col)
    {
        switch (col)
        {
            case COLUMN_FREQ:
                return Unit.Hertz;
            case COLUMN_BIN:
                return Unit._Undefined;
            case COLUMN_LEVEL:
                return Unit.Dbv;
            case COLUMN_PHASE:
                return Unit.Deg;
            default:
                return Unit._Undefined;
        }
    }

    /// <summary>
    /// Rebuilds the sheet from the arrays, which must all be at least freq.Length long. Only the
    /// first problem found is reported in warning, and an empty string means no problem. The active
    /// cell is restored afterwards.
    /// </summary>
    private static void PopulateSheet(SheetView sheet, double[] freq, int[] bin, double[] ampl, double[] phase, IReferencedValues? unitRefs, bool locked, out string? warning)
    {
        // The active cell is read before RowCount is reset to zero, which discards the rows it
        // points into.
        Cell activeCell = sheet.ActiveCell;
        warning = "";
        sheet.RowCount = 0;
        for (int i = 0; i < freq.Length; i++)
        {
            // Rows are added one per tone, so the sheet ends with exactly freq.Length rows. With
            // an empty freq array the sheet is left empty.
            sheet.RowCount++;
            // Each check runs only while warning is still empty, which keeps the first problem
            // found in row order.
            if (string.IsNullOrEmpty(warning) && double.IsNaN(freq[i]))
            {
                warning = ResourceService.GetString(APError.InvalidFrequency);
            }
            sheet.Cells[i, COLUMN_FREQ].Text = UnitServices.GetStringWithoutUnit(unitRefs!, freq[i], GetBaseUnitForColumn(COLUMN_FREQ), GetDisplayUnitForColumn(COLUMN_FREQ));
            // Bins are written as plain integers with no unit conversion.
            sheet.Cells[i, COLUMN_BIN].Text = bin[i].ToString();
            if (!locked && string.IsNullOrEmpty(warning) && double.IsNaN(ampl[i]))
            {
                warning = ResourceService.GetString(APError.InvalidLevel);
            }
            sheet.Cells[i, COLUMN_LEVEL].Text = UnitServices.GetStringWithoutUnit(unitRefs!, ampl[i], GetBaseUnitForColumn(COLUMN_LEVEL), GetDisplayUnitForColumn(COLUMN_LEVEL));
            if (!locked && string.IsNullOrEmpty(warning) && double.IsNaN(phase[i]))
            {
                warning = ResourceService.GetString(APError.InvalidLevel);
            }
            sheet.Cells[i, COLUMN_PHASE].Text = UnitServices.GetStringWithoutUnit(unitRefs!, phase[i], GetBaseUnitForColumn(COLUMN_PHASE), GetDisplayUnitForColumn(COLUMN_PHASE));
            // Locking every row keeps a read-only definition's cells from entering edit mode.
            sheet.Rows[i].Locked = locked;
        }
        if (activeCell != null)
        {
            // The saved cell is restored by index after RowCount was reset. If the tone count
            // shrank, that index may be past the last row.
            sheet.SetActiveCell(activeCell.Row.Index, activeCell.Column.Index);
        }
    }

    /// <summary>
    /// Shown modally over this dialog's owner, not over this dialog.
    /// </summary>
    private void buttonCrosstalk_Click(object sender, EventArgs e)
    {
        using CrosstalkMultitoneDialog crosstalkMultitoneDialog = new CrosstalkMultitoneDialog(multitone);
        crosstalkMultitoneDialog.ShowDialog(base.Owner!);
    }

    /// <summary>
    /// Keeps sheet B and the second crest-factor reading in step with whether the definition has
    /// crosstalk tones.
    /// </summary>
    private void UpdateChannels()
    {
        bool hasCrosstalkTones = multitone!.HasCrosstalkTones;
        // Sheet B exists only while the definition has crosstalk tones. Its object is kept alive
        // when removed so it can be added back.
        if (!hasCrosstalkTones && fpSpread1.Sheets.Contains(fpSpread1_Sheet2))
        {
            fpSpread1.Sheets.Remove(fpSpread1_Sheet2);
        }
        else if (hasCrosstalkTones && !fpSpread1.Sheets.Contains(fpSpread1_Sheet2))
        {
            fpSpread1.Sheets.Add(fpSpread1_Sheet2);
        }
        // Both combos are loaded with the same stored unit index. The B combo is loaded even when
        // it is hidden.
        Utility.LoadCrestFactorCombo(readingComboBoxCrestFactorA, multitone!.GetCrestFactor(), crestFactorUnitIndex);
        Utility.LoadCrestFactorCombo(readingComboBoxCrestFactorB, multitone!.GetCrestFactor(1), crestFactorUnitIndex);
        labelCrestFactorB.Visible = hasCrosstalkTones;
        readingComboBoxCrestFactorB.Visible = hasCrosstalkTones;
        // The A label switches to a generic crest-factor caption when there is only one channel.
        labelCrestFactorA.Text = (hasCrosstalkTones ? Resources.CrestFactorA : Resources.CrestFactor);
    }

    /// <summary>
    /// Adds one tone with a NaN frequency and 0.0 for the other two values. The grid is refreshed
    /// through SignalChanged.
    /// </summary>
    private void buttonItemAdd_Activate(object sender, EventArgs e)
    {
        try
        {
            // A new tone starts with a NaN frequency, so it sorts first and blocks OK and EQ until
            // a frequency is entered.
            multitone!.InsertTone(double.NaN, 0.0, 0.0);
            // The active cell moves to the last row of the active sheet, column 0, once InsertTone
            // returns.
            fpSpread1.ActiveSheet.SetActiveCell(fpSpread1.ActiveSheet.RowCount - 1, 0);
        }
        catch (APException ex)
        {
            ErrorService.ReportError(ex);
        }
    }

    /// <summary>
    /// Removes the rows selected in the active sheet. A model error is reported instead of thrown.
    /// </summary>
    private void buttonItemDelete_Activate(object? sender, EventArgs e)
    {
        try
        {
            // Removes the selected row range from the model. The grid reloads through
            // SignalChanged.
            DalleVex.FenmeVio.Controls.APSheetView.ProcessSelection(fpSpread1.ActiveSheet, 1, out var rowOffset, out var rowEnd);
            // The offset and end come from the selection helper and are passed to the model
            // unchanged.
            multitone!.RemoveTones(rowOffset, rowEnd);
        }
        catch (APException ex)
        {
            ErrorService.ReportError(ex);
        }
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
        // Help is shown for the dialog's context id, which OnShown swaps to the view topic for
        // read-only definitions.
        helpContextProvider1.ShowHelp(this);
    }

    /// <summary>
    /// Applies an EQ table to each channel's amplitudes, or undoes the last EQ when importData is
    /// null or applyEq is false. Only channel 0 is touched unless crosstalk tones exist, in which
    /// case all channels are.
    /// </summary>
    private void OnApply_Eq(ImportDataChannelResult? importData, bool applyEq = false)
    {
        // With crosstalk tones every channel is processed; otherwise only channel 0, even if
        // ChannelCount is larger.
        int channelCount = ((!multitone!.HasCrosstalkTones) ? 1 : multitone!.ChannelCount);
        if (importData == null || !applyEq)
        {
            // The undo restores the amplitudes saved by the previous apply. If no EQ was ever
            // applied, this does nothing. _prevAmpl is not cleared afterwards, so a second undo
            // writes the same values again.
            if (_prevAmpl != null)
            {
                for (int i = 0; i < channelCount; i++)
                {
                    multitone!.SetAmplitude(i, _prevAmpl[i]!.Data);
                }
            }
            return;
        }
        // Only the chosen channel of the imported data is used. The same curve, interpolated at
        // each channel's own tone frequencies, is applied to every channel.
        OmDataArray eqCurve = importData.Data.ToArray()[importData.Channel];
        // A fresh snapshot replaces the old one on each apply, so only the last apply can be
        // undone. Example: an amplitude of 2.0 with 50% applied twice goes 2.0, then 1.0, then
        // 0.5; an undo then restores 1.0, not 2.0.
        _prevAmpl = new MathArray[channelCount];
        for (int j = 0; j < channelCount; j++)
        {
            // The curve is interpolated at this channel's own tone frequencies, giving one value
            // per tone. The result is taken to line up with GetAmplitude(j) by index.
            double[] newYValues = InterpolationUtilities.InterpolateEqTable((double[])eqCurve.XValues, (double[])eqCurve.YValues, multitone!.GetFrequency(j));
            double[] amplitude = multitone!.GetAmplitude(j);
            for (int k = 0; k < amplitude.Length; k++)
            {
                // A NaN amplitude is replaced with 1.0 before scaling, so the product is a number
                // and not NaN. The NaN-free copy is what gets stored for undo.
                if (double.IsNaN(amplitude[k]))
                {
                    amplitude[k] = 1.0;
                }
            }
            _prevAmpl[j] = new MathArray(amplitude);
            // The EQ Y values are percentages converted to a plain ratio, then multiplied into the
            // amplitudes element by element. Example: 50% becomes 0.5, so an amplitude of 2.0
            // becomes 1.0.
            MathArray mathArray = new MathArray(UnitServices.ConvertTo(multitone!.UnitReferences.Value, newYValues, Unit.EuPercent, Unit.PercentRatio));
            // Multiplies the saved amplitudes by the ratios element by element and writes the
            // product back. SetAmplitude then raises the usual reload.
            multitone!.SetAmplitude(j, (_prevAmpl[j]! * mathArray).Data);
        }
    }

    /// <summary>
    /// Chooses a CSV file, lets EditEQTableDialog read it as frequency in Hz against percent, and
    /// applies the result to the amplitudes.
    /// </summary>
    private void buttonEQ_Click(object? sender, EventArgs e)
    {
        try
        {
            // Cancelling the file dialog leaves the definition unchanged.
            if (openFileDialogEQ.ShowDialog(base.Owner!) != DialogResult.OK)
            {
                return;
            }
            // The import dialog gets this dialog as its owner, the model's unit references, and a
            // frequency column header format.
            ImportDataChannelResult importDataChannelResult = EditEQTableDialog.GetImportData(this, openFileDialogEQ.FileName, EQType.Frequency, Unit.Hertz, Unit.EuPercent, multitone!.UnitReferences.Value, Resources.ColumnHeader_FrequencyFormat, null);
            // A null import result ends without applying anything.
            if (importDataChannelResult == null)
            {
                return;
            }
            OnApply_Eq(importDataChannelResult, applyEq: true);
        }
        catch (APException ex)
        {
            ErrorService.ReportError(ex);
        }
    }

    /// <summary>
    /// The wait cursor is restored when the using block ends, even if Optimize throws.
    /// </summary>
    private void buttonCrestFactor_Click(object sender, EventArgs e)
    {
        using (new InvokeServices.WaitingCursor())
        {
            multitone!.Optimize();
        }
    }

    /// <summary>
    /// Imports a tone list from the chosen file into the definition.
    /// </summary>
    private void buttonOpen_Click(object sender, EventArgs e)
    {
        try
        {
            if (openFileDialog1.ShowDialog(base.Owner!) == DialogResult.OK)
            {
                multitone!.Import(openFileDialog1.FileName);
            }
        }
        catch (APException ex)
        {
            // APException is reported as is. Any other exception is wrapped as ImportFileInvalid
            // so the user gets a consistent import error.
            ErrorService.ReportError(ex);
        }
        catch (Exception ex)
        {
            ErrorService.ReportError(ApiExtensions.MakeException(APError.ImportFileInvalid, ex));
        }
    }

    /// <summary>
    /// Exports the definition to a file. The suggested file name is built from the name box text.
    /// </summary>
    private void buttonSave_Click(object sender, EventArgs e)
    {
        try
        {
            Utility.InitializeFileDialogFilter(saveFileDialog1, ResourceService.GetString(FileFilter.Sweep));
            // The name is cleaned first so it can be used as a file name.
            string cleanFileName = FilePath.GetCleanFileName(settingTextBoxName.Text);
            string extension = Path.GetExtension(cleanFileName);
            // An extension that the Sweep filter does not allow has its dots replaced with
            // underscores. Example: "tones.v2" has extension ".v2"; if ".v2" is not in the filter,
            // the name becomes "tones" + "_v2" = "tones_v2". A name without an extension is left
            // alone.
            if (extension.Length > 0 && !Utility.IsValidFilterExtension(extension, saveFileDialog1.Filter))
            {
                cleanFileName = cleanFileName.Substring(0, cleanFileName.Length - extension.Length) + extension.Replace('.', '_');
            }
            saveFileDialog1.FileName = cleanFileName;
            if (saveFileDialog1.ShowDialog(base.Owner!) == DialogResult.OK)
            {
                multitone!.Export(saveFileDialog1.FileName);
            }
        }
        catch (APException ex)
        {
            ErrorService.ReportError(ex);
        }
        catch (Exception ex)
        {
            // Non-API failures are wrapped as ExportFileInvalid, in the same way as on import.
            ErrorService.ReportError(ApiExtensions.MakeException(APError.ExportFileInvalid, ex));
        }
    }

    /// <summary>
    /// Turns a combo pick into a sweep-type change, asking first when leaving Crosstalk would
    /// replace tones.
    /// </summary>
    private void comboBoxSweepType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Returns when the index already matches the setting. This absorbs the
        // SelectedIndexChanged raised by LoadStepTypeCombo and by the resync at the end of this
        // handler.
        if (sweepTypeSetting == null || comboBoxSweepType.SelectedIndex == (int)sweepTypeSetting!.Value)
        {
            return;
        }
        // Leaving Crosstalk replaces the existing tones, so the user must confirm first. If they
        // decline, the combo is reset to the unchanged value below.
        if (sweepTypeSetting!.Value == SweepStepType.Crosstalk && multitone!.NumberOfTones > 0)
        {
            if (MessageBox.Show(base.Owner!, Resources.ReplaceTones, Resources.WarningTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // The list index is cast straight to the enum, using the same index-to-value
                // mapping that LoadStepTypeCombo depends on.
                sweepTypeSetting!.Value = (SweepStepType)comboBoxSweepType.SelectedIndex;
            }
        }
        else
        {
            sweepTypeSetting!.Value = (SweepStepType)comboBoxSweepType.SelectedIndex;
        }
        // Resyncs the combo to the setting whatever happened above. After a "No" this puts the
        // Crosstalk entry back.
        comboBoxSweepType.SelectedIndex = (int)sweepTypeSetting!.Value;
    }

    /// <summary>
    /// Shared by both sheets. Sheet A maps to channel 0 and any other sheet to channel 1.
    /// </summary>
    private void fpSpread1_Sheet_CellChanged(object sender, SheetViewEventArgs e)
    {
        SheetView sheetView = (SheetView)sender;
        // While LoadGrid fills cells, the blocker is active and programmatic writes are not
        // treated as user edits.
        if (!Blocker.IsBlocked(BLOCK_STRING))
        {
            ValidateEditValue(sheetView, e.Row, e.Column, (sheetView == fpSpread1_Sheet1) ? 0 : 1);
        }
    }

    /// <summary>
    /// Parses the edited cell, writes the whole updated column for channel ch back to the
    /// definition, and reverts the cell text if parsing or the model raises an APException.
    /// </summary>
    private void ValidateEditValue(SheetView sheet, int row, int col, int ch)
    {
        Cell cell = sheet.Cells[row, col];
        List<double> list;
        switch (col)
        {
            case COLUMN_FREQ:
            case COLUMN_BIN:
                // The bin column edits the frequency list, because a bin is stored only as a
                // frequency.
                list = new List<double>(multitone!.GetFrequency(ch));
                break;
            case COLUMN_LEVEL:
                list = new List<double>(multitone!.GetAmplitude(ch));
                break;
            case COLUMN_PHASE:
                list = new List<double>(multitone!.GetPhase(ch));
                break;
            default:
                // An unknown column throws before the try block, so the exception is not caught
                // here.
                throw new ArgumentException("col");
        }
        // oldValue is the value before the edit. It serves as the parse reference for relative entries
        // and is what the cell reverts to on error.
        double oldValue = list[row];
        Unit displayUnitForColumn = GetDisplayUnitForColumn(col);
        try
        {
            // The cell's text, not its value, is parsed, so unit suffixes and relative entries
            // typed by the user reach UnitServices.
            string text = cell.Text;
            double newValue;
            switch (col)
            {
                case COLUMN_LEVEL:
                    displayUnitForColumn = Unit.PercentRatio;
                    // The level is parsed as a ratio with PercentRatio as the fallback display
                    // unit. It is then converted from Dbu to Volts, so the stored amplitude is in
                    // the same units the rest of the model uses.
                    newValue = UnitServices.GetDouble(multitone!.UnitReferences.Value, text, Unit.PercentRatio, oldValue, ref displayUnitForColumn);
                    newValue = UnitServices.GetDouble(multitone!.UnitReferences.Value, newValue, Unit.Dbu, Unit.Volts);
                    break;
                case COLUMN_BIN:
                    {
                        if (!int.TryParse(text, out var result))
                        {
                            throw ApiExtensions.MakeException(APError.InvalidValue);
                        }
                        // A typed bin number is turned into a frequency as bin ×
                        // BaseFrequency(sampleRate, length). The bin column therefore edits the
                        // same frequency list as column 0, and a non-integer entry is rejected
                        // with InvalidValue.
                        newValue = result * MultitoneGenerationLibrary.BaseFrequency(multitone!.SampleRate, multitone!.Length);
                        break;
                    }
                default:
                    newValue = UnitServices.GetDouble(multitone!.UnitReferences.Value, text, GetBaseUnitForColumn(col), oldValue, ref displayUnitForColumn);
                    break;
            }
            // Only the edited row changes in this copy. The model's own arrays stay untouched
            // until a setter is called.
            list[row] = newValue;
            switch (col)
            {
                case COLUMN_FREQ:
                case COLUMN_BIN:
                    {
                        // Only frequencies are sorted here. FreqSorter puts NaN first, so new
                        // tones that have no frequency yet float to the top of the list. Example:
                        // {NaN, 100, 50} sorts to {NaN, 50, 100}.
                        list.Sort(FreqSorter);
                        // IndexOf returns the first match, so when the edited value equals another
                        // tone's frequency, index is the earlier duplicate's position. NaN values
                        // from newly added tones never compare equal, so newValue is never NaN here.
                        int index = list.IndexOf(newValue);
                        // The active column is captured now, before any setter triggers the
                        // reload, so the deferred move below can reuse it.
                        int activeColumnIndex = fpSpread1.ActiveSheet.ActiveColumnIndex;
                        // If sorting left the edited value at its own row, the frequency array can
                        // be written back as is, because amplitudes and phases still line up with
                        // their frequencies by index.
                        if (index == row)
                        {
                            // Writing the array as is keeps each amplitude and phase at its row.
                            multitone!.SetFrequency(ch, list.ToArray());
                        }
                        else
                        {
                            // Works from the model's full tone table, so the moved tone carries
                            // its own amplitude and phase to its new row.
                            ToneDefinition[][] tones = multitone!.Tones;
                            ToneDefinition[][] reorderedTones = new ToneDefinition[tones.Length][];
                            for (int i = 0; i < tones.Length; i++)
                            {
                                if (i == ch)
                                {
                                    // Example: frequencies {100, 200, 300, 400} with row 2 edited
                                    // to 150 sort to {100, 150, 200, 400}, so index = 1. Dropping
                                    // row 2 gives {100, 200, 400}, and inserting at 1 gives {100,
                                    // 150, 200, 400}, with 150 carrying the old row 2 amplitude
                                    // and phase.
                                    List<ToneDefinition> channelTones = new List<ToneDefinition>();
                                    for (int j = 0; j < tones[i].Length; j++)
                                    {
                                        if (j != row)
                                        {
                                            channelTones.Add(tones[i][j]);
                                        }
                                    }
                                    channelTones.Insert(index, new ToneDefinition
                                    {
                                        Frequency = newValue,
                                        Amplitude = tones[i][row].Amplitude,
                                        Phase = tones[i][row].Phase
                                    });
                                    reorderedTones[i] = channelTones.ToArray();
                                }
                                else
                                {
                                    // Other channels are copied unchanged, so only channel ch is
                                    // reordered.
                                    reorderedTones[i] = new ToneDefinition[tones[i].Length];
                                    Array.Copy(tones[i], reorderedTones[i], tones[i].Length);
                                }
                            }
                            // Amplitudes and phases are written first, while the old frequencies
                            // still hold every tone, so that a frequency landing on a taken bin
                            // drops its tone from all three lists together.
                            multitone!.SetAmplitude(ch, reorderedTones[ch].Select((ToneDefinition t) => t.Amplitude).ToArray());
                            multitone!.SetPhase(ch, reorderedTones[ch].Select((ToneDefinition t) => t.Phase).ToArray());
                            // Frequencies are taken from the reordered table, not from the sorted
                            // list, so all three setters use the same row order.
                            multitone!.SetFrequency(ch, reorderedTones.GetFrequencies()[ch]);
                        }
                        if (index != row)
                        {
                            // The viewport rows are read now, before the reload can scroll the
                            // sheet.
                            int activeSheetIndex = fpSpread1.ActiveSheetIndex;
                            int topRow = fpSpread1.GetViewportTopRow(activeSheetIndex, 0);
                            int bottomRow = fpSpread1.GetViewportBottomRow(activeSheetIndex, 0);
                            // Setting a frequency raises SignalChanged, which reloads the grid and
                            // rewrites the rows. The active cell and scroll position are therefore
                            // moved after the current event finishes, so the reload cannot
                            // overwrite them.
                            InvokeServices.BeginInvoke(new InvokeServices.NoArgumentDelegate(delegate
                            {
                                fpSpread1.ActiveSheet.SetActiveCell(index, activeColumnIndex);
                                // If the moved row is above the viewport, scroll so one row of
                                // context shows above it. If it is below, scroll so it becomes the
                                // bottom visible row. Example: top=10, bottom=20, index=25 gives a
                                // new top row of 15.
                                if (index < topRow)
                                {
                                    // Example: top = 10 and index = 3 set the top row to 2,
                                    // showing one row above the moved tone. Index 0 stays at 0.
                                    fpSpread1.SetViewportTopRow(activeSheetIndex, 0, (index > 0) ? (index - 1) : index);
                                }
                                else if (index > bottomRow)
                                {
                                    fpSpread1.SetViewportTopRow(activeSheetIndex, 0, index - (bottomRow - topRow));
                                }
                            }));
                        }
                        break;
                    }
                case COLUMN_LEVEL:
                    // Level and phase edits change values in place with no reordering, so the
                    // whole column is written back as is.
                    multitone!.SetAmplitude(ch, list.ToArray());
                    break;
                case COLUMN_PHASE:
                    multitone!.SetPhase(ch, list.ToArray());
                    break;
            }
        }
        catch (APException ex)
        {
            ErrorService.ReportError(ex);
            // Reverts the cell to the value from before the edit, formatted the same way
            // PopulateSheet does it.
            cell.Text = UnitServices.GetStringWithoutUnit(multitone!.UnitReferences.Value, oldValue, GetBaseUnitForColumn(col), GetDisplayUnitForColumn(col));
        }
    }

    /// <summary>
    /// Comparison for frequency sorting. Two NaN values count as equal, NaN sorts before any
    /// number, and other values sort ascending.
    /// </summary>
    private static int FreqSorter(double d1, double d2)
    {
        // NaN never equals NaN, so the explicit NaN test is needed to report two NaN values as
        // equal.
        if (d1 == d2 || (double.IsNaN(d1) && double.IsNaN(d2)))
        {
            return 0;
        }
        if (double.IsNaN(d1))
        {
            return -1;
        }
        if (double.IsNaN(d2))
        {
            return 1;
        }
        // Both values are numbers and unequal at this point, so !(d1 < d2) means d1 > d2.
        if (!(d1 < d2))
        {
            return 1;
        }
        return -1;
    }

    /// <summary>
    /// Guards against losing edits when the dialog is cancelled or closed from the title bar.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        // Ask before discarding only when the user cancels an editable definition that is new, or
        // whose signal or name differs from the ones captured at construction.
        if ((e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing) && DialogResult == DialogResult.Cancel && multitone!.CanEdit)
        {
            try
            {
                // A new definition always asks, even with no edits. An existing one asks only if
                // its signal or name changed.
                if (createNew || initialSignal != multitone!.Signal || initialName != multitone!.Name)
                {
                    string text = (createNew ? Resources.ConfirmCancelNewMultitone : Resources.ConfirmCancelMultitoneChanges);
                    // This box is shown without an owner, unlike the ones raised from the OK and
                    // sweep-type handlers.
                    if (MessageBox.Show(text, Resources.ButtonCancel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Answering No cancels the close and keeps the dialog open with its edits.
                        e.Cancel = true;
                    }
                    else
                    {
                        // When the user confirms discarding changes, any EQ scaling is rolled back
                        // on the definition before the dialog closes.
                        OnApply_Eq(null);
                    }
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex);
                // A failure while rolling back also keeps the dialog open, so the user can retry
                // or act on the error.
                e.Cancel = true;
            }
        }
        base.OnFormClosing(e);
    }

    /// <summary>
    /// Runs before the close that buttonOK's DialogResult.OK causes. It can stop that close by
    /// resetting DialogResult.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
        // With nothing changed on an existing definition, OK closes without asking and without
        // saving.
        if (!createNew && initialSignal == multitone?.Signal && initialName == multitone?.Name)
        {
            return;
        }
        try
        {
            string caption = (createNew ? Resources.SaveMultitoneTitle : Resources.ReplaceMultitoneTitle);
            string text = (createNew ? Resources.ConfirmSaveNewMultitone : Resources.ConfirmReplaceMultitone);
            switch (MessageBox.Show(base.Owner!, text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                case DialogResult.OK:
                    // After Save returns, DialogResult stays OK and the dialog closes.
                    multitone!.Save();
                    break;
                case DialogResult.Cancel:
                    // Setting DialogResult to None cancels the close that buttonOK's
                    // DialogResult.OK would otherwise trigger, so the dialog stays open. The same
                    // happens after a save error.
                    base.DialogResult = DialogResult.None;
                    break;
            }
        }
        catch (APException ex)
        {
            ErrorService.ReportError(ex);
            // A failed save keeps the dialog open, so the edits are not lost.
            base.DialogResult = DialogResult.None;
        }
    }

    /// <summary>
    /// Mirrors a unit pick on the B reading to the A reading.
    /// </summary>
    private void readingComboBoxCrestFactorB_SelectedIndexChanged(object? sender, EventArgs e)
    {
        // Both crest-factor readings share one unit index. Changing either one mirrors it to the
        // other and saves it as a preference. The inequality check stops the two handlers from
        // ping-ponging.
        if (readingComboBoxCrestFactorA.SelectedIndex != readingComboBoxCrestFactorB.SelectedIndex && readingComboBoxCrestFactorA.Items.Count > readingComboBoxCrestFactorB.SelectedIndex)
        {
            readingComboBoxCrestFactorA.SelectedIndex = readingComboBoxCrestFactorB.SelectedIndex;
            readingComboBoxCrestFactorA.Invalidate();
            SystemPreferences.Instance.StoreNamedItemPreferenceInt("EditMultitoneSettings", "CrestFactorUnitIndex", readingComboBoxCrestFactorB.SelectedIndex);
        }
    }

    /// <summary>
    /// Mirrors the A reading's unit to the B reading and stores it as a preference.
    /// </summary>
    private void readingComboBoxCrestFactorA_SelectedIndexChanged(object? sender, EventArgs e)
    {
        if (readingComboBoxCrestFactorB.SelectedIndex != readingComboBoxCrestFactorA.SelectedIndex && readingComboBoxCrestFactorB.Items.Count > readingComboBoxCrestFactorA.SelectedIndex)
        {
            readingComboBoxCrestFactorB.SelectedIndex = readingComboBoxCrestFactorA.SelectedIndex;
            readingComboBoxCrestFactorB.Invalidate();
            SystemPreferences.Instance.StoreNamedItemPreferenceInt("EditMultitoneSettings", "CrestFactorUnitIndex", readingComboBoxCrestFactorA.SelectedIndex);
        }
    }

    /// <summary>
    /// The WAV dialog gets the definition as it stands now, edits included. It is shown without an
    /// owner.
    /// </summary>
    private void buttonCreateWav_Click(object sender, EventArgs e)
    {
        using CreateMultitoneWavFileDialog createMultitoneWavFileDialog = new CreateMultitoneWavFileDialog(multitone);
        createMultitoneWavFileDialog.ShowDialog();
    }

    /// <summary>
    /// Releases designer components, unhooks every event attached in the constructor, and unbinds
    /// the setting controls, so the definition holds no reference to this dialog.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
            // Detach from the definition and its settings so this dialog is not kept alive by the
            // model's events after it closes.
            if (multitone != null)
            {
                multitone.SignalChanged -= multitone_ValuesChanged;
                multitone.WarningChanged -= multitone_WarningChanged;
                multitone.SampleRateSetting.UnitChanged -= sampleRateSetting_UnitChanged;
                multitone.MinSetting.UnitChanged -= minSetting_UnitChanged;
                multitone.MaxSetting.UnitChanged -= maxSetting_UnitChanged;
                // Clearing the field makes any handler that still runs fail at multitone!, instead
                // of touching the definition.
                multitone = null;
            }
            // Each setting control is unbound so it stops listening to and writing into the
            // definition.
            settingTextBoxName.Setting = null;
            settingComboBoxSampleRate.Setting = null;
            settingNumericUpDownGeneratorLength.Setting = null;
            settingComboBoxMinFreq.Setting = null;
            settingComboBoxMaxFreq.Setting = null;
            settingNumericUpDownPoints.Setting = null;
            settingTextBoxStepSize.Setting = null;
            DalleVex.FenmeVio.Controls.EventBindings.Clear(labelStepSize);
            DalleVex.FenmeVio.Controls.EventBindings.Clear(settingTextBoxStepSize);
            if (sweepTypeSetting != null)
            {
                // The setting is unhooked separately, because it was taken from multitone before
                // multitone was cleared.
                sweepTypeSetting!.ValueChanged -= sweepTypeSetting_ValueChanged;
                sweepTypeSetting = null;
            }
            // Sheet 2 is disposed explicitly only while it is still in the sheets collection.
            if (fpSpread1.Sheets.Contains(fpSpread1_Sheet2))
            {
                fpSpread1_Sheet2.Dispose();
            }
        }
        // The base class disposes the rest of the form after the dialog-specific cleanup.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. Sheets A and B each get four columns in COLUMN_* order, and both
    /// send CellChanged to fpSpread1_Sheet_CellChanged. OK and Cancel carry DialogResult OK and
    /// Cancel, which buttonOK_Click and OnFormClosing rely on. The generator-length and points
    /// ranges set here are narrowed by the constructor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.EditMultitoneFrequenciesDialog));
        FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
        FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
        FarPoint.Win.Spread.DefaultScrollBarRenderer horizontalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
        FarPoint.Win.Spread.NamedStyle namedStyle = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
        FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
        FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
        FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer = new FarPoint.Win.Spread.CellType.CornerRenderer();
        FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
        FarPoint.Win.Spread.CellType.GeneralCellType generalCellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
        FarPoint.Win.Spread.DefaultScrollBarRenderer verticalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
        FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
        FarPoint.Win.Spread.CellType.NumberCellType numberCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
        FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
        FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
        FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
        FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
        FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
        FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
        this.panel1 = new System.Windows.Forms.Panel();
        this.fpSpread1 = new DalleVex.Common.Controls.APSpread();
        this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
        this.fpSpread1_Sheet2 = new FarPoint.Win.Spread.SheetView();
        this.apToolStrip1 = new DalleVex.Components.APToolStrip();
        this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
        this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
        this.buttonHelp = new System.Windows.Forms.Button();
        this.buttonCancel = new System.Windows.Forms.Button();
        this.buttonOK = new System.Windows.Forms.Button();
        this.buttonEQ = new System.Windows.Forms.Button();
        this.buttonCrestFactor = new System.Windows.Forms.Button();
        this.buttonCrosstalk = new System.Windows.Forms.Button();
        this.buttonOpen = new System.Windows.Forms.Button();
        this.buttonSave = new System.Windows.Forms.Button();
        this.labelGeneratorLength = new System.Windows.Forms.Label();
        this.labelSampleRate = new System.Windows.Forms.Label();
        this.labelName = new System.Windows.Forms.Label();
        this.labelSweepType = new System.Windows.Forms.Label();
        this.labelMinFreq = new System.Windows.Forms.Label();
        this.labelStepSize = new System.Windows.Forms.Label();
        this.labelPoints = new System.Windows.Forms.Label();
        this.labelMaxFreq = new System.Windows.Forms.Label();
        this.labelCrestFactorA = new System.Windows.Forms.Label();
        this.labelCrestFactorB = new System.Windows.Forms.Label();
        this.buttonCreateWav = new System.Windows.Forms.Button();
        this.labelWaveformSettings = new System.Windows.Forms.Label();
        this.labelSignalGeneration = new System.Windows.Forms.Label();
        this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
        this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
        this.settingComboBoxSampleRate = new DalleVex.Components.SettingComboBox();
        this.settingNumericUpDownGeneratorLength = new DalleVex.Components.SettingNumericUpDown();
        this.settingTextBoxName = new DalleVex.Components.SettingTextBox();
        this.comboBoxSweepType = new System.Windows.Forms.ComboBox();
        this.settingTextBoxStepSize = new DalleVex.Components.SettingTextBox();
        this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
        this.settingComboBoxMaxFreq = new DalleVex.Components.SettingComboBox();
        this.settingComboBoxMinFreq = new DalleVex.Components.SettingComboBox();
        this.readingComboBoxCrestFactorA = new DalleVex.FenmeVio.Controls.ReadingComboBox();
        this.readingComboBoxCrestFactorB = new DalleVex.FenmeVio.Controls.ReadingComboBox();
        this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
        this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
        this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.panelGrid = new System.Windows.Forms.Panel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.panelEditButtons = new System.Windows.Forms.Panel();
        this.horizontalDivider3 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
        this.horizontalDivider4 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
        this.openFileDialogEQ = new System.Windows.Forms.OpenFileDialog();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet2)).BeginInit();
        this.apToolStrip1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownGeneratorLength)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.apTableLayoutPanel1.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.panelGrid.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panelEditButtons.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
        this.SuspendLayout();
        columnHeaderRenderer.BackColor = System.Drawing.SystemColors.Control;
        this.helpContextProvider1.SetContextId(columnHeaderRenderer, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(columnHeaderRenderer, "columnHeaderRenderer1");
        columnHeaderRenderer.ForeColor = System.Drawing.SystemColors.ControlText;
        columnHeaderRenderer.Name = "columnHeaderRenderer1";
        columnHeaderRenderer.TextRotationAngle = 0.0;
        rowHeaderRenderer.BackColor = System.Drawing.SystemColors.Control;
        this.helpContextProvider1.SetContextId(rowHeaderRenderer, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(rowHeaderRenderer, "rowHeaderRenderer1");
        rowHeaderRenderer.ForeColor = System.Drawing.SystemColors.ControlText;
        rowHeaderRenderer.Name = "rowHeaderRenderer1";
        rowHeaderRenderer.TextRotationAngle = 0.0;
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.panel1.Controls.Add(this.fpSpread1);
        this.panel1.Controls.Add(this.apToolStrip1);
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        resources.ApplyResources(this.fpSpread1, "fpSpread1");
        this.fpSpread1.AllowUserZoom = false;
        this.fpSpread1.BackColor = System.Drawing.SystemColors.Control;
        this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
        this.helpContextProvider1.SetContextId(this.fpSpread1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.fpSpread1.EditModeReplace = true;
        this.fpSpread1.FocusRenderer = defaultFocusIndicatorRenderer;
        this.fpSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
        this.fpSpread1.HorizontalScrollBar.Name = "";
        this.fpSpread1.HorizontalScrollBar.Renderer = horizontalScrollBarRenderer;
        this.fpSpread1.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
        this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
        this.fpSpread1.Name = "fpSpread1";
        namedStyle.BackColor = System.Drawing.SystemColors.Control;
        namedStyle.ForeColor = System.Drawing.SystemColors.ControlText;
        namedStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        namedStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle.Renderer = columnHeaderRenderer;
        namedStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        namedStyle2.BackColor = System.Drawing.SystemColors.Control;
        namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle2.Renderer = rowHeaderRenderer;
        namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        namedStyle3.BackColor = System.Drawing.SystemColors.Control;
        namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle3.Renderer = cornerRenderer;
        namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
        namedStyle4.BackColor = System.Drawing.SystemColors.Window;
        namedStyle4.CellType = generalCellType;
        namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
        namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
        namedStyle4.Renderer = generalCellType;
        this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle,
            namedStyle2,
            namedStyle3,
            namedStyle4});
        this.fpSpread1.RetainSelectionBlock = false;
        this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
        this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1,
            this.fpSpread1_Sheet2});
        this.fpSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
        this.fpSpread1.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Always;
        this.fpSpread1.TabStripInsertTab = false;
        this.fpSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
        this.fpSpread1.VerticalScrollBar.Name = "";
        this.fpSpread1.VerticalScrollBar.Renderer = verticalScrollBarRenderer;
        this.fpSpread1.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
        this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
        this.fpSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
        this.fpSpread1_Sheet1.Reset();
        this.fpSpread1_Sheet1.SheetName = "A";
        this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
        this.fpSpread1_Sheet1.ColumnCount = 4;
        this.fpSpread1_Sheet1.RowCount = 0;
        this.fpSpread1_Sheet1.ActiveRowIndex = -1;
        this.fpSpread1_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
        this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Frequency (Hz)";
        this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Tone Bin";
        this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Level (dB)";
        this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Phase (deg)";
        this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
        this.fpSpread1_Sheet1.Columns.Get(0).CellType = textCellType;
        this.fpSpread1_Sheet1.Columns.Get(0).Label = "Frequency (Hz)";
        this.fpSpread1_Sheet1.Columns.Get(0).Width = 100F;
        numberCellType.DecimalPlaces = 0;
        numberCellType.MinimumValue = 1D;
        this.fpSpread1_Sheet1.Columns.Get(1).CellType = numberCellType;
        this.fpSpread1_Sheet1.Columns.Get(1).Label = "Tone Bin";
        this.fpSpread1_Sheet1.Columns.Get(1).VisualStyles = FarPoint.Win.VisualStyles.Auto;
        this.fpSpread1_Sheet1.Columns.Get(1).Width = 75F;
        this.fpSpread1_Sheet1.Columns.Get(2).CellType = textCellType2;
        this.fpSpread1_Sheet1.Columns.Get(2).Label = "Level (dB)";
        this.fpSpread1_Sheet1.Columns.Get(2).Width = 100F;
        this.fpSpread1_Sheet1.Columns.Get(3).CellType = textCellType3;
        this.fpSpread1_Sheet1.Columns.Get(3).Label = "Phase (deg)";
        this.fpSpread1_Sheet1.Columns.Get(3).Width = 100F;
        this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
        this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
        this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
        this.fpSpread1_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpread1_Sheet_CellChanged);
        this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        this.fpSpread1.SetActiveViewport(0, -1, 0);
        this.fpSpread1_Sheet2.Reset();
        this.fpSpread1_Sheet2.SheetName = "B";
        this.fpSpread1_Sheet2.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
        this.fpSpread1_Sheet2.ColumnCount = 4;
        this.fpSpread1_Sheet2.RowCount = 0;
        this.fpSpread1_Sheet2.ActiveRowIndex = -1;
        this.fpSpread1_Sheet2.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
        this.fpSpread1_Sheet2.ColumnHeader.Cells.Get(0, 0).Value = "Frequency (Hz)";
        this.fpSpread1_Sheet2.ColumnHeader.Cells.Get(0, 1).Value = "Tone Bin";
        this.fpSpread1_Sheet2.ColumnHeader.Cells.Get(0, 2).Value = "Level (dB)";
        this.fpSpread1_Sheet2.ColumnHeader.Cells.Get(0, 3).Value = "Phase (deg)";
        this.fpSpread1_Sheet2.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        this.fpSpread1_Sheet2.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
        this.fpSpread1_Sheet2.Columns.Get(0).CellType = textCellType4;
        this.fpSpread1_Sheet2.Columns.Get(0).Label = "Frequency (Hz)";
        this.fpSpread1_Sheet2.Columns.Get(0).Width = 100F;
        numberCellType2.DecimalPlaces = 0;
        numberCellType2.MinimumValue = 1D;
        this.fpSpread1_Sheet2.Columns.Get(1).CellType = numberCellType2;
        this.fpSpread1_Sheet2.Columns.Get(1).Label = "Tone Bin";
        this.fpSpread1_Sheet2.Columns.Get(1).Width = 75F;
        this.fpSpread1_Sheet2.Columns.Get(2).CellType = textCellType5;
        this.fpSpread1_Sheet2.Columns.Get(2).Label = "Level (dB)";
        this.fpSpread1_Sheet2.Columns.Get(2).Width = 100F;
        this.fpSpread1_Sheet2.Columns.Get(3).CellType = textCellType6;
        this.fpSpread1_Sheet2.Columns.Get(3).Label = "Phase (deg)";
        this.fpSpread1_Sheet2.Columns.Get(3).Width = 100F;
        this.fpSpread1_Sheet2.RowHeader.Columns.Default.Resizable = false;
        this.fpSpread1_Sheet2.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        this.fpSpread1_Sheet2.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
        this.fpSpread1_Sheet2.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
        this.fpSpread1_Sheet2.SheetCornerStyle.Parent = "CornerDefault";
        this.fpSpread1_Sheet2.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpread1_Sheet_CellChanged);
        this.fpSpread1_Sheet2.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        this.fpSpread1.SetActiveViewport(1, -1, 0);
        this.imageManager1.SetAPImageList(this.apToolStrip1, null);
        this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.Empty;
        this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.Empty;
        this.apToolStrip1.ClickThrough = true;
        this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.System;
        this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.apToolStrip1.CustomImageList = null;
        this.apToolStrip1.GradientEndColor = System.Drawing.SystemColors.ButtonFace;
        this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
        this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete});
        resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
        this.apToolStrip1.Name = "apToolStrip1";
        this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
        this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
        resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
        this.apToolStrip1.SetImageIndex(this.toolStripButtonAdd, 83);
        this.toolStripButtonAdd.Name = "toolStripButtonAdd";
        this.toolStripButtonAdd.Click += new System.EventHandler(this.buttonItemAdd_Activate);
        resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
        this.apToolStrip1.SetImageIndex(this.toolStripButtonDelete, 98);
        this.toolStripButtonDelete.Name = "toolStripButtonDelete";
        this.toolStripButtonDelete.Click += new System.EventHandler(this.buttonItemDelete_Activate);
        this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonHelp, "buttonHelp");
        this.buttonHelp.Name = "buttonHelp";
        this.buttonHelp.UseVisualStyleBackColor = true;
        this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
        this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.buttonCancel, "buttonCancel");
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        resources.ApplyResources(this.buttonOK, "buttonOK");
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.UseVisualStyleBackColor = true;
        this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
        this.imageManager1.SetAPImageList(this.buttonEQ, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonEQ, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonEQ, "buttonEQ");
        this.buttonEQ.Name = "buttonEQ";
        this.buttonEQ.UseVisualStyleBackColor = true;
        this.buttonEQ.Click += new System.EventHandler(this.buttonEQ_Click);
        this.imageManager1.SetAPImageList(this.buttonCrestFactor, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonCrestFactor, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonCrestFactor, "buttonCrestFactor");
        this.buttonCrestFactor.Name = "buttonCrestFactor";
        this.buttonCrestFactor.UseVisualStyleBackColor = true;
        this.buttonCrestFactor.Click += new System.EventHandler(this.buttonCrestFactor_Click);
        this.imageManager1.SetAPImageList(this.buttonCrosstalk, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonCrosstalk, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonCrosstalk, "buttonCrosstalk");
        this.buttonCrosstalk.Name = "buttonCrosstalk";
        this.buttonCrosstalk.UseVisualStyleBackColor = true;
        this.buttonCrosstalk.Click += new System.EventHandler(this.buttonCrosstalk_Click);
        this.imageManager1.SetAPImageList(this.buttonOpen, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonOpen, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonOpen, "buttonOpen");
        this.buttonOpen.Name = "buttonOpen";
        this.buttonOpen.UseVisualStyleBackColor = true;
        this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
        this.imageManager1.SetAPImageList(this.buttonSave, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonSave, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonSave, "buttonSave");
        this.buttonSave.Name = "buttonSave";
        this.buttonSave.UseVisualStyleBackColor = true;
        this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
        this.imageManager1.SetAPImageList(this.labelGeneratorLength, "(none)");
        resources.ApplyResources(this.labelGeneratorLength, "labelGeneratorLength");
        this.helpContextProvider1.SetContextId(this.labelGeneratorLength, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelGeneratorLength.Name = "labelGeneratorLength";
        this.imageManager1.SetAPImageList(this.labelSampleRate, "(none)");
        resources.ApplyResources(this.labelSampleRate, "labelSampleRate");
        this.helpContextProvider1.SetContextId(this.labelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelSampleRate.Name = "labelSampleRate";
        this.imageManager1.SetAPImageList(this.labelName, "(none)");
        resources.ApplyResources(this.labelName, "labelName");
        this.helpContextProvider1.SetContextId(this.labelName, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelName.Name = "labelName";
        this.imageManager1.SetAPImageList(this.labelSweepType, "(none)");
        resources.ApplyResources(this.labelSweepType, "labelSweepType");
        this.helpContextProvider1.SetContextId(this.labelSweepType, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelSweepType.Name = "labelSweepType";
        this.imageManager1.SetAPImageList(this.labelMinFreq, "(none)");
        resources.ApplyResources(this.labelMinFreq, "labelMinFreq");
        this.helpContextProvider1.SetContextId(this.labelMinFreq, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelMinFreq.Name = "labelMinFreq";
        this.imageManager1.SetAPImageList(this.labelStepSize, "(none)");
        resources.ApplyResources(this.labelStepSize, "labelStepSize");
        this.helpContextProvider1.SetContextId(this.labelStepSize, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelStepSize.Name = "labelStepSize";
        this.imageManager1.SetAPImageList(this.labelPoints, "(none)");
        resources.ApplyResources(this.labelPoints, "labelPoints");
        this.helpContextProvider1.SetContextId(this.labelPoints, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelPoints.Name = "labelPoints";
        this.imageManager1.SetAPImageList(this.labelMaxFreq, "(none)");
        resources.ApplyResources(this.labelMaxFreq, "labelMaxFreq");
        this.helpContextProvider1.SetContextId(this.labelMaxFreq, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelMaxFreq.Name = "labelMaxFreq";
        this.imageManager1.SetAPImageList(this.labelCrestFactorA, "(none)");
        resources.ApplyResources(this.labelCrestFactorA, "labelCrestFactorA");
        this.helpContextProvider1.SetContextId(this.labelCrestFactorA, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelCrestFactorA.Name = "labelCrestFactorA";
        this.imageManager1.SetAPImageList(this.labelCrestFactorB, "(none)");
        resources.ApplyResources(this.labelCrestFactorB, "labelCrestFactorB");
        this.helpContextProvider1.SetContextId(this.labelCrestFactorB, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelCrestFactorB.Name = "labelCrestFactorB";
        this.imageManager1.SetAPImageList(this.buttonCreateWav, "(none)");
        this.helpContextProvider1.SetContextId(this.buttonCreateWav, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.buttonCreateWav, "buttonCreateWav");
        this.buttonCreateWav.Name = "buttonCreateWav";
        this.buttonCreateWav.UseVisualStyleBackColor = true;
        this.buttonCreateWav.Click += new System.EventHandler(this.buttonCreateWav_Click);
        this.imageManager1.SetAPImageList(this.labelWaveformSettings, "(none)");
        resources.ApplyResources(this.labelWaveformSettings, "labelWaveformSettings");
        this.apTableLayoutPanel1.SetColumnSpan(this.labelWaveformSettings, 2);
        this.helpContextProvider1.SetContextId(this.labelWaveformSettings, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelWaveformSettings.Name = "labelWaveformSettings";
        this.imageManager1.SetAPImageList(this.labelSignalGeneration, "(none)");
        resources.ApplyResources(this.labelSignalGeneration, "labelSignalGeneration");
        this.apTableLayoutPanel1.SetColumnSpan(this.labelSignalGeneration, 2);
        this.helpContextProvider1.SetContextId(this.labelSignalGeneration, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.labelSignalGeneration.Name = "labelSignalGeneration";
        this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.horizontalDivider1.Label = null;
        resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
        this.horizontalDivider1.Name = "horizontalDivider1";
        this.horizontalDivider1.TabStop = false;
        this.helpContextProvider1.SetContextId(this.settingComboBoxSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingComboBoxSampleRate.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingComboBoxSampleRate, "settingComboBoxSampleRate");
        this.settingComboBoxSampleRate.Name = "settingComboBoxSampleRate";
        this.settingComboBoxSampleRate.Setting = null;
        this.settingComboBoxSampleRate.ShowUpownButtons = false;
        this.helpContextProvider1.SetContextId(this.settingNumericUpDownGeneratorLength, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingNumericUpDownGeneratorLength.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingNumericUpDownGeneratorLength, "settingNumericUpDownGeneratorLength");
        this.settingNumericUpDownGeneratorLength.Maximum = new decimal(new int[] {
        1000000000,
        0,
        0,
        0});
        this.settingNumericUpDownGeneratorLength.Minimum = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.settingNumericUpDownGeneratorLength.Name = "settingNumericUpDownGeneratorLength";
        this.settingNumericUpDownGeneratorLength.Value = new decimal(new int[] {
        2,
        0,
        0,
        0});
        this.helpContextProvider1.SetContextId(this.settingTextBoxName, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingTextBoxName.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingTextBoxName, "settingTextBoxName");
        this.settingTextBoxName.Name = "settingTextBoxName";
        this.settingTextBoxName.Setting = null;
        this.settingTextBoxName.UseDefaultWindowEditingRules = false;
        this.helpContextProvider1.SetContextId(this.comboBoxSweepType, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.comboBoxSweepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxSweepType.FormattingEnabled = true;
        resources.ApplyResources(this.comboBoxSweepType, "comboBoxSweepType");
        this.comboBoxSweepType.Name = "comboBoxSweepType";
        this.comboBoxSweepType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSweepType_SelectedIndexChanged);
        this.helpContextProvider1.SetContextId(this.settingTextBoxStepSize, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingTextBoxStepSize.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingTextBoxStepSize, "settingTextBoxStepSize");
        this.settingTextBoxStepSize.Name = "settingTextBoxStepSize";
        this.settingTextBoxStepSize.Setting = null;
        this.settingTextBoxStepSize.UseDefaultWindowEditingRules = false;
        this.helpContextProvider1.SetContextId(this.settingNumericUpDownPoints, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingNumericUpDownPoints, "settingNumericUpDownPoints");
        this.settingNumericUpDownPoints.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
        this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
        this.helpContextProvider1.SetContextId(this.settingComboBoxMaxFreq, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingComboBoxMaxFreq.FormattingEnabled = true;
        this.settingComboBoxMaxFreq.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingComboBoxMaxFreq, "settingComboBoxMaxFreq");
        this.settingComboBoxMaxFreq.Name = "settingComboBoxMaxFreq";
        this.settingComboBoxMaxFreq.Setting = null;
        this.settingComboBoxMaxFreq.ShowUpownButtons = false;
        this.helpContextProvider1.SetContextId(this.settingComboBoxMinFreq, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.settingComboBoxMinFreq.FormattingEnabled = true;
        this.settingComboBoxMinFreq.HideTextWhenDisabled = false;
        resources.ApplyResources(this.settingComboBoxMinFreq, "settingComboBoxMinFreq");
        this.settingComboBoxMinFreq.Name = "settingComboBoxMinFreq";
        this.settingComboBoxMinFreq.Setting = null;
        this.settingComboBoxMinFreq.ShowUpownButtons = false;
        resources.ApplyResources(this.readingComboBoxCrestFactorA, "readingComboBoxCrestFactorA");
        this.readingComboBoxCrestFactorA.BackColor = System.Drawing.Color.Black;
        this.helpContextProvider1.SetContextId(this.readingComboBoxCrestFactorA, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.readingComboBoxCrestFactorA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.readingComboBoxCrestFactorA.ForeColor = System.Drawing.Color.Lime;
        this.readingComboBoxCrestFactorA.Name = "readingComboBoxCrestFactorA";
        this.readingComboBoxCrestFactorA.SelectedIndexChanged += new System.EventHandler(this.readingComboBoxCrestFactorA_SelectedIndexChanged);
        resources.ApplyResources(this.readingComboBoxCrestFactorB, "readingComboBoxCrestFactorB");
        this.readingComboBoxCrestFactorB.BackColor = System.Drawing.Color.Black;
        this.helpContextProvider1.SetContextId(this.readingComboBoxCrestFactorB, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.readingComboBoxCrestFactorB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.readingComboBoxCrestFactorB.ForeColor = System.Drawing.Color.Lime;
        this.readingComboBoxCrestFactorB.Name = "readingComboBoxCrestFactorB";
        this.readingComboBoxCrestFactorB.SelectedIndexChanged += new System.EventHandler(this.readingComboBoxCrestFactorB_SelectedIndexChanged);
        this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 4);
        this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
        this.horizontalDivider2.Label = null;
        this.horizontalDivider2.Name = "horizontalDivider2";
        this.horizontalDivider2.TabStop = false;
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.tableLayoutPanel1.Controls.Add(this.labelCrestFactorA, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.readingComboBoxCrestFactorA, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.readingComboBoxCrestFactorB, 3, 0);
        this.tableLayoutPanel1.Controls.Add(this.labelCrestFactorB, 2, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
        this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
        this.apTableLayoutPanel1.Controls.Add(this.panelGrid, 2, 1);
        this.apTableLayoutPanel1.Controls.Add(this.panel2, 0, 14);
        this.apTableLayoutPanel1.Controls.Add(this.panelEditButtons, 3, 1);
        this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxStepSize, 1, 11);
        this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 13);
        this.apTableLayoutPanel1.Controls.Add(this.comboBoxSweepType, 1, 9);
        this.apTableLayoutPanel1.Controls.Add(this.labelStepSize, 0, 11);
        this.apTableLayoutPanel1.Controls.Add(this.settingNumericUpDownPoints, 1, 10);
        this.apTableLayoutPanel1.Controls.Add(this.settingNumericUpDownGeneratorLength, 1, 4);
        this.apTableLayoutPanel1.Controls.Add(this.labelGeneratorLength, 0, 4);
        this.apTableLayoutPanel1.Controls.Add(this.labelPoints, 0, 10);
        this.apTableLayoutPanel1.Controls.Add(this.labelSweepType, 0, 9);
        this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxSampleRate, 1, 3);
        this.apTableLayoutPanel1.Controls.Add(this.labelMinFreq, 0, 7);
        this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxMaxFreq, 1, 8);
        this.apTableLayoutPanel1.Controls.Add(this.labelWaveformSettings, 0, 1);
        this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider3, 0, 2);
        this.apTableLayoutPanel1.Controls.Add(this.labelSampleRate, 0, 3);
        this.apTableLayoutPanel1.Controls.Add(this.labelMaxFreq, 0, 8);
        this.apTableLayoutPanel1.Controls.Add(this.labelSignalGeneration, 0, 5);
        this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxMinFreq, 1, 7);
        this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider4, 0, 6);
        this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
        resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
        this.apTableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 4);
        this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.flowLayoutPanel1.Controls.Add(this.labelName);
        this.flowLayoutPanel1.Controls.Add(this.settingTextBoxName);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.helpContextProvider1.SetContextId(this.panelGrid, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.panelGrid.Controls.Add(this.panel1);
        this.panelGrid.Controls.Add(this.tableLayoutPanel1);
        resources.ApplyResources(this.panelGrid, "panelGrid");
        this.panelGrid.Name = "panelGrid";
        this.apTableLayoutPanel1.SetRowSpan(this.panelGrid, 12);
        resources.ApplyResources(this.panel2, "panel2");
        this.apTableLayoutPanel1.SetColumnSpan(this.panel2, 4);
        this.helpContextProvider1.SetContextId(this.panel2, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.panel2.Controls.Add(this.buttonOK);
        this.panel2.Controls.Add(this.buttonCancel);
        this.panel2.Controls.Add(this.buttonHelp);
        this.panel2.Name = "panel2";
        resources.ApplyResources(this.panelEditButtons, "panelEditButtons");
        this.helpContextProvider1.SetContextId(this.panelEditButtons, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        this.panelEditButtons.Controls.Add(this.buttonCrosstalk);
        this.panelEditButtons.Controls.Add(this.buttonEQ);
        this.panelEditButtons.Controls.Add(this.buttonCrestFactor);
        this.panelEditButtons.Controls.Add(this.buttonOpen);
        this.panelEditButtons.Controls.Add(this.buttonSave);
        this.panelEditButtons.Controls.Add(this.buttonCreateWav);
        this.panelEditButtons.Controls.Add(this.horizontalDivider1);
        this.panelEditButtons.Name = "panelEditButtons";
        this.apTableLayoutPanel1.SetRowSpan(this.panelEditButtons, 11);
        this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider3, 2);
        this.helpContextProvider1.SetContextId(this.horizontalDivider3, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.horizontalDivider3, "horizontalDivider3");
        this.horizontalDivider3.Label = null;
        this.horizontalDivider3.Name = "horizontalDivider3";
        this.horizontalDivider3.TabStop = false;
        this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider4, 2);
        this.helpContextProvider1.SetContextId(this.horizontalDivider4, DalleVex.FenmeVio.UserModel.HelpContextId.About);
        resources.ApplyResources(this.horizontalDivider4, "horizontalDivider4");
        this.horizontalDivider4.Label = null;
        this.horizontalDivider4.Name = "horizontalDivider4";
        this.horizontalDivider4.TabStop = false;
        this.openFileDialog1.ShowReadOnly = true;
        this.openFileDialog1.SupportMultiDottedExtensions = true;
        resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
        resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
        this.errorProvider1.ContainerControl = this;
        this.openFileDialogEQ.DefaultExt = "csv";
        resources.ApplyResources(this.openFileDialogEQ, "openFileDialogEQ");
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.MeasurementSettingsEditMultitoneDialog);
        this.Controls.Add(this.apTableLayoutPanel1);
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EditMultitoneFrequenciesDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet2)).EndInit();
        this.apToolStrip1.ResumeLayout(false);
        this.apToolStrip1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownGeneratorLength)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.apTableLayoutPanel1.ResumeLayout(false);
        this.apTableLayoutPanel1.PerformLayout();
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.panelGrid.ResumeLayout(false);
        this.panelGrid.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panelEditButtons.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Container for the designer components. Dispose disposes it first.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DalleVex.Components.ImageManager imageManager1;
    private System.Windows.Forms.Panel panel1;
    /// <summary>
    /// Grid holding sheets A and B. LoadGrid fills it and ValidateEditValue reads edits back from
    /// it.
    /// </summary>
    private DalleVex.Common.Controls.APSpread fpSpread1;
    /// <summary>
    /// Sheet A, holding channel 0's tones. It is always in the sheet collection.
    /// </summary>
    private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.Button buttonCancel;
    /// <summary>
    /// Its DialogResult.OK closes the dialog unless buttonOK_Click resets it. LoadGrid disables it
    /// while tone data is invalid.
    /// </summary>
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonEQ;
    private System.Windows.Forms.Button buttonCrestFactor;
    private System.Windows.Forms.Button buttonCrosstalk;
    private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
    private System.Windows.Forms.Button buttonOpen;
    private System.Windows.Forms.Button buttonSave;
    /// <summary>
    /// Sheet B, holding channel 1's tones. UpdateChannels adds it to or removes it from the
    /// collection, so the object lives on while hidden.
    /// </summary>
    private FarPoint.Win.Spread.SheetView fpSpread1_Sheet2;
    private DalleVex.Components.HelpContextProvider helpContextProvider1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Label labelGeneratorLength;
    private System.Windows.Forms.Label labelSampleRate;
    private DalleVex.Components.SettingComboBox settingComboBoxSampleRate;
    private DalleVex.Components.SettingNumericUpDown settingNumericUpDownGeneratorLength;
    private System.Windows.Forms.Label labelName;
    private DalleVex.Components.SettingTextBox settingTextBoxName;
    /// <summary>
    /// Sweep-type list with indices mapped to SweepStepType values. It is filled by
    /// LoadStepTypeCombo, not bound to a setting.
    /// </summary>
    protected System.Windows.Forms.ComboBox comboBoxSweepType;
    protected DalleVex.Components.SettingTextBox settingTextBoxStepSize;
    protected System.Windows.Forms.Label labelSweepType;
    protected System.Windows.Forms.Label labelMinFreq;
    protected DalleVex.Components.SettingNumericUpDown settingNumericUpDownPoints;
    protected DalleVex.Components.SettingComboBox settingComboBoxMaxFreq;
    protected System.Windows.Forms.Label labelStepSize;
    protected System.Windows.Forms.Label labelPoints;
    protected System.Windows.Forms.Label labelMaxFreq;
    protected DalleVex.Components.SettingComboBox settingComboBoxMinFreq;
    /// <summary>
    /// Shows model warnings beside the sample rate, generator length and points controls, and data
    /// errors beside OK.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.Label labelCrestFactorA;
    /// <summary>
    /// Crest factor of channel 0. Its unit index is mirrored with the B reading.
    /// </summary>
    private DalleVex.FenmeVio.Controls.ReadingComboBox readingComboBoxCrestFactorA;
    private System.Windows.Forms.Label labelCrestFactorB;
    private DalleVex.FenmeVio.Controls.ReadingComboBox readingComboBoxCrestFactorB;
    private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
    private System.Windows.Forms.Button buttonCreateWav;
    /// <summary>
    /// File picker for EQ tables. Its CSV filter is set in the constructor.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialogEQ;
    private DalleVex.Components.APToolStrip apToolStrip1;
    /// <summary>
    /// Adds one tone. UpdateEditButtons disables it at 128 tones.
    /// </summary>
    private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
    /// <summary>
    /// Deletes the selected tones. UpdateEditButtons disables it at 2 tones.
    /// </summary>
    private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
    private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
    private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Panel panelGrid;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panelEditButtons;
    private System.Windows.Forms.Label labelWaveformSettings;
    private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider3;
    private System.Windows.Forms.Label labelSignalGeneration;
    private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider4;
}
