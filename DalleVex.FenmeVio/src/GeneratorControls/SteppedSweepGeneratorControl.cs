/*
 * Builds the settings rows for a stepped sweep generator in a table. The start, stop and
 * fixed-value boxes are created once in the constructor and reused by every Connect; the other
 * rows go through the base helpers. Connect binds the boxes, adds the rows and subscribes to the
 * level-control flag, the warning texts and the clipped flag. Those subscriptions keep the
 * fixed-value box's active state and the error icons current. Disconnect removes each
 * subscription, unbinds the three boxes and takes them out of the table before the base
 * disconnects. Dispose frees the boxes after the base has disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    /// <summary>
    /// Settings of a stepped sweep generator: the start and stop of the swept value with the step
    /// type, spacing, number of points and step size, the fixed value beside the sweep (the level
    /// of a frequency sweep, the frequency of a level sweep), an optional end value, the offset,
    /// the analog sine options and the extra rows a generator adds. A table step type opens the
    /// sweep table editor on the sweep points.
    /// </summary>
    internal class SteppedSweepGeneratorControl : SettingRowsGeneratorControl
    {
        /// <summary>What the fixed value beside the sweep is.</summary>
        public enum LevelControlType
        {
            /// <summary>The fixed value is the level, bound while the level control is active; the sweep runs over frequency.</summary>
            FixedVar,
            /// <summary>The level is swept from start to stop; the fixed value is the frequency.</summary>
            StartStop
        }

        /// <summary>
        /// Readonly and reused across connections; Disconnect only unbinds them and removes them
        /// from the table, and Dispose frees them.
        /// </summary>
        protected readonly SettingComboBox settingComboBoxStart;
        protected readonly SettingComboBox settingComboBoxStop;
        protected readonly SettingComboBox settingComboBoxFixedValue;
        private Label _fixedValueLabel;
        private LevelControlType _levelControlType;
        private IDoubleSetting _fixedValue;
        private IBoolKind_ReadOnly _levelControlActive;
        private IBoolKind_ReadOnly _amplClipped;
        private SweepTypeComboWrapper _sweepTypeComboWrapper;
        /// <summary>
        /// Each pair is a warning setting and the box it marks. Any warning's TextChanged redraws
        /// every error icon, not just its own.
        /// </summary>
        private readonly List<Tuple<IReadOnlySetting, Control>> _warnings = new List<Tuple<IReadOnlySetting, Control>>();

        public SteppedSweepGeneratorControl()
        {
            // All three boxes share one size, so the fixed, start and stop rows line up.
            settingComboBoxStart = new SettingComboBox { Name = "settingComboBoxStart", Size = new Size(140, 23) };
            settingComboBoxStop = new SettingComboBox { Name = "settingComboBoxStop", Size = new Size(140, 23) };
            settingComboBoxFixedValue = new SettingComboBox { Name = "settingComboBoxFixedValue", Size = new Size(140, 23) };
        }

        /// <summary>
        /// Connects a sweep whose start, stop, step type, spacing, points and step size are those of
        /// the generator's own sweep parameters.
        /// </summary>
        public void Connect(IInternalSweepGenerator sweepGenerator, IScalarKind amplClipped, string fixedValueLabel, IDoubleSetting fixedValue,
            IBoolKind_ReadOnly levelControlActive, IBoolKind_ReadOnly offsetControlActive, LevelControlType levelControlType,
            ISetting analogSineMode, ISetting precisionTune, ISetting analogAutoRange, string sourceName,
            GeneratorChannelCollection outputAmplitude, ISetting endValue, string endValueLabel, IDoubleSetting offset,
            ISetting noiseShape = null, BaseSineGenerator batchGenerator = null, params ExtraSweepParam[] extraParams)
        {
            // Forwards the generator's own sweep settings to the full overload, which does all the
            // work.
            BasicSweepParameters sweep = sweepGenerator.InternalSweepParams;
            Connect(sweepGenerator, amplClipped, fixedValueLabel, fixedValue, levelControlActive, offsetControlActive,
                sweep.StartSetting, sweep.StopSetting, sweep.SweepStepTypeSetting, sweep.IsoSpacingSetting, sweep.NumberOfPointsSetting,
                sweep.StepSizeSetting, levelControlType, analogSineMode, precisionTune, analogAutoRange, sourceName, outputAmplitude,
                endValue, endValueLabel, offset, noiseShape, batchGenerator, extraParams);
        }

        /// <summary>
        /// Connects the sweep. A null setting leaves its row out; sweepPoints (when given) is what
        /// the sweep table editor edits once the step type is set to a table.
        /// </summary>
        public void Connect(ISweepPoints sweepPoints, IScalarKind amplClipped, string fixedValueLabel, IDoubleSetting fixedValue,
            IBoolKind_ReadOnly levelControlActive, IBoolKind_ReadOnly offsetControlActive, IDoubleSetting start, IDoubleSetting stop,
            EnumSetting<SweepStepType> stepType, ISetting isoSpacing, IIntSetting numberOfPoints, IDoubleSetting stepSize,
            LevelControlType levelControlType, ISetting analogSineMode, ISetting precisionTune, ISetting analogAutoRange,
            string sourceName, GeneratorChannelCollection outputAmplitude, ISetting endValue, string endValueLabel, IDoubleSetting offset,
            ISetting noiseShape, BaseSineGenerator batchGenerator, params ExtraSweepParam[] extraParams)
        {
            _levelControlType = levelControlType;
            // The source name is appended after a space, so an empty or null name leaves the Start
            // and Stop labels unchanged.
            string swept = string.IsNullOrEmpty(sourceName) ? string.Empty : " " + sourceName;
            if (start != null)
            {
                settingComboBoxStart.Setting = start;
                AddRow(LabelText(ReportLabel.Start) + swept, settingComboBoxStart);
            }
            if (stop != null)
            {
                settingComboBoxStop.Setting = stop;
                AddRow(LabelText(ReportLabel.Stop) + swept, settingComboBoxStop);
            }
            if (stepType != null)
            {
                var stepTypeBox = new SettingComboBox { Size = new Size(140, 23) };
                AddRow(LabelText(ReportLabel.StepType), stepTypeBox);
                // The wrapper binds the box itself and is used only when both the sweep points and
                // the point count exist. Otherwise the box is bound straight to the step type, and
                // nothing here links it to the sweep points.
                if (sweepPoints != null && numberOfPoints != null)
                    _sweepTypeComboWrapper = new SweepTypeComboWrapper(stepTypeBox, stepType, numberOfPoints, sweepPoints);
                else
                    stepTypeBox.Setting = stepType;
            }
            AddSetting(LabelText(ReportLabel.IsoRSpacing), isoSpacing);
            AddSetting(LabelText(ReportLabel.NumberOfPoints), numberOfPoints);
            AddSetting(LabelText(ReportLabel.StepSize), stepSize);

            // The names, the current waveform and the setter are passed as delegates over the
            // generator rather than as fixed values.
            if (batchGenerator != null)
                AddChoice(LabelText(ReportLabel.Waveform), () => batchGenerator.WaveformNames, () => batchGenerator.Waveform, name => batchGenerator.Waveform = name);
            if (fixedValue != null)
            {
                _fixedValue = fixedValue;
                _fixedValueLabel = AddRow(fixedValueLabel, settingComboBoxFixedValue);
                // In StartStop the fixed value is the frequency, so this box becomes the base
                // class's frequencyBox.
                if (levelControlType == LevelControlType.StartStop)
                    frequencyBox = settingComboBoxFixedValue;
                // The level-control flag is kept only for FixedVar. In StartStop it stays null, so
                // no handler is added and ApplyActive receives null.
                _levelControlActive = levelControlType == LevelControlType.FixedVar ? levelControlActive : null;
                if (_levelControlActive != null)
                    _levelControlActive.ValueChanged += FixedValueActiveChanged;
                // Sets the initial enabled state now; later changes arrive through
                // FixedValueActiveChanged.
                ApplyLevelControlActive();
            }
            AddSetting(endValueLabel, endValue);
            AddLevelAndOffset(null, null, null, offset, offsetControlActive);
            AddSetting(LabelText(ReportLabel.AnalogOutSineMode), analogSineMode);
            AddCheck(LabelText(ReportLabel.AnalogOutPrecisionTune), precisionTune);
            AddCheck(LabelText(ReportLabel.AnalogOutputRange), analogAutoRange);
            AddSetting(LabelText(ReportLabel.NoiseShape), noiseShape);
            if (outputAmplitude != null)
                AddCheck(Resources.TrackFirstChannel, outputAmplitude.TrackFirstSetting);

            // A caller can pass null explicitly for the params array, so an empty array stands in
            // to keep the loop valid.
            foreach (ExtraSweepParam extra in extraParams ?? new ExtraSweepParam[0])
            {
                // HideInactive is checked only at connect time; a row skipped here is not added
                // later if its setting becomes active.
                if (extra?.Setting == null || (extra.HideInactive && !extra.Setting.Active))
                    continue;
                Control box = AddSetting(extra.Label, extra.Setting);
                if (extra.Warning != null)
                {
                    // Warnings are tracked only for rows that were actually added, so every
                    // tracked warning has a box.
                    _warnings.Add(Tuple.Create(extra.Warning, box));
                    extra.Warning.TextChanged += WarningTextChanged;
                }
            }

            // The clipped flag is used only if the scalar is also a read-only bool; otherwise no
            // clipped warning is shown. It shares the warning handler because both feed
            // ShowWarnings.
            _amplClipped = amplClipped as IBoolKind_ReadOnly;
            if (_amplClipped != null)
                _amplClipped.ValueChanged += WarningTextChanged;
            // Shows any warning already present at connect time, before any change event fires.
            ShowWarnings();
        }

        private void FixedValueActiveChanged(object sender, EventArgs e)
        {
            ApplyLevelControlActive();
        }

        protected override void ApplyLevelControlActive()
        {
            // The base state is applied first. A null label means no fixed-value row is connected,
            // either because none was given or after Disconnect.
            base.ApplyLevelControlActive();
            if (_fixedValueLabel != null)
                ApplyActive(_levelControlActive, settingComboBoxFixedValue, _fixedValueLabel, _fixedValue);
        }

        private void WarningTextChanged(object sender, EventArgs e)
        {
            ShowWarnings();
        }

        /// <summary>The warnings of the extra rows beside their boxes, and a clipped level beside the levels.</summary>
        private void ShowWarnings()
        {
            foreach (var warning in _warnings)
                errorProvider1.SetError(warning.Item2, warning.Item1.Text ?? string.Empty);
            if (_amplClipped != null)
            {
                // The clipped warning marks the Stop box when the level is swept and the
                // fixed-value box when the level is fixed.
                Control levelBox = _levelControlType == LevelControlType.StartStop ? settingComboBoxStop : settingComboBoxFixedValue;
                errorProvider1.SetError(levelBox, _amplClipped.Value ? Resources.LevelClippedWarning : string.Empty);
            }
        }

        public override Control GetControl(RegulationSource source)
        {
            switch (source)
            {
                case RegulationSource.GeneratorLevel:
                case RegulationSource.Level:
                    // Level regulation points at whichever box holds a level: the fixed value in
                    // FixedVar, or the sweep start in StartStop.
                    return _levelControlType == LevelControlType.FixedVar ? settingComboBoxFixedValue : settingComboBoxStart;
                default:
                    return base.GetControl(source);
            }
        }

        /// <summary>Unbinds the sweep boxes and takes them out of the table, so they outlive the rows.</summary>
        public override void Disconnect()
        {
            // Subscriptions are removed before the fields are nulled, because the handlers can
            // only be detached while the references are still held.
            _sweepTypeComboWrapper?.Dispose();
            _sweepTypeComboWrapper = null;
            if (_levelControlActive != null)
                _levelControlActive.ValueChanged -= FixedValueActiveChanged;
            _levelControlActive = null;
            if (_amplClipped != null)
                _amplClipped.ValueChanged -= WarningTextChanged;
            _amplClipped = null;
            foreach (var warning in _warnings)
                warning.Item1.TextChanged -= WarningTextChanged;
            _warnings.Clear();
            _fixedValue = null;
            _fixedValueLabel = null;
            // Enabled is reset because ApplyLevelControlActive may have disabled the fixed-value
            // box, and a later Connect reuses the same box.
            foreach (SettingComboBox box in new[] { settingComboBoxStart, settingComboBoxStop, settingComboBoxFixedValue })
            {
                box.Setting = null;
                box.Enabled = true;
                tableLayoutPanel1.Controls.Remove(box);
            }
            base.Disconnect();
        }

        protected override void Dispose(bool disposing)
        {
            // The three constructor-created boxes are freed after the base disposal, only on the
            // disposing path.
            base.Dispose(disposing);
            if (disposing)
            {
                settingComboBoxStart.Dispose();
                settingComboBoxStop.Dispose();
                settingComboBoxFixedValue.Dispose();
            }
        }
    }
}
