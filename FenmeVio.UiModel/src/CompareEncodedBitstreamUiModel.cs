/*
 * Connects a compare-bitstream measurement to the dialog layer. On construction it subscribes to
 * the measurement context's OnShowPrompt event and answers it with a compare-bitstream prompt, and
 * Dispose unsubscribes again. Before a reference waveform change, it asks the user to confirm only
 * when the first result already holds compare data with a start frame.
 */
using System.ComponentModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DialogUtilities = FenmeVio.UiModel.Common.DialogUtilities;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;

namespace FenmeVio.UiModel
{
    public class CompareEncodedBitstreamUiModel : MeasurementUiModel
    {
        private CompareBitstreamContext _context;

        public static CompareEncodedBitstreamUiModel CreateObj(BaseMeasurement measurement)
        {
            return new CompareEncodedBitstreamUiModel((CompareEncodedBitstreamMeasurement)measurement);
        }

        private CompareEncodedBitstreamUiModel(CompareEncodedBitstreamMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
            _context = measurement.ContextRecord;
            _context.OnShowPrompt += ContextOnOnShowPrompt;
        }

        protected override void Dispose(bool disposing)
        {
            if (_context != null)
            {
                _context.OnShowPrompt -= ContextOnOnShowPrompt;
                // Nulling the field makes a repeated Dispose skip the unsubscribe.
                _context = null;
            }

            base.Dispose(disposing);
        }

        private void ContextOnOnShowPrompt(object sender, CancelEventArgs cancelEventArgs)
        {
            // The prompt's reply is inverted into Cancel, so a false reply cancels what the
            // context was about to do.
            cancelEventArgs.Cancel = !UiModel.Common.DialogUtilities.DialogService.ShowCompareBitstreamMeasurementPrompt(_context);
        }

        private CompareEncodedBitstreamMeasurement Compare => (CompareEncodedBitstreamMeasurement)Measurement;

        public override bool ConfirmWaveformSelectionChange(WfmFileInfo wfmFileInfo, GeneratorTypeItem itemType)
        {
            
            var resultData = Compare.ContextRecord.ResultList.Items[0].Data.Value;
            var metaData =  resultData?.AsBitstreamCompareData();
            // When there is no compare data, or StartFrame is -1, the change goes through without
            // a prompt. Otherwise the yes/no answer decides.
            return (metaData == null) || (-1 == metaData.StartFrame) ||
                   UiModel.Common.DialogUtilities.DialogService.ShowYesNoPrompt(
                       UserModelResources.ChangeReferenceFileTitle,
                       UserModelResources.ConfirmChangeReferenceFile);
        }

        public override bool ShowAdvancedSettings => false;
    }
}
