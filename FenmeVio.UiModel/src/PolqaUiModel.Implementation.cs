/*
 * Guards POLQA reference changes. The chosen generator type and waveform file are each turned into
 * a default analysis mode from a sample rate. When either differs from the current mode while data
 * exists, the user must confirm before the change goes ahead.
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
    // Class for POLQA measurement
    public class PolqaUiModel : MeasurementUiModel
    {

        private PolqaMeasurement Polqa => (PolqaMeasurement)Measurement;

        public static PolqaUiModel CreateObj(BaseMeasurement measurement)
        {
            return new PolqaUiModel((PolqaMeasurement)measurement);
        }

        private PolqaUiModel(PolqaMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override bool ConfirmWaveformSelectionChange(
            WfmFileInfo wfmFileInfo,
            GeneratorTypeItem itemType)
        {
            bool isChanged = false;

            if (itemType != null)
            {
                // Superwideband maps to 16000 and Fullband to 48000. Every other signal type falls
                // to 8000.
                switch ((PolqaSignalType)itemType.GeneratorType)
                {
                    case PolqaSignalType.Superwideband:
                        {
                            isChanged = PolqaContext.GetDefaultAnalysisMode(16000) != Polqa.Mode;
                        }
                        break;
                    case PolqaSignalType.Fullband:
                        {
                            isChanged = PolqaContext.GetDefaultAnalysisMode(48000) != Polqa.Mode;

                        }
                        break;
                    default:
                        {
                            isChanged = PolqaContext.GetDefaultAnalysisMode(8000) != Polqa.Mode;
                        }
                        break;
                }
            }
            if (wfmFileInfo != null)
            {
                // OR-ing keeps any change already found from the generator type. The file's
                // carrier sample rate can only add a change, never clear one.
                isChanged |= PolqaContext.GetDefaultAnalysisMode(wfmFileInfo.GetCarrierSampleRate()) != Polqa.Mode;
            }

            // Returns true at once when no data exists or nothing changed. Otherwise the yes/no
            // reply is the result, so a No blocks the selection.
            return !(Polqa.HasData && isChanged) ||
                DialogService.ShowYesNoPrompt(
                    UserModelResources.ChangeReferenceFileTitle,
                    UserModelResources.ConfirmChangePolqaPesqWaveformFile);

        }
    }
}
