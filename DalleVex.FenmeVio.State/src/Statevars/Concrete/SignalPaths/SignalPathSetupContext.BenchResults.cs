using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the signal path setup measurement reads of its setup: the bench measurements'
    /// settings and results, the settling of the setup's own readings, the meters the reference
    /// levels are regulated with, and the base unit of a meter's readings.
    /// </summary>
    public partial class SignalPathSetupContext : ISettlingInfo
    {
        /// <summary>Whether the connection check of the signal path is shown.</summary>
        public BoolKind VerifyConnectionsVisible { get; } = new BoolKind("VerifyConnectionsVisible", true);

        /// <summary>What the bits meter counts: the bits that change, or the bits of the data word.</summary>
        public EnumKind<ActiveDataBitsType> ActiveDataBits { get; } = new EnumKind<ActiveDataBitsType>("ActiveDataBits", ActiveDataBitsType.ActiveBits);

        /// <summary>How the setup's own level, THD+N and frequency readings settle.</summary>
        public SettlingParamsCollectionKind Settling { get; } = new SettlingParamsCollectionKind(
            SettlingParametersType.Level, SettlingParametersType.RmsLevelAcPlusDc, SettlingParametersType.ThdN, SettlingParametersType.Frequency);

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>The bench mode's FFT.</summary>
        public BenchSignalAnalyzerSettingsKind SignalAnalyzerSettings { get; } = new BenchSignalAnalyzerSettingsKind();

        /// <summary>The bench mode's continuous sweep.</summary>
        public BenchChirpSettingsKind ContinuousSweepSettings { get; } = new BenchChirpSettingsKind("ContinuousSweepSettings", false);

        /// <summary>The bench mode's acoustic response.</summary>
        public BenchChirpSettingsKind AcousticResponseSettings { get; } = new BenchChirpSettingsKind("AcousticResponseSettings", true);

        /// <summary>The meters the reference levels are regulated with, one per reading and input, made when a regulation first asks for them.</summary>
        [RunningState]
        public ResultsListKind RegulationMetersResultsList { get; } = new ResultsListKind("RegulationMetersResultsList");

        /// <summary>The level of the digital interface signal the digital input receives (volts), as the instrument last read it; NaN before a reading.</summary>
        [RunningState]
        private DoubleKind AdioLevel { get; } = new DoubleKind("AdioLevelReading", Unit.Volts, double.NaN);

        public double AdioLevelReading
        {
            get { return AdioLevel.Value; }
        }

        public event EventHandler AdioLevelReadingChanged
        {
            add { AdioLevel.ValueChanged += value; }
            remove { AdioLevel.ValueChanged -= value; }
        }

        /// <summary>Takes the instrument's reading of the digital interface level.</summary>
        public void SetAdioLevelReading(double volts)
        {
            ChangeBatch.Commit(new ScalarChange(AdioLevel, volts));
        }

        /// <summary>The regulation meter of a reading on an input; with <paramref name="create"/> it is made when there is none, else null comes back.</summary>
        public ResultKindBase GetRegulationMeter(ResultKey key, bool create)
        {
            ResultKindBase meter = RegulationMetersResultsList.Items.FirstOrDefault(r => Equals(r.ResultType, key.ResultType) && r.InputIndex == key.InputIndex);
            if (meter == null && create)
                meter = RegulationMetersResultsList.AddResultOnInput(key.InputIndex, key.ResultType);
            return meter;
        }

        /// <summary>
        /// The unit a meter's readings are taken in: a level in the input's domain (volts for an
        /// analog input, full scale for a digital one, seconds or unit intervals of jitter), a
        /// generator level in the output's domain, and the fixed unit of the other readings. The
        /// unit is the same for every channel count of the reading.
        /// </summary>
        public Unit GetAxisDataBaseUnit(AxisDataType axis, int numChs, InputDomain input, OutputDomain output)
        {
            switch (axis)
            {
                case AxisDataType.Level:
                case AxisDataType.RmsLevelAcPlusDc:
                case AxisDataType.PeakLevel:
                case AxisDataType.BandpassLevel:
                case AxisDataType.ThdNLevel:
                case AxisDataType.ThdLevel:
                case AxisDataType.DistortionProductLevel:
                case AxisDataType.HarmonicSumLevel:
                case AxisDataType.NoiseLevel:
                case AxisDataType.TdPlusNLevel:
                case AxisDataType.QpeakLevel:
                case AxisDataType.DcLevel:
                    return LevelUnitOf(input);
                case AxisDataType.GeneratorLevel:
                    return output == Om.Common.OutputDomain.Analog ? Unit.Volts : Unit.FS;
                case AxisDataType.DigitalInterfaceLevel:
                case AxisDataType.DcxVolts:
                    return Unit.Volts;
                case AxisDataType.AverageJitterLevel:
                    return input == InputDomain.JitterUI ? Unit.Ui : Unit.JitterSeconds;
                case AxisDataType.Frequency:
                case AxisDataType.InputSampleRate:
                case AxisDataType.SampleRate:
                    return Unit.Hertz;
                case AxisDataType.Phase:
                    return Unit.Degrees;
                case AxisDataType.Bits:
                    return Unit.Bits;
                case AxisDataType.ErrorRate:
                    return Unit.Count;
                case AxisDataType.DcxOhms:
                    return Unit.Ohms;
                default:
                    return Unit.Ratio;
            }
        }

        private static Unit LevelUnitOf(InputDomain input)
        {
            switch (input)
            {
                case InputDomain.Digital:
                case InputDomain.DigitalAcoustic:
                case InputDomain.Pdm:
                    return Unit.FS;
                case InputDomain.JitterUI:
                    return Unit.Ui;
                case InputDomain.JitterSec:
                    return Unit.JitterSeconds;
                default:
                    return Unit.Volts;
            }
        }

        /// <summary>
        /// Regulates the generator for the reference levels (<see cref="AutoGeneratorLevelSettings"/>,
        /// <see cref="RegulationSettingsKind.Regulate"/>): the source is left at the value found,
        /// the target read settled; a reading that never reaches the target is refused.
        /// </summary>
        public void DoRefLevelsRegulation(MeasurementProgressEventHandler progress)
        {
            RegulationSettingsKind reg = AutoGeneratorLevelSettings;
            DoubleKind source = reg.SourceOf(Generator);
            SettlingMeterType meter = reg.TargetMeter;
            reg.Regulate(value =>
            {
                ChangeBatch.Commit(new ScalarChange(source, value));
                var info = new SettlingMeterInfoCollection();
                info.Add(reg.InputIndex, meter);
                return reg.TargetReading(BenchModeKind.MakeSettledReading(this, info, null, true).First().Readings);
            }, progress);
        }
    }
}
