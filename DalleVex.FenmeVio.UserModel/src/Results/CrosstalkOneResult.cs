/*
 * A crosstalk XY graph result that adds one source-channel setting to the appended-graph base. The
 * setting is built from the crosstalk kind's source channel and its maximum, is registered as the
 * stimulus-channel parameter for both the user interface and the report, and is disposed along
 * with the result.
 */
using System;
using API = DalleVex.API;
using ResultKinds = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using State = DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Results
{
    internal class CrosstalkOneResult : AppendedGraphResult, API.ICrosstalkXYGraph
    {
        private bool disposed = false;
        /// <summary>
        /// SourceChannel reads and writes this setting, so a change through either path is seen by
        /// both.
        /// </summary>
        internal OutputChannelSetting XtalkSourceChannelSetting { get; private set; }

        public CrosstalkOneResult(ResultParameters resultParameters, ResultKinds.CrossTalkOneKind config)
            : base(resultParameters, config)
        {
            XtalkSourceChannelSetting = new OutputChannelSetting(config.SourceCh,
                config.MaxSourceCh);
            AddParameter(ReportLabel.STIM_CH, XtalkSourceChannelSetting,
                ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

        }

        public API.OutputChannelIndex SourceChannel
        {
            // The setting stores a plain int, and SourceChannel casts it to and from
            // OutputChannelIndex.
            get { return (API.OutputChannelIndex)XtalkSourceChannelSetting.Value; }
            set { XtalkSourceChannelSetting.Value = (int)value; }
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing, and that includes the base call,
            // which sits inside this check.
            if (!disposed)
            {
                try
                {
                    if (null != XtalkSourceChannelSetting)
                    {
                        XtalkSourceChannelSetting.Dispose();
                        XtalkSourceChannelSetting = null;
                    }

                    disposed = true;
                }
                finally
                {
                    // call the base class
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }
}
