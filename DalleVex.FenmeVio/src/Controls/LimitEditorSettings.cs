/*
 * Binds this control's setting widgets to the limit settings of a graph result. Connect stores the
 * primary result and selected limit, attaches the left-axis widgets, and subscribes to the
 * result's secondary-result events. Those events re-run InitSecondaryBinding, which shows and
 * binds the right-axis widgets and the failure condition combo only while a secondary result
 * exists that can edit limits, and hides and unbinds them otherwise. The track-first checkboxes
 * use delegate-backed settings that read the result at each call. Disconnect and Dispose unbind
 * the widgets, unsubscribe from the events and drop the references.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.Controls {
    public partial class LimitEditorSettings : System.Windows.Forms.UserControl {
        /// <summary>
        /// Primary (left-axis) result. The right-axis helpers read its SecondaryResult on every
        /// call instead of caching it, so they follow secondary creation and disposal. It is null
        /// after Disconnect or Dispose.
        /// </summary>
        AppendedGraphResult _result;
        internal GraphLimit SelectedLimit { get; set; }
        public LimitEditorSettings() {
            InitializeComponent();
        }

        /// <summary>
        /// InitSecondaryBinding runs last, with the current secondary result, so the right-axis
        /// widgets start in the right state even if no secondary event ever fires.
        /// </summary>
        internal void Connect(AppendedGraphResult result, GraphLimit selected) {
            _result = result;
            SelectedLimit = selected;
            result.SecondaryResultDisposing += ResultOnSecondaryResultDisposing;
            result.SecondaryResultCreated += ResultOnSecondaryResultCreated;
            settingCheckBoxLeftLowerEnable.Setting = result.LowerLimitInternal.EnabledSetting;
            settingCheckBoxLeftUpperEnable.Setting = result.UpperLimitInternal.EnabledSetting;
            // The four delegates (get, set, active, validate) route to the Left helpers, which act
            // on _result.
            settingCheckBoxTrackFirstLeft.Setting = new DisconnectedBoolSetting(GetTrackFirstLeft, SetTrackFirstLeft, ActiveTrackFirstLeft, ValidateTrackFirstLeft);
            // Geometric crossing and failure-label settings come from the selected limit, not the
            // result, and are bound either way; the checkboxes are shown only when this
            // command-line parameter is present.
            bool showOptions = FenmeVio.Services.CommandLine.ParameterExists(Services.CommandLineOption.LimitVisualOptions);
            settingCheckBoxGeometricCross.Visible = showOptions;
            settingCheckBoxGeometricCross.Setting = selected.GeometricCrossing;
            settingCheckBoxShowLabels.Visible = showOptions;
            settingCheckBoxShowLabels.Setting = selected.ShowLabels;
            InitSecondaryBinding(result.SecondaryResult as AppendedGraphResult);
        }

        
        /// <summary>
        /// Returns the value to accept for the track-first setting; a null result yields false. A
        /// prompt appears only when turning tracking on while it is off and the selected limit
        /// already has data. For example, with tracking off, arg true, HasData true and the user
        /// answering No, it returns false and tracking stays off. Turning tracking off, or on
        /// without data, passes arg through.
        /// </summary>
        bool ValidateTrackFirst(AppendedGraphResult result, bool arg) {
            if (result == null) {
                return false;
            }            
            if ((!result.TrackFirstLimitChannel) && arg && SelectedLimit.HasData) {
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.ConfirmOverwriteLimitDataTrackFirstChannel, Properties.Resources.ConfirmOverwriteLimitDataTitle, System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) {
                    return false;
                }
            }

            return arg;
        }

        bool ValidateTrackFirstLeft(bool arg) {
            return ValidateTrackFirst(_result, arg);
        }

        bool ValidateTrackFirstRight(bool arg) {
            return ValidateTrackFirst(_result.SecondaryResult as AppendedGraphResult, arg);
        }

        /// <summary>
        /// With no result the checkbox reports inactive.
        /// </summary>
        static bool ActiveTrackFirst(AppendedGraphResult result) {
            return (result != null) && result.TrackFirstLimitChannelSetting.Active;
        }

        bool ActiveTrackFirstLeft() {
            return ActiveTrackFirst(_result);
        }

        bool ActiveTrackFirstRight() {
            return ActiveTrackFirst(_result.SecondaryResult as AppendedGraphResult);
        }

        /// <summary>
        /// Writes are dropped when there is no result, e.g. on the right axis with no secondary.
        /// </summary>
        static void SetTrackFirst(AppendedGraphResult result,bool val) {
            if (result != null) {
                result.TrackFirstLimitChannelSetting.Value = val;
            }
        }

        void SetTrackFirstLeft(bool val) {
            SetTrackFirst(_result, val);
        }

        void SetTrackFirstRight(bool val) {
            SetTrackFirst(_result.SecondaryResult as AppendedGraphResult, val);
        }


        /// <summary>
        /// With no result this reads as true.
        /// </summary>
        static bool GetTrackFirst(AppendedGraphResult result) {
            if (result == null) {
                return true;
            }
            return result.TrackFirstLimitChannel;
        }

        bool GetTrackFirstLeft() {
            return GetTrackFirst(_result);
        }

        bool GetTrackFirstRight() {
            return GetTrackFirst(_result.SecondaryResult as AppendedGraphResult);
        }

        /// <summary>
        /// rightResult only gates which branch runs (non-null and CanEditLimits). The right-axis
        /// limits and the failure condition setting are taken from _result itself. The else branch
        /// clears each right-axis Setting so hidden widgets stop tracking old settings.
        /// </summary>
        void InitSecondaryBinding(AppendedGraphResult rightResult) {
            if (rightResult != null && rightResult.CanEditLimits) {
                labelRightAxis.Visible = true;
                settingCheckBoxRightUpperEnable.Visible = true;
                settingCheckBoxRightLowerEnable.Visible = true;
                GraphLimit rightUpperLimit = _result.UpperLimitRightInternal;
                settingCheckBoxRightUpperEnable.Setting = rightUpperLimit.EnabledSetting;
                GraphLimit rightLowerLimit = _result.LowerLimitRightInternal;
                settingCheckBoxRightLowerEnable.Setting = rightLowerLimit.EnabledSetting;
                labelFailureCondition.Visible = true;
                settingComboBoxFailureCondition.Visible = true;
                settingComboBoxFailureCondition.Setting = _result.FailureConditionSetting;
                settingCheckBoxTrackFirstRight.Setting = new DisconnectedBoolSetting(GetTrackFirstRight, SetTrackFirstRight, ActiveTrackFirstRight, ValidateTrackFirstRight);
                settingCheckBoxTrackFirstRight.Visible = true;
            } else {
                labelRightAxis.Visible = false;
                settingCheckBoxRightUpperEnable.Visible = false;
                settingCheckBoxRightLowerEnable.Visible = false;
                settingComboBoxFailureCondition.Setting = null;
                settingComboBoxFailureCondition.Visible = false;
                labelFailureCondition.Visible = false;
                settingCheckBoxRightUpperEnable.Setting = null;
                settingCheckBoxRightLowerEnable.Setting = null;
                settingCheckBoxTrackFirstRight.Setting = null;
                settingCheckBoxTrackFirstRight.Visible = false;
            }
        }

        void ResultOnSecondaryResultCreated(object sender, System.EventArgs eventArgs) {
            InitSecondaryBinding(_result.SecondaryResult as AppendedGraphResult);                
        }

        /// <summary>
        /// Passes null because the secondary is going away, so the right-axis widgets are hidden
        /// and unbound.
        /// </summary>
        void ResultOnSecondaryResultDisposing(object sender, System.EventArgs eventArgs) {
            InitSecondaryBinding(null);
        }

        /// <summary>
        /// Unbinds the right-axis widgets first, while _result is still set, then unsubscribes so
        /// later secondary events no longer reach this control.
        /// </summary>
        public void Disconnect() {
            InitSecondaryBinding(null);
            _result.SecondaryResultCreated -= ResultOnSecondaryResultCreated;
            _result.SecondaryResultDisposing -= ResultOnSecondaryResultDisposing;                
            settingCheckBoxLeftLowerEnable.Setting = null;
            settingCheckBoxLeftUpperEnable.Setting = null;
            settingCheckBoxRightUpperEnable.Setting = null;
            settingCheckBoxRightLowerEnable.Setting = null;
            settingComboBoxFailureCondition.Setting = null;
            settingCheckBoxTrackFirstLeft.Setting = null;
            settingCheckBoxGeometricCross.Setting = null;
            settingCheckBoxShowLabels.Setting = null;
            SelectedLimit = null;
            _result = null;
        }

        /// <summary>
        /// Unsubscribes only when _result is still set, so it also holds up after Disconnect has
        /// already cleared it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }           
            settingComboBoxFailureCondition.Setting = null;
            settingCheckBoxLeftUpperEnable.Setting = null;
            settingCheckBoxLeftLowerEnable.Setting = null;
            settingCheckBoxRightUpperEnable.Setting = null;
            settingCheckBoxRightLowerEnable.Setting = null;
            SelectedLimit = null;
            if (_result != null) {
                _result.SecondaryResultCreated -= ResultOnSecondaryResultCreated;
                _result.SecondaryResultDisposing -= ResultOnSecondaryResultDisposing;
            }
            _result = null;
            base.Dispose(disposing);
        }
    }
}
