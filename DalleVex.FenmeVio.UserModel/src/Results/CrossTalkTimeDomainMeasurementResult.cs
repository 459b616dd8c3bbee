/*
 * Extends a time-domain measurement result with the output channel that drives the crosstalk. The
 * constructor wraps the config's source channel and maximum source channel in an
 * OutputChannelSetting registered for both UI and report display, and SourceChannel converts
 * between the channel index enum and that setting's int value.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Results
{
	class CrossTalkTimeDomainMeasurementResult : TimeDomainMeasurementResult, ITimeDomainWithSourceChannel
    {
        private OutputChannelSetting _xtalkSourceChannelSetting;

        internal CrossTalkTimeDomainMeasurementResult(ResultParameters resultParameters, CrosstalkAcquiredWaveformKind config)
            : base(resultParameters, config)
        {
            _xtalkSourceChannelSetting = new OutputChannelSetting(config.SourceCh, config.MaxSourceCh);
            this.AddParameter(ReportLabel.CrosstalkSourceChannel, _xtalkSourceChannelSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
        }

        public OutputChannelIndex SourceChannel
        {
            get { return (OutputChannelIndex)_xtalkSourceChannelSetting.Value; }
            set { _xtalkSourceChannelSetting.Value = (int)value; }
        }

        protected override void Dispose(bool disposing)
        {
            // The null-conditional call and the nulling below make a repeated Dispose skip the
            // setting and go straight to base disposal.
            _xtalkSourceChannelSetting?.Dispose();
            _xtalkSourceChannelSetting = null;
            base.Dispose(disposing);
        }
    }
}
