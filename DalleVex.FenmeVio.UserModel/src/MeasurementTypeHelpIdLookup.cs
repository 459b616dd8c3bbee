/*
 * Maps each listed measurement type to the help context shown for it. The whole table is filled
 * once, in the static constructor, before any code first reads HelpIds. Callers look it up by
 * MeasurementType key. A type with no entry is simply not a key, so the indexer throws
 * KeyNotFoundException for it and TryGetValue returns false. After filling the table, the
 * constructor passes every enum value through CoreUtils.IsObsolete by reflection. Beyond this one
 * table the class keeps no state, and callers need no particular call order.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;


namespace DalleVex.FenmeVio.UserModel
{
	public static class MeasurementTypeHelpIdLookup
	{
		/// <summary>
		/// Being readonly only fixes which dictionary instance the field refers to. The Dictionary
		/// itself stays mutable, so any code that can see this field can still add, replace or
		/// remove entries after the constructor has run.
		/// </summary>
		public static readonly Dictionary<MeasurementType,HelpContextId> HelpIds;

		/// <summary>
		/// The runtime runs this once, before the first access to HelpIds, so callers never see a
		/// half-filled table. If any line here threw, the type would fail to initialize, and every
		/// later access would raise TypeInitializationException.
		/// </summary>
		static MeasurementTypeHelpIdLookup()
		{
			HelpIds = new Dictionary<MeasurementType, HelpContextId>();

			// Entries are set through the indexer, not Add. If the same key were assigned twice,
			// the later line would silently replace the earlier help id instead of throwing.
			HelpIds[MeasurementType.SignalPathSetup] = HelpContextId.SignalPathSetup;
            
			// Help id names need not match the measurement name. For example, THD opens the Level
			// topic and THDN opens Distortion, and further down DataLog maps to MetadataLog.
			HelpIds[MeasurementType.THD] = HelpContextId.Level;
			HelpIds[MeasurementType.THDN] = HelpContextId.Distortion;
            
			// The order of these assignments has no effect on lookups, because the dictionary
			// hashes on the enum value. A new entry can therefore go anywhere in this list.
			HelpIds[MeasurementType.FrequencyResponse] = HelpContextId.FrequencyResponse;
			HelpIds[MeasurementType.SNR] = HelpContextId.SignalToNoiseRatio;
			HelpIds[MeasurementType.CrosstalkOneChannelDriven] = HelpContextId.CrosstalkOneChannelDriven;
			HelpIds[MeasurementType.Phase] = HelpContextId.Phase;
			HelpIds[MeasurementType.DCLevel] = HelpContextId.DCLevel;
			HelpIds[MeasurementType.ContinuousFrequencySweep] = HelpContextId.ContinuousFrequencySweep;
			HelpIds[MeasurementType.SteppedFrequencySweep] = HelpContextId.SteppedFrequencySweep;
			HelpIds[MeasurementType.SteppedAmplitudeSweep] = HelpContextId.SteppedAmplitudeSweep;
			// Each intermodulation variant gets its own topic. The single-point SMPTE, DFD, MOD
			// and CCIF types and their level-sweep and frequency-sweep forms each map to a
			// distinct help id.
			HelpIds[MeasurementType.IMD_SMPTE] = HelpContextId.SMPTE;
			HelpIds[MeasurementType.IMD_DFD] = HelpContextId.DFD;
			HelpIds[MeasurementType.DynamicRangeView] = HelpContextId.DynamicRangeView;
			HelpIds[MeasurementType.IMD_MOD] = HelpContextId.MOD;
			HelpIds[MeasurementType.ScopeFFTView] = HelpContextId.ScopeFFTView;
			HelpIds[MeasurementType.MeasurementRecorder] = HelpContextId.MeasurementRecorder;
			HelpIds[MeasurementType.Multitone] = HelpContextId.Multitone;
			HelpIds[MeasurementType.MOLSweep] = HelpContextId.MOLSweepContext;
			HelpIds[MeasurementType.MaxOutput] = HelpContextId.MaxOutput;
			HelpIds[MeasurementType.MaxOutputBurst] = HelpContextId.MaxOutputBurst;
			HelpIds[MeasurementType.CMRR] = HelpContextId.CmrrContext;
			HelpIds[MeasurementType.CMRR_IEC] = HelpContextId.CmrrIecContext;
			HelpIds[MeasurementType.NoiseView] = HelpContextId.NoiseContext;
			HelpIds[MeasurementType.FrequencyView] = HelpContextId.FrequencyContext;
			HelpIds[MeasurementType.DimMeasurement] = HelpContextId.DimMeasurement;
			HelpIds[MeasurementType.AcousticResponse] = HelpContextId.AcousticResponse;
			HelpIds[MeasurementType.DigitalErrorRate] = HelpContextId.DigitalErrorRate;
			HelpIds[MeasurementType.CrosstalkCustom] = HelpContextId.CrosstalkCustom;
			HelpIds[MeasurementType.CrosstalkOneChannelUndriven] = HelpContextId.CrosstalkOneChannelUndriven;
			HelpIds[MeasurementType.DataLog] = HelpContextId.MetadataLog;
			HelpIds[MeasurementType.ImdLevelSweep_Smpte] = HelpContextId.ImdLevelSweep_SMPTE;
			HelpIds[MeasurementType.DimLevelSweep] = HelpContextId.DimLevelSweep;
			HelpIds[MeasurementType.ImdLevelSweep_Dfd] = HelpContextId.ImdLevelSweep_DFD;
			HelpIds[MeasurementType.ImdLevelSweep_Mod] = HelpContextId.ImdLevelSweep_MOD;
			HelpIds[MeasurementType.BandpassLevelMeasurement] = HelpContextId.BandpassLevelMeasurement;
			HelpIds[MeasurementType.PassFailMeasurement] = HelpContextId.PassFailMeasurement;
			HelpIds[MeasurementType.Imd_CCIF] = HelpContextId.Imd_CCIF;
			HelpIds[MeasurementType.ImdLevelSweep_CCIF] = HelpContextId.ImdLevelSweep_CCIF;
			HelpIds[MeasurementType.PsrMeasurement] = HelpContextId.PsrMeasurement;
			HelpIds[MeasurementType.PsrSweepMeasurement] = HelpContextId.PsrSweepMeasurement;
			HelpIds[MeasurementType.SINAD] = HelpContextId.SINAD;
			HelpIds[MeasurementType.BandpassFrequencySweep] = HelpContextId.BandpassFrequencySweep;
			HelpIds[MeasurementType.BandpassLevelSweep] = HelpContextId.BandpassLevelSweep;
			HelpIds[MeasurementType.NoiseRecorder] = HelpContextId.NoiseRecorder;
			HelpIds[MeasurementType.ImdFrequencySweep_Smpte] = HelpContextId.ImdFrequencySweep_Smpte;
			HelpIds[MeasurementType.CrosstalkFrequencySweepOneChannelUndriven] = HelpContextId.CrosstalkFrequencySweepOneChannelUndriven;
			HelpIds[MeasurementType.QPeakNoiseMeasurement] = HelpContextId.QPeakNoiseMeasurement;
			HelpIds[MeasurementType.ImdFrequencySweep_Mod] = HelpContextId.ImdFrequencySweep_Mod;
			HelpIds[MeasurementType.ImdFrequencySweep_Dfd] = HelpContextId.ImdFrequencySweep_Dfd;
			HelpIds[MeasurementType.ImdFrequencySweep_Ccif] = HelpContextId.ImdFrequencySweep_Ccif;
			HelpIds[MeasurementType.CrosstalkFrequencySweepOneChannelDriven] = HelpContextId.CrosstalkFrequencySweepOneChannelDriven;
			HelpIds[MeasurementType.CrosstalkFrequencySweepCustom] = HelpContextId.CrosstalkFrequencySweepCustom;
            // PESQ and POLQA each have separate topics for the single result and the averaged
            // result, so the Average types are not folded into their base type.
            HelpIds[MeasurementType.Pesq] = HelpContextId.Pesq;
            HelpIds[MeasurementType.PesqAverage] = HelpContextId.PesqAverage;            
            HelpIds[MeasurementType.CompareBitstreamToReference] = HelpContextId.CompareBitstreamToReference;
			HelpIds[MeasurementType.DcLevelSweep] = HelpContextId.DcLevelSweep;
			HelpIds[MeasurementType.VddRamp] = HelpContextId.VddRamp;
            HelpIds[MeasurementType.Polqa] = HelpContextId.Polqa;
            HelpIds[MeasurementType.PolqaAverage] = HelpContextId.PolqaAverage;
            HelpIds[MeasurementType.ModulatedNoise] = HelpContextId.ModulatedNoise;
            HelpIds[MeasurementType.ImpedanceThieleSmallMeasurement] = HelpContextId.ImpedanceThieleSmallMeasurement;
            HelpIds[MeasurementType.LoudspeakerTestMeasurement] = HelpContextId.LoudspeakerTestMeasurement;
            
            // The two Dcx readings, volts and ohms, are separate measurement types, and each
            // points to its own help topic.
            HelpIds[MeasurementType.DcxVolts] = HelpContextId.DcxVolts;
            HelpIds[MeasurementType.DcxOhms] = HelpContextId.DcxOhms;
			HelpIds[MeasurementType.JitterFrequencySweep] = HelpContextId.JitterFrequencySweepMeasurement;
			HelpIds[MeasurementType.JitterLevelSweep] = HelpContextId.JitterLevelSweep;
			HelpIds[MeasurementType.LevelRatio] = HelpContextId.LevelRatioMeasurement;
            HelpIds[MeasurementType.SampleRate] = HelpContextId.SampleRateMeasurement;
            HelpIds[MeasurementType.SignalAcquisition] = HelpContextId.SignalAcquisition;
			HelpIds[MeasurementType.TedsData] = HelpContextId.TedsData;
		    HelpIds[MeasurementType.DelayMeasurement] = HelpContextId.DelayMeasurementHelp;
		    HelpIds[MeasurementType.TransferFunction] = HelpContextId.TransferFunction;
		    HelpIds[MeasurementType.AnsiS322ImdFrequencySweep] = HelpContextId.AnsiS322ImdFrequencySweep;
		    HelpIds[MeasurementType.Iec60118ImdFrequencySweep] = HelpContextId.Iec60118ImdFrequencySweep;
		    
            // DspProgram and Custom are given NoHelp explicitly. A lookup for them therefore finds
            // a key, and callers can tell "no topic" apart from a type that is absent from the
            // table.
            HelpIds[MeasurementType.DspProgram] = HelpContextId.NoHelp;
            HelpIds[MeasurementType.Custom] = HelpContextId.NoHelp;

			// Walks every declared value of the enum, fetches its reflected field by the value's
			// name, and passes that field to CoreUtils.IsObsolete. Nothing in this loop changes
			// the dictionary.
			foreach (MeasurementType measurementType in Enum.GetValues(typeof(MeasurementType)))
			{
			    CoreUtils.IsObsolete(typeof(MeasurementType).GetField(measurementType.ToString()));
			}
        }
	}
}
