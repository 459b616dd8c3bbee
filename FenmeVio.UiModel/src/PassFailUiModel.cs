/*
 * Shows the pass/fail dialog whenever the measurement's context record raises OnShowPrompt,
 * subscribing in the constructor and unsubscribing in Dispose.
 */
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static FenmeVio.UiModel.Common.DialogUtilities;

namespace FenmeVio.UiModel
{
    public class PassFailUiModel : MeasurementUiModel
    {
        private PassFailContext _context;
        public new static PassFailUiModel CreateObj(BaseMeasurement measurement)
        {
            return new PassFailUiModel((PassFailMeasurement)measurement);
        }
        private PassFailUiModel(PassFailMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {
            _context = measurement.ContextRecord;
            _context.OnShowPrompt += ContextOnOnShowPrompt;
        }
        protected override void Dispose(bool disposing)
        {
            // Clearing _context after unsubscribing makes a second Dispose skip the unsubscribe
            // instead of repeating it.
            if (_context != null)
            {
                _context.OnShowPrompt -= ContextOnOnShowPrompt;
                _context = null;
            }
            base.Dispose(disposing);
        }
        private void ContextOnOnShowPrompt(object sender, DialogResultEventArgs args)
        {
            // The event args go straight to the dialog service, together with the stored context
            // rather than the sender.
            DialogService.ShowpPassFailDialog(_context, args);
        }
    }
}
