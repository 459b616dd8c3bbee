using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The generator of a DIM (or DIN, SMPTE) intermodulation measurement: a low tone (a square for
    /// DIM) and a high sine, at the frequencies the chosen standard waveform fixes.
    /// </summary>
    public class DimGeneratorKind : GeneratorKind
    {
        public DimGeneratorKind(string name = "Generator")
            : base(name)
        {
            SelectedDimWaveform = Add(new EnumKind<DimWaveform>("SelectedDimWaveform", DimWaveform.DIM_30));
            FrequencyDisplayUnit = Add(new EnumKind<Unit>("FrequencyDisplayUnit", Unit.Hertz));
            SquareFrequency = AddTransient(new DoubleKind("SquareFrequency", Unit.Hertz, LowTone(SelectedDimWaveform.Value), FrequencyDisplayUnit));
            SineFrequency = AddTransient(new DoubleKind("SineFrequency", Unit.Hertz, HighTone(SelectedDimWaveform.Value), FrequencyDisplayUnit));
            SelectedDimWaveform.ValueChanged += (s, e) => ChangeBatch.Commit(
                new ScalarChange(SquareFrequency, LowTone(SelectedDimWaveform.Value)),
                new ScalarChange(SineFrequency, HighTone(SelectedDimWaveform.Value)));
        }

        public EnumKind<DimWaveform> SelectedDimWaveform { get; }

        public EnumKind<Unit> FrequencyDisplayUnit { get; }

        /// <summary>The low tone's frequency (the square of a DIM signal).</summary>
        public DoubleKind SquareFrequency { get; }

        /// <summary>The high sine's frequency.</summary>
        public DoubleKind SineFrequency { get; }

        /// <summary>The low tone of a waveform: 3.15 kHz for DIM 30 and 100, 2.96 kHz for DIM-B, 250 Hz for DIN, 60 or 70 Hz for SMPTE.</summary>
        public static double LowTone(DimWaveform waveform)
        {
            switch (waveform)
            {
                case DimWaveform.DIM_30:
                case DimWaveform.DIM_100:
                    return 3150;
                case DimWaveform.DIM_B:
                case DimWaveform.DIM_B8:
                    return 2960;
                case DimWaveform.DinWaveform:
                    return 250;
                case DimWaveform.Smpte_Itot_35k_70Hz_ref70Hz_4to1:
                    return 70;
                default:
                    return 60;
            }
        }

        /// <summary>The high sine of a waveform: 15 kHz for DIM 30 and 100, 14 kHz for DIM-B, 8 kHz for DIN, 7, 11 or 3.5 kHz for SMPTE.</summary>
        public static double HighTone(DimWaveform waveform)
        {
            switch (waveform)
            {
                case DimWaveform.DIM_30:
                case DimWaveform.DIM_100:
                    return 15000;
                case DimWaveform.DIM_B:
                case DimWaveform.DIM_B8:
                    return 14000;
                case DimWaveform.DinWaveform:
                    return 8000;
                case DimWaveform.Smpte_Itot_11k_60Hz_ref250Hz_1to1:
                    return 11000;
                case DimWaveform.Smpte_Itot_35k_70Hz_ref70Hz_4to1:
                    return 3500;
                default:
                    return 7000;
            }
        }
    }
}
