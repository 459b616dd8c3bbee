using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The input filter settings of a measurement (weighting, lowpass and highpass type with their corner
    /// frequencies) as one group, which the analysis panels connect to. A measurement without filters of its
    /// own has no container.
    /// </summary>
    public class InputFiltersSettingsContainer
    {
        public InputFiltersSettingsContainer(WeightingFilterTypeSetting weightingFilterSetting,
            IEnumSetting<MeasurementLowpassFilterType> lowpassFilterTypeSetting, IDoubleSetting lowpassFilterFrequency,
            IEnumSetting<MeasurementHighpassFilterType> highpassFilterTypeSetting, IDoubleSetting highpassFilterFrequency)
        {
            WeightingFilterSetting = weightingFilterSetting;
            LowpassFilterTypeSetting = lowpassFilterTypeSetting;
            LowpassFilterFrequency = lowpassFilterFrequency;
            HighpassFilterTypeSetting = highpassFilterTypeSetting;
            HighpassFilterFrequency = highpassFilterFrequency;
        }

        /// <summary>The same settings as <paramref name="settings"/>, for a container that shows them in another layout.</summary>
        protected InputFiltersSettingsContainer(InputFiltersSettingsContainer settings)
            : this(settings.WeightingFilterSetting, settings.LowpassFilterTypeSetting, settings.LowpassFilterFrequency,
                  settings.HighpassFilterTypeSetting, settings.HighpassFilterFrequency)
        {
        }

        public WeightingFilterTypeSetting WeightingFilterSetting { get; }

        public IEnumSetting<MeasurementLowpassFilterType> LowpassFilterTypeSetting { get; }

        public IDoubleSetting LowpassFilterFrequency { get; }

        /// <summary>Null where the hardware has no highpass filter.</summary>
        public IEnumSetting<MeasurementHighpassFilterType> HighpassFilterTypeSetting { get; }

        public IDoubleSetting HighpassFilterFrequency { get; }

        /// <summary>Tooltip of the highpass label; the plain filter layout shows none.</summary>
        public virtual string TooltipHighpass => null;

        /// <summary>Tooltip of the lowpass label; the plain filter layout shows none.</summary>
        public virtual string TooltipLowpass => null;

        /// <summary>Tooltip of the weighting label; the plain filter layout shows none.</summary>
        public virtual string TooltipWeighting => null;
    }
}
