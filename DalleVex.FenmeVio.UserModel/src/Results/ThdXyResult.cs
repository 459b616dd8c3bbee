/*
 * Distortion ratio XY result whose calculation and normalize settings exist only when the result
 * kind allows them. When a setting is absent, reads return a fixed default and writes are ignored.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class ThdXyResult : AppendedGraphResult, INormalizedDistortionRatioXYGraph, IThdNRatioXyGraph
    {
        internal ThdXyResult(ResultParameters resultParameters, ThdXyResultKind config)
            : base(resultParameters, config)
        {
            // IsIecIeee gates the calculation choice and CanBeNormalized gates the normalize flag.
            // Each setting is registered as a report parameter only when it is created.
            if (config.IsIecIeee)
            {
                _calcSetting = new EnumSetting<DistortionRatioCalculation>(config.Calculation);
                AddParameter(ReportLabel.Calculation, _calcSetting);
            }

            if (config.CanBeNormalized)
            {
                _normalizeSetting = new BoolSetting(config.Normalize);
                AddParameter(ReportLabel.Normalize, _normalizeSetting);
            }
        }

        private BoolSetting _normalizeSetting;

        /// <summary>
        /// Explicit member of INormalizedDistortionRatioXYGraph; it reads false when the kind
        /// cannot be normalized.
        /// </summary>
        bool INormalizedDistortionRatioXYGraph.Normalized
        {
            get { return _normalizeSetting?.Value ?? false; }
            set
            {
                if (_normalizeSetting != null)
                    _normalizeSetting.Value = value;
            }
        }

        private EnumSetting<DistortionRatioCalculation> _calcSetting;

        public DistortionRatioCalculation Calculation
        {
            // Without the setting, this returns the enum's default, which is its zero value.
            get { return _calcSetting?.Value ?? default(DistortionRatioCalculation); }
            set
            {
                if (_calcSetting != null)
                    _calcSetting.Value = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            _normalizeSetting?.Dispose();
            _normalizeSetting = null;

            _calcSetting?.Dispose();
            _calcSetting = null;

            base.Dispose(disposing);
        }
    }
}
