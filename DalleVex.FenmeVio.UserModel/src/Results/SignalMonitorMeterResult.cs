using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results {
    /// <summary>
    ///     Represents a result of a signal monitor's meter.
    /// </summary>
    public class SignalMonitorMeterResult : MeterResult {
        #region Constructors

        /// <summary>
        /// Internal, so only this assembly creates these; both arguments pass unchanged to
        /// MeterResult, and the limit checks below always report a pass because a monitor reading
        /// has no limits.
        /// </summary>
        internal SignalMonitorMeterResult(ResultParameters resultParameters, MeterKind config)
            : base(resultParameters, config) {
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     gets whether the result meter passed the lower limit check; always true
        /// </summary>
        public override bool PassedLowerLimitCheck =>
            true;

        /// <summary>
        ///     gets whether the result meter passed the upper limit check; always true
        /// </summary>
        public override bool PassedUpperLimitCheck =>
            true;

        #endregion Public Properties
    }
}
