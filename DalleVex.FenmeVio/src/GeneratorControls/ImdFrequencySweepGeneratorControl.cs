/*
 * Binds a Windows Forms panel of setting controls to an ImdGenericFrequencySweepGenerator model
 * and keeps the panel in step with it. Connect assigns each model setting to its control, hides
 * the rows whose optional settings are null and subscribes to change events. Those events call
 * UpdateControls, which shows or hides the ratio row and relabels the second-frequency row, and
 * ApplyLevelControlActive, which enables or disables the level and offset rows. Disconnect removes
 * the same subscriptions, detaches every control and clears the event bindings, so Connect and
 * Disconnect must be called as a pair. The IColumnControl members read and set the column widths
 * of the table layout.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Om.Common;
using Utility = DalleVex.Common.Controls.Utility;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal partial class ImdFrequencySweepGeneratorControl : BaseGeneratorControl, IColumnControl
    {
        /// <summary>
        /// Null before Connect and after Disconnect. UpdateControls and ShowEditPointsDialog
        /// dereference it, so the event handlers only work while the control is connected.
        /// </summary>
        private ImdGenericFrequencySweepGenerator _model;
        private BasicSweepParameters _sweepParams;

        /// <summary>
        /// Builds the child controls only. No setting is bound until Connect runs.
        /// </summary>
        public ImdFrequencySweepGeneratorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads LevelControlActive, OffsetControlActive, AmplCh1, OffsetCh1 and SweepParams
        /// without a null check. Only SweepTypeSetting, ImdType, StartFreq2, Freq2Setting and
        /// IsoSpacingSetting may be null, and a null one hides its row.
        /// </summary>
        public void Connect(ImdGenericFrequencySweepGenerator model)
        {
            _model = model;
            if (_model.ImdType != null)
            {
                _model.ImdType.ValueChanged += imdTypeSetting_ValueChanged;
            }

            // Kept in a field so that Disconnect can unsubscribe from the same
            // SweepStepTypeSetting instance.
            _sweepParams = model.SweepParams;

            if (model.SweepTypeSetting != null)
            {
                settingComboBoxSweepFreq.Setting = model.SweepTypeSetting;
                model.SweepTypeSetting.ValueChanged += SweptFreqSettingValueChanged;
            }
            else
            {
                labelSweepFreq.Visible = false;
                settingComboBoxSweepFreq.Visible = false;
            }

            labelStartFreq.Text = _model.StartFreq1Label;
            settingComboBoxStartFreq.Setting = _model.StartFreq1;
            labelStopFreq.Text = _model.StopFreq1Label;
            settingComboBoxStopFreq.Setting = _model.StopFreq1;

            if (_model.StartFreq2 != null)
            {
                labelStartFreq2.Text = _model.StartFreq2Label;
                // Only StartFreq2 is tested, so StopFreq2 is bound or hidden together with it.
                readingTextBoxStartFreq2.Setting = _model.StartFreq2;
                labelStopFreq2.Text = _model.StopFreq2Label;
                readingTextBoxStopFreq2.Setting = _model.StopFreq2;
            }
            else
            {
                labelStartFreq2.Visible = false;
                readingTextBoxStartFreq2.Visible = false;
                labelStopFreq2.Visible = false;
                readingTextBoxStopFreq2.Visible = false;
            }

            // Both flags share one handler because ApplyLevelControlActive re-evaluates the level
            // and offset rows as a pair.
            _model.LevelControlActive.ValueChanged += AmplOrOffsetActiveChanged;
            _model.OffsetControlActive.ValueChanged += AmplOrOffsetActiveChanged;

            settingComboBoxLevel.Setting = _model.AmplCh1;
            settingNumericUpDownPoints.Setting = _sweepParams.NumberOfPointsSetting;
            settingTextBoxStepSize.Setting = _sweepParams.StepSize;
            settingCheckBoxSplit.Setting = model.SplitSetting;
            settingComboBoxOffset.Setting = _model.OffsetCh1;

            var freq2Setting = _model.Freq2Setting;

            if (freq2Setting != null)
            {
                settingComboBoxFreq2.Setting = freq2Setting;
            }
            else
            {
                labelFreq2.Visible = false;
                settingComboBoxFreq2.Visible = false;
            }

            // The before-change handler can cancel a step-type change, and the after-change
            // handler opens the points editor. Both are attached before the combo box is bound.
            _sweepParams.SweepStepTypeSetting.ValueChanged += SweepStepTypeSettingOnValueChanged;
            _sweepParams.SweepStepTypeSetting.BeforeValueChanged += SweepStepTypeSettingOnBeforeValueChanged;
            settingComboBoxSweepType.Setting = _sweepParams.SweepStepTypeSetting;

            // Presence is tested on the model's setting, but row visibility then tracks the sweep
            // parameters' IsoSpacingSetting through EventBindings. Disconnect clears these
            // bindings.
            if (model.IsoSpacingSetting != null)
            {
                settingComboBoxIsoSpacing.Setting = model.IsoSpacingSetting;
                EventBindings.Set(labelIsoSpacing, _sweepParams.IsoSpacingSetting, EventBindings.Type.Visible);
                EventBindings.Set(settingComboBoxIsoSpacing, _sweepParams.IsoSpacingSetting, EventBindings.Type.Visible);
            }
            else
            {
                labelIsoSpacing.Visible = false;
                settingComboBoxIsoSpacing.Visible = false;
            }

            // The points label only changes its enabled state. The step-size label and box appear
            // and disappear with the StepSize setting.
            EventBindings.Set(labelPoints, _sweepParams.NumberOfPointsSetting, EventBindings.Type.Enabled);
            EventBindings.Set(labelStepSize, _sweepParams.StepSize, EventBindings.Type.Visible);
            EventBindings.Set(settingTextBoxStepSize, _sweepParams.StepSize, EventBindings.Type.Visible);

            // The change handlers fire only on later changes, so this call sets the initial ratio
            // row, split position and Freq2 label. ApplyLevelControlActive then sets the initial
            // enabled state.
            UpdateControls();

            ApplyLevelControlActive();
        }

        private void AmplOrOffsetActiveChanged(object sender, EventArgs e)
        {
            ApplyLevelControlActive();
        }

        /// <summary>
        /// The base class is applied first, then the level/offset pair, so this override's result
        /// is the one left in effect for those two rows.
        /// </summary>
        protected override void ApplyLevelControlActive()
        {
            base.ApplyLevelControlActive();

            ApplyLevelAndOffsetActive(
                _model.LevelControlActive, settingComboBoxLevel, labelLevel, _model.AmplCh1,
                _model.OffsetControlActive, settingComboBoxOffset, labelOffset, _model.OffsetCh1);
        }

        private void SweptFreqSettingValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Each block is guarded, so a call without a prior Connect, or a second call, skips the
        /// unsubscriptions but still detaches the controls and clears the bindings.
        /// </summary>
        public override void Disconnect()
        {
            if (_model != null)
            {
                _model.LevelControlActive.ValueChanged -= AmplOrOffsetActiveChanged;
                _model.OffsetControlActive.ValueChanged -= AmplOrOffsetActiveChanged;

                if (_model.ImdType != null)
                {
                    _model.ImdType.ValueChanged -= imdTypeSetting_ValueChanged;
                }

                if (_model.SweepTypeSetting != null)
                {
                    _model.SweepTypeSetting.ValueChanged -= SweptFreqSettingValueChanged;
                }

                _model = null;
            }

            if (_sweepParams != null)
            {
                _sweepParams.SweepStepTypeSetting.ValueChanged -= SweepStepTypeSettingOnValueChanged;
                _sweepParams.SweepStepTypeSetting.BeforeValueChanged -= SweepStepTypeSettingOnBeforeValueChanged;
                _sweepParams = null;
            }

            settingComboBoxSweepFreq.Setting = null;
            settingComboBoxStartFreq.Setting = null;
            settingComboBoxStopFreq.Setting = null;
            readingTextBoxStopFreq2.Setting = null;
            readingTextBoxStartFreq2.Setting = null;
            settingComboBoxLevel.Setting = null;
            settingComboBoxFreq2.Setting = null;
            settingNumericUpDownPoints.Setting = null;
            settingTextBoxStepSize.Setting = null;
            // The ratio combo box is bound only inside UpdateControls, not in Connect, yet it is
            // detached here like the rest.
            settingComboBoxAmplitudeRatio.Setting = null;
            settingCheckBoxSplit.Setting = null;
            settingComboBoxOffset.Setting = null;
            settingComboBoxIsoSpacing.Setting = null;

            EventBindings.Clear(labelPoints);
            EventBindings.Clear(labelStepSize);
            EventBindings.Clear(settingTextBoxStepSize);
            EventBindings.Clear(labelIsoSpacing);
            EventBindings.Clear(settingComboBoxIsoSpacing);

            base.Disconnect();
        }

        private void imdTypeSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// With the ratio shown, the check box sits 6 px right of the ratio box and is centred on
        /// it, then moved 1 px down. For example, Top 0, box height 21 and check box height 17 give
        /// 0 + 10 - 8 + 1 = 3, using integer division. With the ratio hidden, the check box takes
        /// the ratio box's position.
        /// </summary>
        private void SetSplitCheckBoxPosition(bool ratioVisible)
        {
            if (ratioVisible)
            {
                settingCheckBoxSplit.Left = settingComboBoxAmplitudeRatio.Right + 6;
                settingCheckBoxSplit.Top = settingComboBoxAmplitudeRatio.Top +
                                           settingComboBoxAmplitudeRatio.Height / 2 - settingCheckBoxSplit.Height / 2 +
                                           1;
            }
            else
            {
                settingCheckBoxSplit.Left = settingComboBoxAmplitudeRatio.Left;
                settingCheckBoxSplit.Top = settingComboBoxAmplitudeRatio.Top;
            }
        }

        /// <summary>
        /// The ratio row is shown only for CcifModDist and DfdDist. CcifDiff and Mod2 hide it, any
        /// other IMDType value throws, and a null ImdType leaves it hidden.
        /// </summary>
        private void UpdateControls()
        {
            bool ratioVisible = false;

            if (_model.ImdType != null)
            {
                switch (_model.ImdType.Value)
                {
                    case IMDType.CcifDiff:
                    case IMDType.Mod2:
                        {
                            break;
                        }

                    case IMDType.CcifModDist:
                    case IMDType.DfdDist:
                        {
                            ratioVisible = true;
                            break;
                        }

                    default:
                        {
                            throw new ArgumentOutOfRangeException();
                        }
                }
            }

            labelRatio.Visible = ratioVisible;
            settingComboBoxAmplitudeRatio.Visible = ratioVisible;

            SetSplitCheckBoxPosition(ratioVisible);

            // Both settings are rebound on every call, so a model that returns different objects
            // after a type change is reflected here. Freq2 is assigned even when Connect hid its
            // row.
            settingComboBoxFreq2.Setting = _model.Freq2Setting;
            settingComboBoxAmplitudeRatio.Setting = _model.RatioSetting;

            if (_model.SweepTypeSetting != null)
            {
                // Index 1 is passed to GetFrequencyLabel when the sweep type is SweepStart2, and
                // index 0 otherwise.
                labelFreq2.SetControlLabel(
                    _model.GetFrequencyLabel(_model.SweepTypeSetting.Value ==
                                             ImdFrequencySweepType.SweepStart2
                        ? 1
                        : 0));
            }
        }

        /// <summary>
        /// Maps regulation sources to the control that edits them. All seven Freq2/K2 sources go to
        /// the Freq2 box, and unmatched sources fall through to the base class.
        /// </summary>
        public override Control GetControl(RegulationSource source)
        {
            switch (source)
            {
                case RegulationSource.ImdSetF21Hz:
                case RegulationSource.ImdSetF21kHz:
                case RegulationSource.ImdSetF21rHz:
                case RegulationSource.ImdSetF22Hz:
                case RegulationSource.ImdSetF22kHz:
                case RegulationSource.ImdSetF22rHz:
                case RegulationSource.ImdSetK2:
                    {
                        return settingComboBoxFreq2;
                    }
                case RegulationSource.ImdSetAmplCh1:
                    {
                        return settingComboBoxLevel;
                    }
                case RegulationSource.ImdSetOffsetCh1:
                    {
                        return settingComboBoxOffset;
                    }
                default:
                    {
                        return base.GetControl(source);
                    }
            }
        }

        /// <summary>
        /// Fires after the step type has changed. When the new type is UserTable and InvokeServices
        /// is not already invoking, the editor is queued through BeginInvoke rather than opened
        /// inside the event.
        /// </summary>
        private void SweepStepTypeSettingOnValueChanged(object sender, EventArgs e)
        {
            if (_sweepParams.StepType == SweepStepType.UserTable && !InvokeServices.IsInvoking)
            {
                InvokeServices.BeginInvoke(ShowEditPointsDialog);
            }
        }

        /// <summary>
        /// Runs while the previous step type is still in effect. If that type is UserTable and the
        /// points setting is above 0, the user is asked to confirm. Any answer other than Yes sets
        /// Cancel and keeps the current type.
        /// </summary>
        private void SweepStepTypeSettingOnBeforeValueChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_sweepParams.StepType == SweepStepType.UserTable &&
                settingNumericUpDownPoints.Setting.Value > 0)
            {
                if (MessageBox.Show(this, Properties.Resources.ReplaceSweepPoints,
                        Properties.Resources.WarningTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }

        private void buttonEditPoints_Click(object sender, EventArgs e)
        {
            ShowEditPointsDialog();
        }

        /// <summary>
        /// The modal dialog is owned by this control and disposed by the using block. It receives
        /// the model's SweepParams, which is the same object held in _sweepParams while connected.
        /// </summary>
        private void ShowEditPointsDialog()
        {
            using (var editSweepTableDialog = new EditSweepTableDialog(_model.SweepParams, true))
            {
                editSweepTableDialog.ShowDialog(this);
            }
        }

        #region Implementation of IColumnControl

        public int ColumnCount
        {
            get
            {
                return tableLayoutPanel1.ColumnCount;
            }
        }

        /// <summary>
        /// Returns -1 for any index at or beyond ColumnCount. With two columns, col 2 gives -1,
        /// while col 1 returns the laid-out width from GetColumnWidths.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
            {
                return -1;
            }

            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Switches the column style to Absolute so that the width is a fixed pixel value rather
        /// than auto or percent. Indices at or beyond ColumnCount are ignored.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                {
                    tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                    tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
                }
            }
        }
        #endregion
    }
}
