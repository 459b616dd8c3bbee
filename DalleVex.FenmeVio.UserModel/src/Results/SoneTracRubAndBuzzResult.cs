/*
 * SoneTrac rub-and-buzz graph result that adds decimation, detector and window-type choices plus
 * Hann fade-in, Tukey fraction and pre- and post-mask values. Each is bound to a field of the
 * result kind and registered as a report parameter. Properties read and write through these
 * settings, GetInvisibleWhenInactive marks some of them to be hidden while inactive, and Dispose
 * releases them after the base class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    class SoneTracRubAndBuzzResult : SoneTracResult, ISoneTracRubAndBuzzGraph
    {
        internal SoneTracRubAndBuzzResult(ResultParameters resultParameters, SoneTracRubAndBuzzResultKind config) : base(resultParameters, config)
        {
            // Enum settings wrap the kind's enum values directly. The double settings below also
            // take SetupContext.UnitReferences, as the base class does with the setup's unit
            // references.
            _decimationSetting = new EnumSetting<SoneTracDecimation>(config.Decimation);
            AddParameter(ReportLabel.DecimationFilter, _decimationSetting);

            _detectorSetting = new EnumSetting<DetectorType>(config.Detector);
            AddParameter(ReportLabel.DetectorType, _detectorSetting);

            _windowTypeSetting = new EnumSetting<SoneTracWindowType>(config.WindowType);
            AddParameter(ReportLabel.WindowType, _windowTypeSetting);

            _hannFadeIn = new DoubleSetting(config.FadeIn, SetupContext.UnitReferences);
            AddParameter(ReportLabel.HannWindowFadeIn, _hannFadeIn);

            _tukeyFract = new DoubleSetting(config.Fraction, SetupContext.UnitReferences);
            AddParameter(ReportLabel.TukeyWindowFraction, _tukeyFract);

            _preMask = new DoubleSetting(config.PreMask, SetupContext.UnitReferences);
            AddParameter(ReportLabel.PreMaskFilter, _preMask);

            _postMask = new DoubleSetting(config.PostMask, SetupContext.UnitReferences);
            AddParameter(ReportLabel.PostMaskFilter, _postMask);
        }

        private EnumSetting<SoneTracDecimation> _decimationSetting;

        /// <summary>
        /// Each property below reads and writes its setting's Value, so a change made through the
        /// API and one made through the report parameter are the same value.
        /// </summary>
        public SoneTracDecimation Decimation
        {
            get { return _decimationSetting.Value; }
            set { _decimationSetting.Value = value; }
        }

        private EnumSetting<DetectorType> _detectorSetting;

        public DetectorType Detector
        {
            get { return _detectorSetting.Value; }
            set { _detectorSetting.Value = value; }
        }

        private EnumSetting<SoneTracWindowType> _windowTypeSetting;

        public SoneTracWindowType WindowType
        {
            get { return _windowTypeSetting.Value; }
            set { _windowTypeSetting.Value = value; }
        }

        private DoubleSetting _hannFadeIn;

        public double HannFadeIn
        {
            get { return _hannFadeIn.Value; }
            set { _hannFadeIn.Value = value; }
        }

        private DoubleSetting _tukeyFract;

        public double TukeyFraction
        {
            get { return _tukeyFract.Value; }
            set { _tukeyFract.Value = value; }
        }

        private DoubleSetting _preMask;

        public double PreMask
        {
            get { return _preMask.Value; }
            set { _preMask.Value = value; }
        }

        private DoubleSetting _postMask;

        public double PostMask
        {
            get { return _postMask.Value; }
            set { _postMask.Value = value; }
        }        

        /// <summary>
        /// Fade-in, Tukey fraction and detector report true. Any other setting, such as the window
        /// type or the masks, gets the base class's answer.
        /// </summary>
        public override bool GetInvisibleWhenInactive(ISetting setting)
        {
            if (Equals(setting, _hannFadeIn) ||
                Equals(setting, _tukeyFract) ||
                Equals(setting, _detectorSetting))
                return true;

            return base.GetInvisibleWhenInactive(setting);
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first; each of the seven settings is then disposed and nulled, so
            // a second call skips them.
            base.Dispose(disposing);

            _decimationSetting?.Dispose();
            _decimationSetting = null;

            _detectorSetting?.Dispose();
            _detectorSetting = null;

            _windowTypeSetting?.Dispose();
            _windowTypeSetting = null;

            _hannFadeIn?.Dispose();
            _hannFadeIn = null;

            _tukeyFract?.Dispose();
            _tukeyFract = null;

            _postMask?.Dispose();
            _postMask = null;

            _preMask?.Dispose();
            _preMask = null;
        }
    }
}
