/*
 * Meter results with a deviation trace plus settings for its frequency range. The minimum and
 * maximum deviation frequencies are double settings bound to the config and the setup's unit
 * references, and each is registered as a report parameter. SmoothedDeviationResult adds an octave
 * smoothing setting built from a state value passed in separately. Each class releases its own
 * settings and then calls the base Dispose.
 */
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using ReportLabels = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Meter result that also has a deviation trace. This is typically averaged deviation over time. 
    /// </summary>
    internal class DeviationResult : MeterResult, IDeviationMeterGraph
    {
        public DeviationResult(ResultParameters resultParameters, DeviationMeterKind config)
            : base(resultParameters, config)
        {
            // The setup's unit references let the frequency value be shown and entered in the
            // active units.
            _minFreqSetting = new DoubleSetting(config.MinDeviationFrequency, resultParameters.Setup.UnitReferences);
            AddParameter(ReportLabels.SpurRegionMin, _minFreqSetting);
            _maxFreqSetting = new DoubleSetting(config.MaxDeviationFrequency, resultParameters.Setup.UnitReferences);
            AddParameter(ReportLabels.SpurRegionMax, _maxFreqSetting);
        }

        protected override void Dispose(bool disposing)
        {
            // Settings are released only on explicit disposal; the null checks and resets make a
            // second call do nothing.
            if (disposing)
            {
                if (_minFreqSetting != null)
                {
                    _minFreqSetting.Dispose();
                    _minFreqSetting = null;
                }
                if (_maxFreqSetting != null)
                {
                    _maxFreqSetting.Dispose();
                    _maxFreqSetting = null;
                }
            }
            base.Dispose(disposing);
        }

        private DoubleSetting _minFreqSetting;
        private DoubleSetting _maxFreqSetting;

        #region IDeviationMeterGraph Members

        public IDoubleSetting MinFrequency { get { return _minFreqSetting; } }
        public IDoubleSetting MaxFrequency { get { return _maxFreqSetting; } }

        #endregion
    }

    /// <summary>
    /// Extension of normal meter result that also covers configurable smoothing
    /// </summary>
    internal class SmoothedDeviationResult : DeviationResult, IDeviationMeterWithSmoothingGraph
    {
        internal EnumSetting<OctaveSmoothingType> SmoothingSetting { get; private set; }
        /// <summary>
        /// The smoothing state value is passed in separately from the deviation config.
        /// </summary>
        public SmoothedDeviationResult(ResultParameters resultParameters, DeviationMeterKind config, IEnumKind_ReadWrite<OctaveSmoothingType> octaveSmoothingSv)
            : base(resultParameters, config)
        {
            SmoothingSetting = new EnumSetting<OctaveSmoothingType>(octaveSmoothingSv);
            AddParameter(ReportLabels.TraceSmoothing, SmoothingSetting);
        }
        public OctaveSmoothingType OctaveSmoothing
        {
            get { return SmoothingSetting.Value; }
            set { SmoothingSetting.Value = value; }
        }

        /// <summary>
        /// The smoothing setting is released before the base runs, so the frequency settings are
        /// released after it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            SmoothingSetting.Dispose();
            SmoothingSetting = null;
            base.Dispose(disposing);
        }
    }


}
