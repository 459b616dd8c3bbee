/*
 * Extends ThdXyResult with minimum and maximum harmonic number settings, each bound to the result
 * kind's value and registered as a report parameter.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class HohdRatioXyResult : ThdXyResult, IHighOrderHarmonicDistortionXyGraph
    {
        internal HohdRatioXyResult(ResultParameters resultParameters, HohdRatioXyResultKind config) : base(resultParameters, config)
        {
            // Both settings are built with the bounds 2 and 200 and are set independently of each
            // other.
            _minSetting = new MinMaxIntSetting(config.MinHarmonic, 2, 200);
            AddParameter(ReportLabel.MinHarmonic, _minSetting);

            _maxSetting = new MinMaxIntSetting(config.MaxHarmonic, 2, 200);
            AddParameter(ReportLabel.MaxHarmonic, _maxSetting);
        }

        private IntSetting _minSetting;

        public int MinHarmonicNumber
        {
            get { return _minSetting.Value; }
            set { _minSetting.Value = value; }
        }

        private IntSetting _maxSetting;

        public int MaxHarmonicNumber
        {
            get { return _maxSetting.Value; }
            set { _maxSetting.Value = value; }
        }

        /// <summary>
        /// Disposes and nulls its own two settings before the base class disposes those from
        /// ThdXyResult.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _minSetting?.Dispose();
            _minSetting = null;

            _maxSetting?.Dispose();
            _maxSetting = null;

            base.Dispose(disposing);
        }
    }
}
