/*
 * Registers, when the object is constructed, one creation method for each MeasurementType key with
 * the inherited Factory base, so a key can later be turned into a BaseMeasurement. All
 * registration happens in the single constructor. Nothing in this class adds entries afterwards,
 * so a type not listed here gets no creator from this class. Each Create is handed over as a
 * method group and is not called, so no measurement object is built while the factory itself is
 * being constructed.
 */
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.UserModel.Application
{
    /// <summary>
    /// Represents a Measurement Context Factory
    /// </summary>
    internal class MeasurementContextFactory : Factory<MeasurementType, BaseMeasurement>
    {
        #region Constructors

        /// <summary>
        /// All registrations run here, so an instance is fully populated once `new` returns. Each
        /// call pairs one MeasurementType key with the static Create method of the matching
        /// measurement class. The generic arguments fix the key type as MeasurementType and the
        /// product type as BaseMeasurement.
        /// </summary>
        public MeasurementContextFactory()
        {
            // Passing `SignalPathSetupMeasurement.Create` without parentheses converts it to a
            // delegate, so that creator runs only when it is invoked later, not during
            // registration.
            Add(MeasurementType.SignalPathSetup,
                SignalPathSetupMeasurement.Create);

            Add(MeasurementType.LevelAndGain,
                LevelAndGainMeasurement.Create);

            Add(MeasurementType.ThdN,
                ThdNMeasurement.Create);

            // The key is FrequencyResponse, the class it maps to FrequencyResponseMeasurement.
            Add(MeasurementType.FrequencyResponse,
                FrequencyResponseMeasurement.Create);

            Add(MeasurementType.SignalToNoiseRatio,
                SignalToNoiseRatioMeasurement.Create);

            // The driven, undriven and custom crosstalk modes are three separate keys with three
            // separate creators, so each mode needs its own Add call.
            Add(MeasurementType.CrosstalkOneChannelDriven,
                CrosstalkOneChannelDrivenMeasurement.Create);

            Add(MeasurementType.CrosstalkOneChannelUndriven,
                CrosstalkOneChannelUndrivenMeasurement.Create);

            Add(MeasurementType.CrosstalkCustom,
                CrosstalkCustomMeasurement.Create);

            Add(MeasurementType.InterchannelPhase,
                InterchannelPhaseMeasurement.Create);

            // DcLevel, DcLevelSweep and DcLevelDcx are distinct keys, each registered with its own
            // creator, and none of them falls back to another.
            Add(MeasurementType.DcLevel,
                DcLevelMeasurement.Create);

            Add(MeasurementType.ContinuousSweep,
                ContinuousSweepMeasurement.Create);

            Add(MeasurementType.BandpassFrequencySweep,
                BandpassFrequencySweepMeasurement.Create);

            Add(MeasurementType.SteppedFrequencySweep,
                SteppedFrequencySweepMeasurement.Create);

            Add(MeasurementType.SteppedLevelSweep,
                SteppedLevelSweepMeasurement.Create);

            Add(MeasurementType.BandpassLevelSweep,
                BandpassLevelSweepMeasurement.Create);

            Add(MeasurementType.SignalAnalyzer,
                SignalAnalyzerMeasurement.Create);

            Add(MeasurementType.MeasurementRecorder,
                MeasurementRecorderMeasurement.Create);

            Add(MeasurementType.MetadataRecorder,
                MetadataRecorderMeasurement.Create);

            // MultitoneAnalyzer maps to MultitoneAnalyzerMeasurement.
            Add(MeasurementType.MultitoneAnalyzer,
                MultitoneAnalyzerMeasurement.Create);

            Add(MeasurementType.RegulatedFrequencySweep,
                RegulatedFrequencySweepMeasurement.Create);

            Add(MeasurementType.MaxOutput,
                MaxOutputMeasurement.Create);

            Add(MeasurementType.MaxOutputBurst,
                MaxOutputBurstMeasurement.Create);

            Add(MeasurementType.Cmrr,
                CmrrMeasurement.Create);

            Add(MeasurementType.CmrrIec,
                CmrrIecMeasurement.Create);

            Add(MeasurementType.Noise,
                NoiseMeasurement.Create);

            Add(MeasurementType.Frequency,
                FrequencyMeasurement.Create);

            Add(MeasurementType.DigitalErrorRate,
                DigitalErrorRateMeasurement.Create);

            Add(MeasurementType.DynamicRange,
                DynamicRangeMeasurement.Create);

            Add(MeasurementType.AcousticResponse,
                AcousticResponseMeasurement.Create);

            Add(MeasurementType.DimImd,
                DimImdMeasurement.Create);

            Add(MeasurementType.Imd,
                ImdMeasurement.Create);

            Add(MeasurementType.ImdLevelSweep,
                ImdLevelSweepMeasurement.Create);

            Add(MeasurementType.DimLevelSweep,
                DimLevelSweepMeasurement.Create);

            Add(MeasurementType.BandpassLevel,
                BandpassLevelMeasurement.Create);

            Add(MeasurementType.PassFail,
                PassFailMeasurement.Create);

            Add(MeasurementType.Sinad,
                SinadMeasurement.Create);

            Add(MeasurementType.QpeakNoise,
                QpeakNoiseMeasurement.Create);

            Add(MeasurementType.NoiseRecorder,
                NoiseRecorderMeasurement.Create);

            Add(MeasurementType.ImdFrequencySweep,
                ImdFrequencySweepMeasurement.Create);

            // These sweep forms of crosstalk repeat the undriven, driven and custom split of the
            // single-point crosstalk entries, again with one creator per key.
            Add(MeasurementType.CrosstalkFrequencySweepOneChannelUndriven,
                CrosstalkFrequencySweepOneChannelUndrivenMeasurement.Create);

            Add(MeasurementType.CrosstalkFrequencySweepOneChannelDriven,
                CrosstalkFrequencySweepOneChannelDrivenMeasurement.Create);

            Add(MeasurementType.CrosstalkFrequencySweepCustom,
                CrosstalkFrequencySweepCustomMeasurement.Create);

            Add(MeasurementType.Psr,
                PsrMeasurement.Create);

            Add(MeasurementType.PsrSweep,
                PsrSweepMeasurement.Create);

            Add(MeasurementType.Pesq,
                PesqMeasurement.Create);

            Add(MeasurementType.PesqAverage,
                PesqAverageMeasurement.Create);

            // Pesq and Polqa each have a single key and an Average key, so the four are registered
            // as four separate creators.
            Add(MeasurementType.Polqa,
                PolqaMeasurement.Create);

            Add(MeasurementType.PolqaAverage,
                PolqaAverageMeasurement.Create);

            Add(MeasurementType.CompareEncodedBitstream,
                CompareEncodedBitstreamMeasurement.Create);

            Add(MeasurementType.DcLevelSweep,
                DcLevelSweepMeasurement.Create);

            Add(MeasurementType.VddRamp,
                VddRampMeasurement.Create);

            Add(MeasurementType.ModulatedNoise,
                ModulatedNoiseMeasurement.Create);

            Add(MeasurementType.ImpedanceThieleSmall,
                ImpedanceThieleSmallMeasurement.Create);

            Add(MeasurementType.LoudspeakerProductionTest,
                LoudspeakerProductionTestMeasurement.Create);

            Add(MeasurementType.DcLevelDcx,
                DcLevelDcxMeasurement.Create);

            Add(MeasurementType.ResistanceDcx,
                ResistanceDcxMeasurement.Create);

            Add(MeasurementType.JitterFrequencySweep,
                JitterFrequencySweepMeasurement.Create);

            Add(MeasurementType.JitterLevelSweep,
                JitterLevelSweepMeasurement.Create);

            Add(MeasurementType.LevelRatio,
                LevelRatioMeasurement.Create);

            Add(MeasurementType.SampleRate,
                SampleRateMeasurement.Create);

            Add(MeasurementType.TedsData,
                TedsDataMeasurement.Create);

            // This same creator is registered again under MeasurementType.Custom just below. In
            // this list, that is the only case where two keys share one creation method.
            Add(MeasurementType.SignalAcquisition,
                SignalAcquisitionMeasurement.Create);

            // A custom processing plug-in's measurement is an acquisition with the plug-in's
            // properties and results.
            Add(MeasurementType.Custom,
                SignalAcquisitionMeasurement.Create);

            // The entries from here on follow the same key-to-Create pattern. Any MeasurementType
            // without an Add call in this constructor has no creator supplied by this class.
            Add(MeasurementType.DutDelay,
                DutDelayMeasurement.Create);

            Add(MeasurementType.TransferFunction,
                TransferFunctionMeasurement.Create);

            Add(MeasurementType.AnsiS322ImdFrequencySweep,
                AnsiS322ImdFrequencySweepMeasurement.Create);

            Add(MeasurementType.Iec60118ImdFrequencySweep,
                Iec60118ImdFrequencySweepMeasurement.Create);

            Add(MeasurementType.DelayCalibration,
                DelayCalibrationMeasurement.Create);

            // This is the last registration, and the constructor does no further setup after it,
            // so the factory is ready to use as soon as it is constructed.
            Add(MeasurementType.DelayChirpCalibration,
                DelayChirpCalibrationMeasurement.Create);
        }

        #endregion
    }
}
