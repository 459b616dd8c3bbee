/*
 * Guards PESQ reference changes. A newly chosen generator type or waveform file is mapped by
 * sample rate to an analysis mode. The user is asked to confirm only when that mode differs from
 * the current one and results already exist.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using static FenmeVio.UiModel.Common.DialogUtilities;
using DalleVex.Core;
using DalleVex.Om.Wave;

namespace FenmeVio.UiModel
{
    // Class for PESQ measurement
    public class PesqUiModel : MeasurementUiModel
    {
        private PesqMeasurement Pesq => (PesqMeasurement)Measurement;

        public static PesqUiModel CreateObj(BaseMeasurement measurement)
        {
            return new PesqUiModel((PesqMeasurement)measurement);
        }

        private PesqUiModel(PesqMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override bool ConfirmWaveformSelectionChange(
            WfmFileInfo wfmFileInfo,
            GeneratorTypeItem itemType)
        {

            var isChanged = false;
            if (itemType != null)
            {
                // Wideband generator types map to 16000 and all others to 8000. For example, a
                // wideband pick while Mode came from 8000 marks a change.
                var evalMode = PesqContext.GetAnalysisMode((itemType.GeneratorType == (int)PesqSignalType.WidebandMode) ? 16000 : 8000);

                isChanged = Pesq.Mode != evalMode;
            }

            if (wfmFileInfo != null)
            {
                isChanged |= PesqContext.GetAnalysisMode(wfmFileInfo.GetCarrierSampleRate()) != Pesq.Mode;
            }

            // With both arguments null, isChanged stays false and the change is allowed without a
            // prompt.
            return !(Pesq.HasData && isChanged) ||
                DialogService.ShowYesNoPrompt(
                    UserModelResources.ChangeReferenceFileTitle,
                    UserModelResources.ConfirmChangePolqaPesqWaveformFile);
        }
    }
}
