using System.ComponentModel;
using static FenmeVio.UiModel.Common.DialogUtilities;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for IMD level sweep measurements.
    /// </summary>
    public class ImdLevelSweepUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs an IMD level sweep application model.
        /// </summary>
        private ImdLevelSweepUiModel(ImdLevelSweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
            // Subscribes on the measurement's setting, which outlives this model, so Dispose must
            // detach the handler or the measurement keeps this model alive.
            measurement.ImdTypeSetting.BeforeValueChanged += ImdTypeSettingOnBeforeValueChanged;
        }
        /// <summary>
        /// Release any unmanaged resources in this instance
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Goes through Measurement, so this must run before base.Dispose, while the
            // measurement is still reachable.
            Imd.ImdTypeSetting.BeforeValueChanged -= ImdTypeSettingOnBeforeValueChanged;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Occurs before the imd type change. Confirms with the user that the data will be deleted.
        /// </summary>
        /// <param name="sender">The setting.</param>
        /// <param name="e">Occurs before the value is changed, not after.</param>
        private void ImdTypeSettingOnBeforeValueChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only if either result set holds data; with both counts at zero
            // the change goes ahead silently.
            if (Imd.ImdRatioVsLevel.AcquisitionCount == 0 && Imd.ImdRatioVsMeasuredLevel.AcquisitionCount == 0)
            {
                return;
            }

            // Answering No sets Cancel, so the type change is vetoed and the acquired data is
            // kept.
            e.Cancel =
                !DialogService.ShowYesNoPrompt(UserModelResources.ChangeIMDTypeTitle, UserModelResources.ConfirmChangeIMDType);
        }

        /// <summary>
        /// Gets the ImdLevelSweep measurement.
        /// </summary>
        private ImdLevelSweepMeasurement Imd { get { return (ImdLevelSweepMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static ImdLevelSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is an IMD level sweep.
            return new ImdLevelSweepUiModel((ImdLevelSweepMeasurement)measurement);
        }
        #endregion
        #region  MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            // Only settling and the help topic are passed; the generator state and all generator
            // values are null.
            get { return new AdvancedSettingsParameters(Measurement, GetSettlingParametersArray, null, null, null, null, null, null, HelpContextId.ImdLevelSweepAdvancedSettings); }
        }
        #endregion
    }
}
