/*
 * Builds the settings panel model for a result. A factory picks a result-specific subclass by the
 * result's runtime type. AddControls then walks the result's report parameters, adds one control
 * per shown setting to a ResultControlList, and adds a trailing select-data button when the result
 * has data properties. Subclasses steer this through the virtual hooks for control type, labels
 * and active state, or add buttons around the base call. Static helpers choose display controls
 * for results, draw thumbnails with lazily created shared controls, and build the
 * delete-confirmation text.
 */
using System;
using System.Drawing;
using System.Reactive.Disposables;
using System.Text;
using System.Windows.Forms;
using FenmeVio.UiModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Graphs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UiModel
{
    internal class ResultControlsUiModel : IDisposable
    {
        public ResultBase Result { get; }
        public ResultControlList ControlList { get; }
        /// <summary>
        /// Shared display controls used only for thumbnail drawing; GetTempDisplayControl creates
        /// each on first need and keeps it for every later draw.
        /// </summary>
        private static GraphControl _tmpGraphControl;
        private static CompareBitstreamControl _tmpCompareBitsControl;
        private static ThieleSmallDisplay _tmpThieleSmallControl;

        #region Construction
        public static ResultControlsUiModel CreateModel(ResultBase result)
        {
            // AddControls runs here, after construction has finished, so subclass overrides run on
            // a fully built object.
            var model = CreateModelPrivate(result);
            model.AddControls();
            return model;
        }

        private static ResultControlsUiModel CreateModelPrivate(ResultBase result)
        {
            // Cases are tried top to bottom, so a result matching more than one type gets the
            // first listed model; any unlisted type gets the generic base model.
            switch (result)
            {
                case BitsResult r:
                    return new BitsResultUiModel(r);
                case CustomXYResult r:
                    return new CustomXyResultUiModel(r);
                case CustomMeterResult r:
                    return new CustomMeterResultUiModel(r);
                case FftMonitorResult r:
                    return new FftMonitorResultUiModel(r);
                case TimeDomainGatedLinearResult r:
                    return new TimeDomainGatedLinearResultUiModel(r);
                case HarmonicLevelRatioResult r:
                    return new HarmonicLevelRatioResultUiModel(r);
                case MetadataResult r:
                    return new MetadataResultUiModel(r);
                case PesqAcquiredWaveformResult r:
                    return new PesqAcquiredWaveformResultUiModel(r);
                case PolqaAcquiredWaveformResult r:
                    return new PolqaAcquiredWaveformResultUiModel(r);
                case ScopeMonitorResult r:
                    return new ScopeMonitorResultUiModel(r);
                case AnsiS322FitLimitsToDataXyResult r:
                    return new AnsiS322FitLimitsToDataXyResultControlsUiModel(r);
                default:
                    return new ResultControlsUiModel(result);
            }
        }

        protected ResultControlsUiModel(ResultBase result)
        {
            Result = result;
            ControlList = new ResultControlList(Result);
        }
        #endregion

        #region Control Creation
        protected virtual ResultControlType GetControlType(ISetting setting)
        {
            // Pattern order matters: a setting that implements several interfaces takes the first
            // matching case, so one that is both a double and an int setting becomes a ComboBox.
            switch (setting)
            {
                case IDoubleSetting _:
                case IStringSetting _:
                case IEnumSetting _:
                    return ResultControlType.ComboBox;
                case IIntSetting intSetting:
                    // FieldType picks the channel combos. For example, an int setting with
                    // FieldType "InputChannel" becomes InputChannelCombo, while any other field
                    // type gets a NumericUpDown.
                    switch (intSetting.FieldType)
                    {
                        case "InputChannel":
                            return ResultControlType.InputChannelCombo;
                        case "OutputChannel":
                            return ResultControlType.OutputChannelCombo;
                        default:
                            return ResultControlType.NumericUpDown;
                    }
                case IBoolSetting _:
                    return ResultControlType.CheckBox;
                case BoolArraySetting _:
                    return ResultControlType.BoolArrayChooser;
                // Unknown setting kinds fall back to a ComboBox.
                default:
                    return ResultControlType.ComboBox;
            }
        }

        /// <summary>
        /// Read only for radio groups, where false suppresses the group's own label.
        /// </summary>
        protected virtual bool AddLabelForSetting(ISetting setting)
        {
            return true;
        }

        /// <summary>
        /// Returns no active state by default. The value is passed only to numeric up-down
        /// controls, and overrides can supply one.
        /// </summary>
        protected virtual IScalarKind GetActiveVarForSetting(ISetting setting)
        {
            return null;
        }
        #endregion

        public virtual void AddControls()
        {
            var parameters = Result.ReportParameters;
            foreach (var parameter in parameters.Keys)
            {
                // Parameters for which ShowParameterOnUi is false get no control.
                if (!parameters.ShowParameterOnUi(parameter))
                    continue;
                var setting = parameters[parameter];
                var labelText = parameters.GetLabel(parameter);
                ResultControlType controlType;
                // This parameter is forced to a radio group before GetControlType is consulted, so
                // no override can change its control type.
                if (parameter == TelviRixReportLabels.Result.RmsLevelAnalysis)
                    controlType = ResultControlType.RadioGroup;
                else
                {
                    controlType = GetControlType(setting);
                }
                switch (controlType)
                {
                    case ResultControlType.ComboBox:
                        ControlList.AddComboBox(setting, labelText, Result.GetInvisibleWhenInactive(setting), true);
                        break;
                    case ResultControlType.RadioGroup:
                        ControlList.AddRadioGroup(setting, labelText, AddLabelForSetting(setting));
                        break;
                    case ResultControlType.InputChannelCombo:
                        ControlList.AddInputChannelCombo(setting, labelText, Result.GetInvisibleWhenInactive(setting));
                        break;
                    case ResultControlType.OutputChannelCombo:
                        ControlList.AddOutputChannelCombo(setting, labelText, Result.GetInvisibleWhenInactive(setting));
                        break;
                    case ResultControlType.NumericUpDown:
                        // Settings that carry their own limits use them; others get a range
                        // derived from the current value.
                        if (setting is IMinMaxIntSetting mm)
                            ControlList.AddNumericUpDown(setting, labelText, GetActiveVarForSetting(setting), mm.Minimum,
                                mm.Maximum, Result.GetInvisibleWhenInactive(setting));
                        else
                        {
                            var intSetting = setting as IIntSetting;
                            // The lower bound is the smaller of 1 and the current value, and the
                            // upper bound is 100. A value of 50 gives 1 to 100 and a value of 0
                            // gives 0 to 100, so a current value below 1 stays inside the range.
                            ControlList.AddNumericUpDown(setting, labelText, GetActiveVarForSetting(setting), Math.Min(1, intSetting.Value), 100,
                                Result.GetInvisibleWhenInactive(setting));
                        }
                        break;
                    case ResultControlType.CheckBox:
                        ControlList.AddCheckbox(setting, labelText, Result.GetInvisibleWhenInactive(setting));
                        break;
                    case ResultControlType.BoolArrayChooser:
                        ControlList.AddBoolArrayChooser(setting, labelText, Result.GetInvisibleWhenInactive(setting));
                        break;
                    default:
                        // A control type with no case here adds nothing for that setting, and the
                        // loop moves to the next parameter.
                        continue;
                }
            }
            // The select-data button is added after all setting controls and is labelled by the
            // overridable DataSelectorLabel.
            if (Result.HasDataProperties)
            {
                ControlList.AddButton(DataSelectorLabel, RequestEditDerivedPropertiesEventHandler,
                    null, EventBindings.Type.Visible);
            }
        }

        #region Control Accessors & Event Handlers
        internal virtual string DataSelectorLabel => Properties.Resources.SelectData;

        public void OnShowDerivedResultProperties()
        {
            DialogService.Instance.ShowDerivedResultPropertiesDialog(Result, false);
        }

        private void RequestEditDerivedPropertiesEventHandler(object sender, EventArgs e)
        {
            OnShowDerivedResultProperties();
        }
        #endregion

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Returns current unchanged when it is already the control class the result needs, so a
        /// caller can keep its existing display; otherwise it creates a fresh one. Tabular data
        /// results share the ThieleSmallDisplay used for Thiele-Small results, and every other
        /// result type gets a GraphControl.
        /// </summary>
        public static DisplayControl CreateDisplayControl(ResultBase result, DisplayControl current = null)
        {
            switch (result)
            {
                case CompareBitstreamResult r:
                    if (current is CompareBitstreamControl compareBitstreamControl)
                        return compareBitstreamControl;
                    return new CompareBitstreamControl();
                case ThieleSmallResult r:
                    if (current is ThieleSmallDisplay thieleSmallDisplay1)
                        return thieleSmallDisplay1;
                    return new ThieleSmallDisplay();
                case TabularDataResult r:
                    if (current is ThieleSmallDisplay thieleSmallDisplay2)
                        return thieleSmallDisplay2;
                    return new ThieleSmallDisplay();
                default:
                    if (current is GraphControl graphControl)
                        return graphControl;
                    return new GraphControl();
            }
        }

        /// <summary>
        /// Uses the same result-to-control mapping as CreateDisplayControl but hands out one shared
        /// static instance per control class, created lazily.
        /// </summary>
        private static DisplayControl GetTempDisplayControl(ResultBase result)
        {
            switch (result)
            {
                case CompareBitstreamResult _:
                    if (_tmpCompareBitsControl == null)
                        _tmpCompareBitsControl = new CompareBitstreamControl();
                    return _tmpCompareBitsControl;
                case TabularDataResult _:
                case ThieleSmallResult _:
                    if (_tmpThieleSmallControl == null)
                        _tmpThieleSmallControl = new ThieleSmallDisplay();
                    return _tmpThieleSmallControl;
                default:
                    if (_tmpGraphControl == null)
                        _tmpGraphControl = new GraphControl();
                    return _tmpGraphControl;
            }
        }

        public static void DrawThumbnail(PrimaryResultUiModel model, Image image)
        {
            // Connect, draw and disconnect run in this order so the shared control is disconnected
            // from this model before another thumbnail reuses it.
            var graphControl = GetTempDisplayControl(model.PrimaryResult);
            graphControl.Connect(model, true);
            graphControl.DrawThumbnail(image);
            graphControl.Disconnect();
        }

        internal static string GetDeleteResultMessage(ResultCollection resultsList, ResultKindBase result)
        {
            // A null collection skips the dependency lookup and yields the plain single-result
            // message.
            var dependentResults = resultsList?.GetDependentResults(result, false);
            if (dependentResults != null && dependentResults.Count > 0)
            {
                StringBuilder dependents = new StringBuilder();
                foreach (var dependentResult in dependentResults)
                {
                    // Names are joined with a comma and a space, so dependents A and B give "A,
                    // B".
                    if (dependents.Length > 0)
                        dependents.AppendFormat(", {0}", dependentResult.Name.Value);
                    else
                        dependents.Append(dependentResult.Name.Value);
                }

                return string.Format(Resources.AreYouSureDeleteResultAndDependents, result.Name.Value, dependents);
            }

            return string.Format(Resources.AreYouSureDeleteQuote, result.Name.Value);
        }

        #region Result Access
        /// <summary>
        /// Returns the same object as the Result property.
        /// </summary>
        public ResultBase GetResult()
        {
            return Result;
        }
        #endregion
    }
}
