using System.ComponentModel;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om.Common;
using static FenmeVio.UiModel.Common.DialogUtilities;

namespace FenmeVio.UiModel
{
    // A subclass that adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class TransferFunctionUiModel : MeasurementUiModel
    {
        public static TransferFunctionUiModel CreateObj(BaseMeasurement measurement)
        {
            return new TransferFunctionUiModel((TransferFunctionMeasurement)measurement);
        }

        private TransferFunctionUiModel(TransferFunctionMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
            // Attach a handler to the reference type and reference input settings so that a change
            // which would clear existing data can first be confirmed by the user.
            measurement.MeasurementSettings.ReferenceTypeSetting.BeforeValueChanged +=
                ReferenceTypeSettingOnBeforeValueChanged;

            measurement.MeasurementSettings.RefInputSetting.BeforeValueChanged +=
                ReferenceTypeSettingOnBeforeValueChanged;
        }

        private TransferFunctionMeasurement TransferFunction => (TransferFunctionMeasurement)Measurement;

        protected override void Dispose(bool disposing)
        {
            // Both handlers must be removed here; leaving one attached would keep showing prompts
            // for a disposed model.
            TransferFunction.MeasurementSettings.ReferenceTypeSetting.BeforeValueChanged -= ReferenceTypeSettingOnBeforeValueChanged;

            TransferFunction.MeasurementSettings.RefInputSetting.BeforeValueChanged -= ReferenceTypeSettingOnBeforeValueChanged;

            base.Dispose(disposing);
        }

        // Override how to create the WPF data context
        public override void CreateWpfDataContext()
        {
            // Data is not cleared when the sync path is enabled, and the current advanced settings
            // parameters are captured at creation.
            DataContext = new TransferFunctionWpfMeasurementUiModel(
                TransferFunction.ContextRecord.SetupContext,
                TransferFunction.MeasurementSettings,
                clearDataOnSyncPathEnabled: false,
                Results,
                TransferFunction.AnalyzeFileSettings,
                AdvancedSettingsParams,
                        helpContextId: HelpContextId.TransferFunctionToolBoxHelpID);
        }

        /// <summary>
        /// Runs before either reference setting changes; with no measured data the change is
        /// allowed without asking.
        /// </summary>
        private void ReferenceTypeSettingOnBeforeValueChanged(object sender, CancelEventArgs e)
        {
            // Confirm that we have data
            if (Results.CurrentResults.Any(r => r.PrimaryResult.ResultKind.HasData(DataSet.All.DataType, DataSet.All.DataIndex)))
            {
                // Block change if confirmation is declined
                e.Cancel = !DialogService.ShowYesNoPrompt(
                    UserModelResources.ConfirmClearDataTitle,
                    UserModelResources.ConfirmReferenceChangeClearsData);
            }
        }

        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.TransferFunctionAdvancedSettingsHelpId;

    }
}
