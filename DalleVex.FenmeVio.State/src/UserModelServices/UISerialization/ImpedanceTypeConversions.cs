using DalleVex.API;

namespace DalleVex.FenmeVio.UserModelServices.UISerialization
{
    /// <summary>
    /// The impedance and loudspeaker measurements keep one stored value, the impedance measurement
    /// type (which voltages are measured), and show it as a channel configuration or a loudspeaker
    /// type. The enums name the same choices with other values: only Vdrvr is measured with the
    /// internal configuration, Vdrvr and Vsense with two external channels, Vsense alone with one.
    /// </summary>
    public static class ImpedanceTypeConversions
    {
        public static ImpedanceConfiguration ToConfig(this ImpedanceMeasurementType type)
        {
            switch (type)
            {
                case ImpedanceMeasurementType.VdrvrAndVsense:
                    return ImpedanceConfiguration.External2Ch;
                case ImpedanceMeasurementType.VsenseOnly:
                    return ImpedanceConfiguration.External1Ch;
                default:
                    return ImpedanceConfiguration.Internal;
            }
        }

        public static ImpedanceMeasurementType ToMeasure(this ImpedanceConfiguration config)
        {
            switch (config)
            {
                case ImpedanceConfiguration.External2Ch:
                    return ImpedanceMeasurementType.VdrvrAndVsense;
                case ImpedanceConfiguration.External1Ch:
                    return ImpedanceMeasurementType.VsenseOnly;
                default:
                    return ImpedanceMeasurementType.VdrvrOnly;
            }
        }

        /// <summary>A loudspeaker test always measures externally: Vdrvr alone counts as the two channel test that includes it.</summary>
        public static LoudspeakerTestConfiguration ToLoudspeakerConfig(this ImpedanceMeasurementType type)
        {
            return type == ImpedanceMeasurementType.VsenseOnly ? LoudspeakerTestConfiguration.External1Ch : LoudspeakerTestConfiguration.External2Ch;
        }

        public static ImpedanceMeasurementType ToMeasure(this LoudspeakerTestConfiguration config)
        {
            return config == LoudspeakerTestConfiguration.External1Ch ? ImpedanceMeasurementType.VsenseOnly : ImpedanceMeasurementType.VdrvrAndVsense;
        }

        /// <summary>As <see cref="ToLoudspeakerConfig"/>: Vdrvr alone counts as Vdrvr and Vsense.</summary>
        public static LoudspeakerTestMeasurementType ToLoudspeakerMeasure(this ImpedanceMeasurementType type)
        {
            return type == ImpedanceMeasurementType.VsenseOnly ? LoudspeakerTestMeasurementType.VsenseOnly : LoudspeakerTestMeasurementType.VdrvrAndVsense;
        }

        public static ImpedanceMeasurementType ToImpedanceMeasurementType(this LoudspeakerTestMeasurementType type)
        {
            return type == LoudspeakerTestMeasurementType.VsenseOnly ? ImpedanceMeasurementType.VsenseOnly : ImpedanceMeasurementType.VdrvrAndVsense;
        }
    }
}
