using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Om.PpcLib
{
    /// <summary>
    /// What a measurement needs of the instrument: hardware it must have (CMRR outputs, a jitter
    /// generator, the DCX) and software options its key box must license (PESQ, POLQA).
    /// </summary>
    public class MeasurementRestrictionsManager
    {
        public static MeasurementRestrictionsManager Instance { get; } = new MeasurementRestrictionsManager();

        private static readonly Dictionary<MeasurementType, TelviRixOption> LicensedOptions = new Dictionary<MeasurementType, TelviRixOption>
        {
            { MeasurementType.Pesq, TelviRixOption.Pesq },
            { MeasurementType.PesqAverage, TelviRixOption.Pesq },
            { MeasurementType.Polqa, TelviRixOption.Polqa },
            { MeasurementType.PolqaAverage, TelviRixOption.Polqa },
        };

        /// <summary>The hardware option a measurement needs, or null when it needs none.</summary>
        private static TelviRixOption? HardwareOption(MeasurementType type, HwInfo hw, out bool present)
        {
            switch (type)
            {
                case MeasurementType.Cmrr:
                case MeasurementType.CmrrI:
                case MeasurementType.CmrrIX:
                case MeasurementType.CmrrO:
                case MeasurementType.CmrrOX:
                    present = hw.SupportsCmrr;
                    return TelviRixOption.Cmrr;
                case MeasurementType.CmrrIec:
                    present = hw.SupportsCmrrIec;
                    return TelviRixOption.IecCmrr;
                case MeasurementType.JitterFrequencySweep:
                case MeasurementType.JitterLevelSweep:
                    present = hw.SupportsJitter;
                    return TelviRixOption.JitterGenerator;
                case MeasurementType.DcLevelDcx:
                case MeasurementType.ResistanceDcx:
                    present = hw.IsDcxPresent;
                    return TelviRixOption.DcxInputOption;
                default:
                    present = true;
                    return null;
            }
        }

        /// <summary>Whether the instrument has the hardware a measurement needs.</summary>
        public bool IsSupported(MeasurementType type, HwInfo hw)
        {
            HardwareOption(type, hw, out bool present);
            return present;
        }

        /// <summary>
        /// The name of the option a measurement needs and the instrument lacks; empty when it lacks
        /// none. <paramref name="licenceOnly"/> leaves the hardware aside.
        /// </summary>
        public string GetRequiredOption(MeasurementType type, bool licenceOnly, HwInfo hw)
        {
            TelviRixOption? hardware = HardwareOption(type, hw, out bool present);
            if (!licenceOnly && hardware.HasValue && !present)
            {
                return ResourceService.GetString(hardware.Value);
            }
            if (LicensedOptions.TryGetValue(type, out TelviRixOption option) && !hw.IsSoftwareOptionInstalled(option))
            {
                return ResourceService.GetString(option);
            }
            return string.Empty;
        }

        /// <summary>Bench mode needs analyzer hardware: an instrument with analog or digital inputs.</summary>
        public bool IsBenchModeCurrentlyAllowed(HwInfo hw)
        {
            return hw.IsAnalogInPresent || hw.IsSiriusPresent;
        }
    }
}
