/*
 * Extends triggered acquisition settings with the FFT parameters: length in samples, averaging
 * type, number of averages and window. The constructor wraps each underlying signal analyzer kind
 * in a typed setting and registers it in the report. The public properties read and write those
 * setting objects, and FFTLength maps between the enum and the sample count. The averaging-type
 * setting gets a predicate that consults the analyzer settings kept in _settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class FftSettings : TriggeredAcquisitionSettings, IFftSettings
    {
        private readonly SignalAnalyzerSettingsKind _settings;

        internal FftSettings(SignalAnalyzerSettingsKind settings, Om.Common.ICustomKind_ReadOnly<Core.ReferencedValues> unitReferences, SignalPathSetupContext setupContext)
            : base(settings, unitReferences, setupContext)
        {
            _settings = settings;
            // The length setting also receives the analyzer's MaxFFTLength kind alongside the
            // length itself.
            FftLengthSetting = new FftLengthSamplesSetting(settings.FftLength, settings.MaxFFTLength);
            AddSettingToReport(ReportLabel.FFT_LENGTHSAMPLES, FftLengthSetting, false);
            AveragingTypeSetting = new EnumSetting<AveragingType>(settings.AveragingType, IncludeAveraging);
            AddSettingToReport(ReportLabel.AVERAGING_TYPE, AveragingTypeSetting, false);
            AveragesSetting = new IntSetting(settings.Averages);
            AddSettingToReport(ReportLabel.AVERAGES, AveragesSetting, false);
            WindowTypeSetting = new EnumSetting<WindowType>(settings.WindowType);
            AddSettingToReport(ReportLabel.WINDOW, WindowTypeSetting, false);
        }

        /// <summary>
        /// Every averaging type passes except SYNCHRONOUS, which passes only while
        /// SynchronousAveragingValid is true; the flag is read on each call, not captured at
        /// construction.
        /// </summary>
        private bool IncludeAveraging(AveragingType type)
        {
            return type != AveragingType.SYNCHRONOUS || _settings.SynchronousAveragingValid.Value;
        }

        public FftLengthSamplesSetting FftLengthSetting { get; private set; }
        public IntSetting AveragesSetting { get; private set; }
        public EnumSetting<AveragingType> AveragingTypeSetting { get; private set; }
        public EnumSetting<WindowType> WindowTypeSetting { get; private set; }
        public FFTLength FFTLength
        {
            get
            {
                return Om.Common.Enums.FromSamples(FftLengthSetting.Value);
            }
            set
            {
                // Assigning LARGER_THAN_MAX_FFT_LENGTH_SETTING is ignored and leaves the stored
                // length unchanged; every other value is converted to samples through
                // Enums.LengthInSamples.
                if (value != FFTLength.LARGER_THAN_MAX_FFT_LENGTH_SETTING)
                {
                    FftLengthSetting.Value = Om.Common.Enums.LengthInSamples(value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the sample count directly, without the enum mapping that FFTLength
        /// applies.
        /// </summary>
        public int FFTLengthSamples
        {
            get
            {
                return FftLengthSetting.Value;
            }
            set
            {
                FftLengthSetting.Value = value;
            }
        }

        public int Averages
        {
            get
            {
                return AveragesSetting.Value;
            }
            set
            {
                AveragesSetting.Value = value;
            }
        }

        public AveragingType AveragingType
        {
            get
            {
                return AveragingTypeSetting.Value;
            }
            set
            {
                AveragingTypeSetting.Value = value;
            }
        }

        public WindowType WindowType
        {
            get
            {
                return WindowTypeSetting.Value;
            }
            set
            {
                WindowTypeSetting.Value = value;
            }
        }




        protected override void Dispose(bool disposing)
        {
            // Base settings are released first, then the four FFT settings, each nulled so that
            // later property access throws NullReferenceException.
            base.Dispose(disposing);
            FftLengthSetting.Dispose();
            FftLengthSetting = null;
            AveragingTypeSetting.Dispose();
            AveragingTypeSetting = null;
            AveragesSetting.Dispose();
            AveragesSetting = null;
            WindowTypeSetting.Dispose();
            WindowTypeSetting = null;

        }
    }
}
