/*
 * Maps each measurement type to the menu groups it appears under, as MeasurementGroup values
 * combined with bitwise OR. Every entry carries All, and most add one or more families, with Basic
 * marking a small everyday subset. A type can belong to several families; for example ThdN is in
 * Basic, Meters and Distortion. Callers look a type up and test the result for a group flag. A
 * type with no entry has no group here, and looking it up with the indexer throws
 * KeyNotFoundException. The dictionary is built once, when the class is first initialized, and is
 * exposed only through the read-only interface.
 */
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.Com.AudioMeasurement.Statevars
{
    /// <summary>
    /// The groups the add-measurement menus list each measurement type under: its family (meters,
    /// sweeps, distortion, crosstalk, perceptual, acoustic), Basic for the everyday analyzers,
    /// meters and sweeps, and All for every type that can be added. The signal path setup belongs
    /// to none; custom measurements are listed apart (MeasurementGroup.Custom).
    /// </summary>
    public static class MeasurementGroups
    {
        /// <summary>
        /// Every row ORs its families onto A, so a test for All succeeds for each listed type. A
        /// test for a family succeeds only on the rows that name it. As a constant, A is
        /// substituted wherever it is used, and changing it would change every row at once.
        /// </summary>
        private const MeasurementGroup A = MeasurementGroup.All;

        /// <summary>
        /// The collection initializer calls Add for each pair, so listing a type twice throws
        /// ArgumentException while the static field is initialized, and that failure surfaces as
        /// TypeInitializationException on first use of the class. Eleven types carry Basic.
        /// DutDelay, DelayCalibration, the three recorders, PassFail and CompareEncodedBitstream
        /// carry only All, so they show up only in the All list. As a worked lookup, Imd yields All
        /// | Meters | Distortion, so it is listed under Meters and Distortion but not under Sweeps
        /// or Basic.
        /// </summary>
        public static readonly IReadOnlyDictionary<MeasurementType, MeasurementGroup> Groups = new Dictionary<MeasurementType, MeasurementGroup>
        {
            { MeasurementType.SignalAnalyzer, A | MeasurementGroup.Basic },
            { MeasurementType.SignalAcquisition, A | MeasurementGroup.Basic },
            { MeasurementType.TransferFunction, A | MeasurementGroup.Basic | MeasurementGroup.Acoustic },
            { MeasurementType.DutDelay, A },
            { MeasurementType.DelayCalibration, A },
            { MeasurementType.MeasurementRecorder, A },
            { MeasurementType.MetadataRecorder, A },
            { MeasurementType.NoiseRecorder, A },
            { MeasurementType.ContinuousSweep, A | MeasurementGroup.Basic | MeasurementGroup.Sweeps },
            { MeasurementType.AcousticResponse, A | MeasurementGroup.Acoustic | MeasurementGroup.Sweeps },
            { MeasurementType.FrequencyResponse, A | MeasurementGroup.Acoustic | MeasurementGroup.Sweeps },
            { MeasurementType.ImpedanceThieleSmall, A | MeasurementGroup.Acoustic },
            { MeasurementType.LoudspeakerProductionTest, A | MeasurementGroup.Acoustic },
            { MeasurementType.DelayChirpCalibration, A | MeasurementGroup.Acoustic },
            { MeasurementType.TedsData, A | MeasurementGroup.Acoustic },
            { MeasurementType.BandpassLevel, A | MeasurementGroup.Meters },
            { MeasurementType.Cmrr, A | MeasurementGroup.Meters },
            { MeasurementType.CmrrIec, A | MeasurementGroup.Meters },
            { MeasurementType.DCLevel, A | MeasurementGroup.Meters },
            { MeasurementType.DcLevelDcx, A | MeasurementGroup.Meters },
            { MeasurementType.ResistanceDcx, A | MeasurementGroup.Meters },
            { MeasurementType.DigitalErrorRate, A | MeasurementGroup.Meters },
            { MeasurementType.DynamicRange, A | MeasurementGroup.Meters },
            { MeasurementType.Frequency, A | MeasurementGroup.Basic | MeasurementGroup.Meters },
            { MeasurementType.InterchannelPhase, A | MeasurementGroup.Meters },
            { MeasurementType.LevelAndGain, A | MeasurementGroup.Basic | MeasurementGroup.Meters },
            { MeasurementType.LevelRatio, A | MeasurementGroup.Meters },
            { MeasurementType.Noise, A | MeasurementGroup.Basic | MeasurementGroup.Meters },
            { MeasurementType.QpeakNoise, A | MeasurementGroup.Meters },
            { MeasurementType.ModulatedNoise, A | MeasurementGroup.Meters | MeasurementGroup.Distortion },
            { MeasurementType.Psr, A | MeasurementGroup.Meters },
            { MeasurementType.SampleRate, A | MeasurementGroup.Meters },
            { MeasurementType.SignalToNoiseRatio, A | MeasurementGroup.Basic | MeasurementGroup.Meters },
            { MeasurementType.VddRamp, A | MeasurementGroup.Meters },
            { MeasurementType.ThdN, A | MeasurementGroup.Basic | MeasurementGroup.Meters | MeasurementGroup.Distortion },
            { MeasurementType.Sinad, A | MeasurementGroup.Meters | MeasurementGroup.Distortion },
            { MeasurementType.Imd, A | MeasurementGroup.Meters | MeasurementGroup.Distortion },
            { MeasurementType.DimImd, A | MeasurementGroup.Meters | MeasurementGroup.Distortion },
            { MeasurementType.CrosstalkCustom, A | MeasurementGroup.Meters | MeasurementGroup.Crosstalk },
            { MeasurementType.CrosstalkOneChannelDriven, A | MeasurementGroup.Meters | MeasurementGroup.Crosstalk },
            { MeasurementType.CrosstalkOneChannelUndriven, A | MeasurementGroup.Meters | MeasurementGroup.Crosstalk },
            { MeasurementType.SteppedFrequencySweep, A | MeasurementGroup.Basic | MeasurementGroup.Sweeps },
            { MeasurementType.SteppedLevelSweep, A | MeasurementGroup.Basic | MeasurementGroup.Sweeps },
            { MeasurementType.RegulatedFrequencySweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.BandpassFrequencySweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.BandpassLevelSweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.DcLevelSweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.PsrSweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.JitterFrequencySweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.JitterLevelSweep, A | MeasurementGroup.Sweeps },
            { MeasurementType.MaxOutput, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.MaxOutputBurst, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.ImdFrequencySweep, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.ImdLevelSweep, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.DimLevelSweep, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.AnsiS322ImdFrequencySweep, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.Iec60118ImdFrequencySweep, A | MeasurementGroup.Sweeps | MeasurementGroup.Distortion },
            { MeasurementType.CrosstalkFrequencySweepCustom, A | MeasurementGroup.Sweeps | MeasurementGroup.Crosstalk },
            { MeasurementType.CrosstalkFrequencySweepOneChannelDriven, A | MeasurementGroup.Sweeps | MeasurementGroup.Crosstalk },
            { MeasurementType.CrosstalkFrequencySweepOneChannelUndriven, A | MeasurementGroup.Sweeps | MeasurementGroup.Crosstalk },
            { MeasurementType.Pesq, A | MeasurementGroup.Perceptual },
            { MeasurementType.PesqAverage, A | MeasurementGroup.Perceptual },
            { MeasurementType.Polqa, A | MeasurementGroup.Perceptual },
            { MeasurementType.PolqaAverage, A | MeasurementGroup.Perceptual },
            { MeasurementType.PassFail, A },
            { MeasurementType.CompareEncodedBitstream, A },
        };
    }
}
