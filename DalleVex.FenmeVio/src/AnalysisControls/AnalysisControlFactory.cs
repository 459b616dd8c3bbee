/*
 * Builds the WinForms analysis panel that matches a measurement's UI model. Callers pass a
 * MeasurementUiModel to CreateAnalysisControl or CreateExtraAnalysisControl. Each looks up the
 * model's runtime class name in its own static table and runs the creator stored there. Each
 * creator casts the model's Measurement to its concrete type, builds a control and calls Connect
 * with the settings that control edits. Null comes back when the class name has no entry or a
 * creator declines to build a control, so callers must accept a missing panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenmeVio.UiModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.AnalysisControls {
  /// <summary>
  /// Stateless apart from the two lookup tables, which are filled once by the static field
  /// initializers before any method runs.
  /// </summary>
  static class AnalysisControlFactory {
    /// <summary>
    /// Builds the secondary panel for signal acquisition, which holds the analyzer's custom
    /// property settings. It is reachable only through _extraCreators, so it sits alongside the
    /// main panel from CreateSigAcqControl rather than replacing it.
    /// </summary>
    static Control CreateExtraSignalAcqControl(SignalAcquisitionUiModel model) {
      SignalAcquisitionMeasurement m = (SignalAcquisitionMeasurement) model.Measurement;
      // When the analyzer exposes no custom properties there is nothing to edit, so no control is
      // built.
      if (m.AnalyzerSettings.Properties != null) {
        CustomSettingsControl ctl = new CustomSettingsControl();
        ctl.Connect(m.AnalyzerSettings.Properties, m.ContextRecord.SetupContext);
        return ctl;
      }
      // Null here tells the caller to show no extra panel, the same result as an unregistered
      // model type.
      return null;
    }

    /// <summary>
    /// Returns the main analysis panel for the model, or null when the model is null or its type is
    /// not in _creators.
    /// </summary>
    internal static Control CreateAnalysisControl(MeasurementUiModel model) {
      if (model != null) {
        // Type.Name is the simple class name without namespace, so only the exact runtime class
        // matches. A subclass of a registered model, for example, finds no entry unless its own
        // name is added to the table.
        string key = model.GetType().Name;
        Func<MeasurementUiModel, Control> creator;
        // The default string comparer is ordinal and case-sensitive, so a key must match the class
        // name exactly.
        if (_creators.TryGetValue(key, out creator)) {
          return creator(model);
        }
      }
      return null;
    }

    /// <summary>
    /// Same lookup as CreateAnalysisControl but against _extraCreators, which currently registers
    /// only SignalAcquisitionUiModel. Every other model type yields null. The model is dereferenced
    /// directly, with no null test before GetType.
    /// </summary>
    internal static Control CreateExtraAnalysisControl(MeasurementUiModel model) {
      Func<MeasurementUiModel, Control> creator;
      if (_extraCreators.TryGetValue(model.GetType().Name, out creator)) {
        return creator(model);
      }
      return null;
    }

    /// <summary>
    /// The THD+N panel combines the UI model's input filters with the measurement's filter tuning
    /// type and notch frequency. The jitter level sweep and stepped level sweep creators wire the
    /// same control from the same three sources.
    /// </summary>
    static Control CreateThdNControl(ThdNUiModel model) {
      ThdNMeasurement m = (ThdNMeasurement) model.Measurement;
      ThdNInputFiltersControl ctl = new ThdNInputFiltersControl();
      ctl.Connect(model.InputFilterSettings, m.FilterTuningTypeSetting, m.NotchFilterFrequency);
      return ctl;
    }
    /// <summary>
    /// Both delay calibration variants share one panel type, fed with the output sample rate and
    /// the input-tracks-output flag. Each variant only differs in the measurement class it casts
    /// to.
    /// </summary>
    static Control CreateDelayCalChirpControl(DelayChirpCalibrationUiModel model) {
      DelayChirpCalibrationMeasurement m = (DelayChirpCalibrationMeasurement) model.Measurement;
      DelayChirpCalibrationAnalysisControl ctl = new DelayChirpCalibrationAnalysisControl();
      ctl.Connect(m.OutputSampleRateSetting, m.InputRateTracksOutputSetting);
      return ctl;
    }
    static Control CreateDelayCalControl(DelayCalibrationUiModel model) {
      DelayCalibrationMeasurement m = (DelayCalibrationMeasurement) model.Measurement;
      DelayChirpCalibrationAnalysisControl ctl = new DelayChirpCalibrationAnalysisControl();
      ctl.Connect(m.OutputSampleRateSetting, m.InputRateTracksOutputSetting);
      return ctl;
    }
    /// <summary>
    /// Signal acquisition and signal analyzer reuse SignalAnalyzerAnalysisControl, connected to the
    /// setup context and the analyzer settings.
    /// </summary>
    static Control CreateSigAcqControl(SignalAcquisitionUiModel model) {
      SignalAcquisitionMeasurement m = (SignalAcquisitionMeasurement) model.Measurement;
      SignalAnalyzerAnalysisControl ctl = new SignalAnalyzerAnalysisControl();
      ctl.Connect(m.ContextRecord.SetupContext, m.AnalyzerSettings);
      return ctl;
    }
    /// <summary>
    /// The explicit cast throws InvalidCastException if Measurement is not a TedsDataMeasurement.
    /// The same holds for every creator here that casts rather than using a pattern match.
    /// </summary>
    static Control CreateTedsDataControl(TedsDataUiModel model) {
      TedsAnalysisControl ctl = new TedsAnalysisControl();
      ctl.Connect(((TedsDataMeasurement) model.Measurement));
      return ctl;
    }
    /// <summary>
    /// Level ratio and interchannel phase both use PhaseAnalysisControl. Here the measurement
    /// itself is passed in rather than individual settings.
    /// </summary>
    static Control CreateLevRatioControl(LevelRatioUiModel model) {
      PhaseAnalysisControl ctl = new PhaseAnalysisControl();
      ctl.Connect(((LevelRatioMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateJitterLevSweepControl(JitterLevelSweepUiModel model) {
      JitterLevelSweepMeasurement m = ((JitterLevelSweepMeasurement) model.Measurement);
      ThdNInputFiltersControl ctl = new ThdNInputFiltersControl();
      ctl.Connect(model.InputFilterSettings, m.FilterTuningTypeSetting, m.NotchFilterFrequency);
      return ctl;
    }

    /// <summary>
    /// Unlike the other jitter panel, this one also needs the phase reference channel and the setup
    /// context.
    /// </summary>
    static Control CreateJitterFreqSweepControl(JitterFrequencySweepUiModel model) {
      JitterFrequencySweepMeasurement m = ((JitterFrequencySweepMeasurement) model.Measurement);
      JitterFreqSweepAnalysisControl ctl = new JitterFreqSweepAnalysisControl();
      ctl.Connect(model.InputFilterSettings, m.PhaseRefChannelSetting, m.ContextRecord.SetupContext);
      return ctl;
    }
    /// <summary>
    /// Resistance and DC level DCX measurements share the range control. Its Connect is called with
    /// two different measurement types.
    /// </summary>
    static Control CreateDcxControl(ResistanceDcxUiModel model) {
      DcxMeasurementRangeControl ctl = new DcxMeasurementRangeControl();
      ctl.Connect(((ResistanceDcxMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateDcLevDcxControl(DcLevelDcxUiModel model) {
      DcxMeasurementRangeControl ctl = new DcxMeasurementRangeControl();
      ctl.Connect(((DcLevelDcxMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateModNoiseControl(ModulatedNoiseUiModel model) {
      ModulatedNoiseAnalysisControl ctl = new ModulatedNoiseAnalysisControl();
      ctl.Connect(((ModulatedNoiseMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateVddRampControl(VddRampUiModel model) {
      VddRampAnalysisControl ctl = new VddRampAnalysisControl();
      ctl.Connect(((VddRampMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateCompBitstreamControl(CompareEncodedBitstreamUiModel model) {
      CompareBitstreamAnalysisControl ctl = new CompareBitstreamAnalysisControl();
      ctl.Connect(((CompareEncodedBitstreamMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreatePolqaAvgControl(PolqaAverageUiModel model) {
      PolqaAverageAnalysisControl ctl = new PolqaAverageAnalysisControl();
      ctl.Connect(((PolqaAverageMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreatePolqaControl(PolqaUiModel model) {
      PolqaAnalysisControl ctl = new PolqaAnalysisControl();
      ctl.Connect(((PolqaMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreatePesqAvgControl(PesqAverageUiModel model) {
      PesqAverageAnalysisControl ctl = new PesqAverageAnalysisControl();
      ctl.Connect(((PesqAverageMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreatePesqControl(PesqUiModel model) {
      PesqAnalysisControl ctl = new PesqAnalysisControl();
      ctl.Connect(((PesqMeasurement) model.Measurement));
      return ctl;
    }
    /// <summary>
    /// The three IMD creators (frequency sweep, level sweep and plain IMD) wire ImdAnalysisControl
    /// identically, each passing false as the third Connect argument.
    /// </summary>
    static Control CreateImdFreqSweepControl(ImdFrequencySweepUiModel model) {
      ImdFrequencySweepMeasurement m = ((ImdFrequencySweepMeasurement) model.Measurement);
      ImdAnalysisControl ctl = new ImdAnalysisControl();
      ctl.Connect(m.ImdTypeSetting, m.ModeSetting, false);
      return ctl;
    }
    static Control CreateNoiseRecorderControl(NoiseRecorderUiModel model) {
      NoiseRecorderAnalysisControl ctl = new NoiseRecorderAnalysisControl();
      ctl.Connect(((NoiseRecorderMeasurement) model.Measurement), model.InputFilterSettings);
      return ctl;
    }
    /// <summary>
    /// Uses the THD+N filter panel, but SINAD supplies FilterTuningModeSetting and
    /// FilterTuningFrequency in place of the tuning type and notch frequency the other users of
    /// that control pass.
    /// </summary>
    static Control CreateSinadControl(SinadUiModel model) {
      SinadMeasurement m = ((SinadMeasurement) model.Measurement);
      ThdNInputFiltersControl ctl = new ThdNInputFiltersControl();
      ctl.Connect(model.InputFilterSettings, m.FilterTuningModeSetting, m.FilterTuningFrequency);
      return ctl;
    }

    static Control CreateBpLevControl(BandpassLevelUiModel model) {
      BandpassAnalysisControl ctl = new BandpassAnalysisControl();
      ctl.Connect(((BandpassLevelMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateDimLevSweepControl(DimLevelSweepUiModel model) {
      DimLevelSweepMeasurement m = ((DimLevelSweepMeasurement) model.Measurement);
      DimAnalysisControl ctl = new DimAnalysisControl();
      ctl.Connect(m.DimModeSetting);
      return ctl;
    }
    static Control CreateImdLevSweepControl(ImdLevelSweepUiModel model) {
      ImdLevelSweepMeasurement m = ((ImdLevelSweepMeasurement) model.Measurement);
      ImdAnalysisControl ctl = new ImdAnalysisControl();
      ctl.Connect(m.ImdTypeSetting, m.ModeSetting, false);
      return ctl;
    }
    static Control CreateImdControl(ImdUiModel model) {
      ImdMeasurement m = ((ImdMeasurement) model.Measurement);
      ImdAnalysisControl ctl = new ImdAnalysisControl();
      ctl.Connect(m.ImdTypeSetting, m.ModeSetting, false);
      return ctl;
    }
    static Control CreateDimImdControl(DimImdUiModel model) {
      DimAnalysisControl ctl = new DimAnalysisControl();
      ctl.Connect(((DimImdMeasurement) model.Measurement).DimModeSetting);
      return ctl;
    }
    static Control CreateDigErrRateControl(DigitalErrorRateUiModel model) {
      DigitalErrorRateAnalysisControl ctl = new DigitalErrorRateAnalysisControl();
      ctl.Connect(((DigitalErrorRateMeasurement) model.Measurement));
      return ctl;
    }
    /// <summary>
    /// The burst and square max output creators differ only in the generic argument of
    /// MaxOutputBaseMeasurement they cast to.
    /// </summary>
    static Control CreateMaxOutputBurstControl(MaxOutputBurstUiModel model) {
      MaxOutputBurstMeasurement m = ((MaxOutputBurstMeasurement) model.Measurement);
      MaxOutputAnalysisControl ctl = new MaxOutputAnalysisControl();
      // Every member access goes through the base type
      // MaxOutputBaseMeasurement<BurstGeneratorKind>. The target value, measured channel and setup
      // context read are therefore the ones declared on that base, even if the derived class hides
      // them with new members.
      ctl.Connect(model.InputFilterSettings, ((MaxOutputBaseMeasurement<BurstGeneratorKind>)m).RegulationSettings.TargetValue, ((MaxOutputBaseMeasurement<BurstGeneratorKind>)m).InternalRegulationSettings.MeasuredChannelSetting, ((MaxOutputBaseMeasurement<BurstGeneratorKind>)m).ContextRecord.SetupContext);
      return ctl;
    }
    static Control CreateMaxOutputControl(MaxOutputUiModel model) {
      MaxOutputMeasurement m = ((MaxOutputMeasurement) model.Measurement);
      MaxOutputAnalysisControl ctl = new MaxOutputAnalysisControl();
      // Same wiring as the burst case, with SquareGeneratorKind as the generic argument.
      ctl.Connect(model.InputFilterSettings, ((MaxOutputBaseMeasurement<SquareGeneratorKind>)m).RegulationSettings.TargetValue, ((MaxOutputBaseMeasurement<SquareGeneratorKind>)m).InternalRegulationSettings.MeasuredChannelSetting, ((MaxOutputBaseMeasurement<SquareGeneratorKind>)m).ContextRecord.SetupContext);
      return ctl;
    }

    static Control CreateRegFreqSweepControl(RegulatedFrequencySweepUiModel model) {
      RegulatedFrequencySweepAnalysisControl ctl = new RegulatedFrequencySweepAnalysisControl();
      ctl.Connect(((RegulatedFrequencySweepMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateMultiAnalControl(MultitoneAnalyzerUiModel model) {
      MultitoneAnalysisControl ctl = new MultitoneAnalysisControl();
      ctl.Connect(((MultitoneAnalyzerMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateMetaRecorderControl(MetadataRecorderUiModel model) {
      MetadataRecorderAnalysisControl ctl = new MetadataRecorderAnalysisControl();
      ctl.Connect(((MetadataRecorderMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateMeasRecControl(MeasurementRecorderUiModel model) {
      MeasurementRecorderAnalysisControl ctl = new MeasurementRecorderAnalysisControl();
      ctl.Connect(((MeasurementRecorderMeasurement) model.Measurement));
      return ctl;
    }
    static Control CreateSigAnalControl(SignalAnalyzerUiModel model) {
      SignalAnalyzerMeasurement m = (SignalAnalyzerMeasurement) model.Measurement;
      SignalAnalyzerAnalysisControl ctl = new SignalAnalyzerAnalysisControl();
      ctl.Connect(m.ContextRecord.SetupContext, m.AnalyzerSettings);
      return ctl;
    }
    static Control CreateBpLevSweepControl(BandpassLevelSweepUiModel model) {
      // From here down the creators use a type pattern instead of a cast, so a Measurement of an
      // unexpected type yields null rather than an exception.
      if (model.Measurement is BandpassLevelSweepMeasurement m) {
        BandpassLevelSweepAnalysisControl ctl = new BandpassLevelSweepAnalysisControl();
        ctl.Connect(m);
        return ctl;
      }
      return null;
    }
    /// <summary>
    /// Stepped level sweep reuses the THD+N filter panel. Other stepped and bandpass sweeps get
    /// their own controls connected to the whole measurement.
    /// </summary>
    static Control CreateSteppedLevelControl(SteppedLevelSweepUiModel model) {
      if (model.Measurement is SteppedLevelSweepMeasurement m) {
        ThdNInputFiltersControl ctl = new ThdNInputFiltersControl();
        ctl.Connect(model.InputFilterSettings, m.FilterTuningTypeSetting, m.NotchFilterFrequency);
        return ctl;
      }
      return null;
    }
    static Control CreateSteppedFreqControl(SteppedFrequencySweepUiModel model) {
      if (model.Measurement is SteppedFrequencySweepMeasurement m) {
        SteppedFrequencySweepAnalysisControl ctl = new SteppedFrequencySweepAnalysisControl();
        ctl.Connect(m);
        return ctl;
      }
      return null;
    }
    static Control CreateBandpassFreqSweepControl(BandpassFrequencySweepUiModel model) {
      if (model.Measurement is BandpassFrequencySweepMeasurement m) {
        BandpassFrequencySweepAnalysisControl ctl = new BandpassFrequencySweepAnalysisControl();
        ctl.Connect(m);
        return ctl;
      }
      return null;
    }
    static Control CreateInterchannelPhaseControl(InterchannelPhaseUiModel model) {
      if (model.Measurement is InterchannelPhaseMeasurement m) {
        PhaseAnalysisControl ctl = new PhaseAnalysisControl();
        ctl.Connect(m);
        return ctl;
      }
      return null;
    }
    static Control CreateFreqRespControl(FrequencyResponseUiModel model) {
      if (model.Measurement is FrequencyResponseMeasurement m) {
        ContinuousSweepAnalysisControl ctl = new ContinuousSweepAnalysisControl();
        // The first Connect argument is always null in this factory. Only the additional
        // acquisition time setting is supplied.
        ctl.Connect(null, m.AdditionalAcquisitionTime);
        return ctl;
      }
      return null;
    }
    /// <summary>
    /// Generic creator shared by several model types with no dedicated panel: SNR, noise, dynamic
    /// range, PSR, PSR sweep, DC level sweep and level and gain. It returns null when the model has
    /// no input filter settings.
    /// </summary>
    static Control CreateInputFiltersControl(MeasurementUiModel model) {
      if (model.InputFilterSettings != null) {
        InputFiltersControl ctl = new InputFiltersControl();
        ctl.Connect(model.InputFilterSettings);
        return ctl;
      }
      return null;
    }
    /// <summary>
    /// Both crosstalk custom models get a fresh, unconnected control. The model argument is
    /// ignored.
    /// </summary>
    static Control CreateXtalkCustomControl(MeasurementUiModel m) {
      return new CrosstalkCustomAnalysisControl();
    }
    /// <summary>
    /// Maps a UI model class name to its main-panel creator. Keys are checked against Type.Name, so
    /// renaming a model class silently drops its panel unless the key here changes too. Creators
    /// taking MeasurementUiModel are stored as method groups. The others are wrapped in lambdas
    /// that cast to the concrete model type, and that cast only holds if the key names that type. A
    /// duplicate key would make the initializer throw when the class is first used.
    /// </summary>
    static Dictionary<string, Func<MeasurementUiModel, Control>> _creators = new Dictionary<string, Func<MeasurementUiModel, Control>>() {
      { "FrequencyResponseUiModel", m => CreateFreqRespControl((FrequencyResponseUiModel) m) },
      { "SignalToNoiseRatioUiModel", CreateInputFiltersControl },
      { "CrosstalkCustomUiModel", CreateXtalkCustomControl },
      { "InterchannelPhaseUiModel", m => CreateInterchannelPhaseControl((InterchannelPhaseUiModel) m) },
      { "BandpassFrequencySweepUiModel", m => CreateBandpassFreqSweepControl((BandpassFrequencySweepUiModel) m) },
      { "SteppedFrequencySweepUiModel", m => CreateSteppedFreqControl((SteppedFrequencySweepUiModel) m) },
      { "SteppedLevelSweepUiModel", m => CreateSteppedLevelControl((SteppedLevelSweepUiModel) m) },
      { "BandpassLevelSweepUiModel", m => CreateBpLevSweepControl((BandpassLevelSweepUiModel) m) },
      { "SignalAnalyzerUiModel", m => CreateSigAnalControl((SignalAnalyzerUiModel) m) },
      { "MeasurementRecorderUiModel", m => CreateMeasRecControl((MeasurementRecorderUiModel) m) },
      { "MetadataRecorderUiModel", m => CreateMetaRecorderControl((MetadataRecorderUiModel) m) },
      { "MultitoneAnalyzerUiModel", m => CreateMultiAnalControl((MultitoneAnalyzerUiModel) m) },
      { "RegulatedFrequencySweepUiModel", m => CreateRegFreqSweepControl((RegulatedFrequencySweepUiModel) m) },
      { "MaxOutputUiModel", m => CreateMaxOutputControl((MaxOutputUiModel) m) },
      { "MaxOutputBurstUiModel", m => CreateMaxOutputBurstControl((MaxOutputBurstUiModel) m) },
      { "NoiseUiModel", CreateInputFiltersControl },
      { "DigitalErrorRateUiModel", m => CreateDigErrRateControl((DigitalErrorRateUiModel) m) },
      { "DynamicRangeUiModel", CreateInputFiltersControl },
      { "DimImdUiModel", m => CreateDimImdControl((DimImdUiModel) m) },
      { "ImdUiModel", m => CreateImdControl((ImdUiModel) m) },
      { "ImdLevelSweepUiModel", m => CreateImdLevSweepControl((ImdLevelSweepUiModel) m) },
      { "DimLevelSweepUiModel", m => CreateDimLevSweepControl((DimLevelSweepUiModel) m) },
      { "BandpassLevelUiModel", m => CreateBpLevControl((BandpassLevelUiModel) m) },
      { "SinadUiModel", m => CreateSinadControl((SinadUiModel) m) },
      { "NoiseRecorderUiModel", m => CreateNoiseRecorderControl((NoiseRecorderUiModel) m) },
      { "ImdFrequencySweepUiModel", m => CreateImdFreqSweepControl((ImdFrequencySweepUiModel) m) },
      { "CrosstalkFrequencySweepCustomUiModel", CreateXtalkCustomControl },
      { "PsrUiModel", CreateInputFiltersControl },
      { "PsrSweepUiModel", CreateInputFiltersControl },
      { "DcLevelSweepUiModel", CreateInputFiltersControl },
      { "LevelAndGainUiModel", CreateInputFiltersControl },
      { "PesqUiModel", m => CreatePesqControl((PesqUiModel) m) },
      { "PesqAverageUiModel", m => CreatePesqAvgControl((PesqAverageUiModel) m) },
      { "PolqaUiModel", m => CreatePolqaControl((PolqaUiModel) m) },
      { "PolqaAverageUiModel", m => CreatePolqaAvgControl((PolqaAverageUiModel) m) },
      { "CompareEncodedBitstreamUiModel", m => CreateCompBitstreamControl((CompareEncodedBitstreamUiModel) m) },
      { "VddRampUiModel", m => CreateVddRampControl((VddRampUiModel) m) },
      { "ModulatedNoiseUiModel", m => CreateModNoiseControl((ModulatedNoiseUiModel) m) },
      { "DcLevelDcxUiModel", m => CreateDcLevDcxControl((DcLevelDcxUiModel) m) },
      { "ResistanceDcxUiModel", m => CreateDcxControl((ResistanceDcxUiModel) m) },
      { "JitterFrequencySweepUiModel", m => CreateJitterFreqSweepControl((JitterFrequencySweepUiModel) m) },
      { "JitterLevelSweepUiModel", m => CreateJitterLevSweepControl((JitterLevelSweepUiModel) m) },
      { "LevelRatioUiModel", m => CreateLevRatioControl((LevelRatioUiModel) m) },
      { "TedsDataUiModel", m => CreateTedsDataControl((TedsDataUiModel) m) },
      { "SignalAcquisitionUiModel", m => CreateSigAcqControl((SignalAcquisitionUiModel) m) },
      { "DelayCalibrationUiModel", m => CreateDelayCalControl((DelayCalibrationUiModel) m) },
      { "DelayChirpCalibrationUiModel", m => CreateDelayCalChirpControl((DelayChirpCalibrationUiModel) m) },
      { "ThdNUiModel", m => CreateThdNControl((ThdNUiModel) m) }
    };
    /// <summary>
    /// Holds creators for panels shown in addition to the main one. Signal acquisition is the only
    /// entry, mapping to the custom-properties panel.
    /// </summary>
    static Dictionary<string, Func<MeasurementUiModel, Control>> _extraCreators = new Dictionary<string, Func<MeasurementUiModel, Control>>() {
      { "SignalAcquisitionUiModel", m => CreateExtraSignalAcqControl((SignalAcquisitionUiModel) m) }
    };
  }
}
