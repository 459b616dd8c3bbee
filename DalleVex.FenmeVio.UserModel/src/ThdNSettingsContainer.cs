using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The input filter settings of a measurement in the THD+N filter layout (THD+N, SINAD, stepped level
    /// and jitter level sweeps): the same settings, with the labels telling that the highpass and lowpass
    /// filters apply to all results.
    /// </summary>
    public class ThdNSettingsContainer : InputFiltersSettingsContainer
    {
        public ThdNSettingsContainer(InputFiltersSettingsContainer settings) : base(settings)
        {
        }

        public override string TooltipHighpass => UserModelResources.TooltipHpAllResults;

        public override string TooltipLowpass => UserModelResources.TooltipLpAllResults;

        public override string TooltipWeighting => UserModelResources.TooltipWeighting;
    }
}
