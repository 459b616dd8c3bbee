using System.ComponentModel;
using static FenmeVio.UiModel.Common.DialogUtilities;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for IMD frequency sweep measurements.
    /// </summary>
    public class ImdFrequencySweepUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs an IMD frequency sweep application model.
        /// </summary>
        private ImdFrequencySweepUiModel(ImdFrequencySweepMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
            // The measurement outlives this model, so Dispose must remove this handler or the
            // setting keeps the model alive.
            measurement.ImdTypeSetting.BeforeValueChanged += ImdTypeSettingOnBeforeValueChanged;
        }

        /// <summary>
        /// Release any unmanaged resources in this instance
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes before base.Dispose, while Measurement can still be read.
            Imd.ImdTypeSetting.BeforeValueChanged -= ImdTypeSettingOnBeforeValueChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Occurs before the imd type change. Confirms with the user that the data will be deleted.
        /// </summary>
        /// <param name="sender">The setting.</param>
        /// <param name="e">Occurs before the value is changed, not after.</param>
        private void ImdTypeSettingOnBeforeValueChanged(object sender, CancelEventArgs e)
        {
            // Only one result set is checked here; with no acquisitions the change goes ahead
            // without a prompt.
            if (Imd.ImdRatio.AcquisitionCount == 0)
            {
                return;
            }

            // Answering No cancels the type change and keeps the acquired ratio data.
            e.Cancel =
                !DialogService.ShowYesNoPrompt(UserModelResources.ChangeIMDTypeTitle, UserModelResources.ConfirmChangeIMDType);
        }
        /// <summary>
        /// Gets the ImdFrequencySweep measurement.
        /// </summary>
        private ImdFrequencySweepMeasurement Imd { get { return (ImdFrequencySweepMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static ImdFrequencySweepUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is an IMD frequency
            // sweep.
            return new ImdFrequencySweepUiModel((ImdFrequencySweepMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.ImdFrequencySweepAdvancedSettings;
        #endregion
    }
}
