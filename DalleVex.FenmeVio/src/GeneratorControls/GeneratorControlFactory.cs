/*
 * Turns a generator object, or a measurement UI model, into the WinForms control that edits it.
 * For generators, CreateControl takes the runtime type's simple name and looks it up in the
 * Creators table. The matching delegate casts the generator to its concrete type, builds one
 * specific control and binds that generator's settings to it through Connect. A generator whose
 * name is not in the table, but which is a BaseSineGenerator, is handed to
 * GeneratorControlCreator. Otherwise the result is null. CreatePreGenControl works the same way
 * for measurement models through PreControlCreators. The only shared state is the two static
 * lookup tables, which are filled once when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenmeVio.UiModel;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.Reports;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.Properties;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal static class GeneratorControlFactory
    {
        /// <summary>
        /// Keys are simple type names as returned by Type.Name, with no namespace, compared with
        /// the default case-sensitive string comparer. A subclass of a listed type is only matched
        /// if its own name is listed. Some string-literal keys send several names to one shared
        /// cast. For example, a generator whose runtime name is
        /// "Iec60118ImdFrequencySweepGenerator" hits its own entry and is cast to
        /// ImdGenericFrequencySweepGenerator. If an object with a matching name is not of the cast
        /// type, the cast throws InvalidCastException inside the delegate.
        /// </summary>
        private static readonly Dictionary<string, Func<GenericBaseGenerator, BaseGeneratorControl>> Creators = new Dictionary<string, Func<GenericBaseGenerator, BaseGeneratorControl>>
            {
                { nameof(BurstGenerator), gen => CreateBurstGenControl((BurstGenerator)gen) },
                { nameof(ContinuousSweepGenerator), gen => CreateChirpGenControl((ContinuousSweepGenerator)gen) },
                { nameof(DimGenerator), gen => CreateDimGenControl((DimGenerator)gen) },
                { nameof(MultitoneGenerator), gen => CreateMultiGenControl((MultitoneGenerator)gen) },
                { nameof(SignalAnalyzerGenerator), gen => CreateSigAnalGenControl((SignalAnalyzerGenerator)gen) },
                { nameof(SteppedDimSweepGenerator), gen => CreateStepDimGenControl((SteppedDimSweepGenerator)gen) },
                { nameof(CrosstalkOneChannelDrivenGenerator), gen => CreateXtalkOneGenControl((CrosstalkOneChannelDrivenGenerator)gen) },
                { nameof(DynamicRangeGenerator), gen => CreateDynRangeGenControl((DynamicRangeGenerator)gen) },
                { "JitterFrequencySweepGenerator", gen => CreateJitterSweepGenControl((JitterSweepGenerator)gen) },
                { "JitterLevelSweepGenerator", gen => CreateJitterSweepGenControl((JitterSweepGenerator)gen) },
                { nameof(MaxOutputGenerator), gen => CreateMaxOutGenControl((MaxOutputGenerator)gen) },
                { nameof(SinadGenerator), gen => CreateSinadGenControl((SinadGenerator)gen) },
                { nameof(SteppedFrequencySweepGenerator), gen => CreateStepFreqGenControl((SteppedFrequencySweepGenerator)gen) },
                { nameof(SteppedLevelSweepGenerator), gen => CreateStepLevelGenControl((SteppedLevelSweepGenerator)gen) },
                { nameof(IMDSteppedLevelGenerator), gen => CreateImdStepLevGenControl((IMDSteppedLevelGenerator)gen) },
                { nameof(ImdMeasurementGenerator), gen => CreateImdMeasGenControl((ImdMeasurementGenerator)gen) },
                { nameof(RegulatedFrequencySweepGenerator), gen => CreateRegFreqSweepGenControl((RegulatedFrequencySweepGenerator)gen) },
                { nameof(DigitalErrorRateGenerator), gen => CreateDigErrRateGenControl((DigitalErrorRateGenerator)gen) },
                { "AnsiS322ImdFrequencySweepGenerator", gen => CreateImdFreqSweepGenControl((ImdGenericFrequencySweepGenerator)gen) },
                { "Iec60118ImdFrequencySweepGenerator", gen => CreateImdFreqSweepGenControl((ImdGenericFrequencySweepGenerator)gen) },
                { "ImdFrequencySweepGenerator", gen => CreateImdFreqSweepGenControl((ImdGenericFrequencySweepGenerator)gen) },
                { nameof(CrosstalkFrequencySweepGenerator), gen => CreateXtalkFreqSweepGenControl((CrosstalkFrequencySweepGenerator)gen) },
                { nameof(PsrGenerator), gen => CreatePsrGenControl((PsrGenerator)gen) },
                { nameof(PsrSweepGenerator), gen => CreatePsrSweepGenControl((PsrSweepGenerator)gen) },
                { nameof(PesqGenerator), gen => CreatePesqPolqaControl((IPesqPolqaGenerator)gen) },
                { nameof(PolqaGenerator), gen => CreatePesqPolqaControl((IPesqPolqaGenerator)gen) },
                { nameof(DcLevelSweepGenerator), gen => CreateDcLevSweepGenControl((DcLevelSweepGenerator)gen) },
                { nameof(VddRampGenerator), gen => CreateVddRampGenControl((VddRampGenerator) gen) },
                { nameof(DelayCalGenerator), gen => CreateDelayCalGenControl((DelayCalGenerator)gen) },
                { nameof(DelayCalChirpGenerator), gen => CreateDelayCalChirpGenControl((DelayCalChirpGenerator)gen) }
            };
        /// <summary>
        /// Same name-keyed scheme as Creators, but for measurement UI models, and it yields plain
        /// Controls rather than generator controls. Each delegate may still return null when the
        /// model's Measurement is not of the expected kind.
        /// </summary>
        private static readonly Dictionary<string, Func<MeasurementUiModel, Control>> PreControlCreators = new Dictionary<string, Func<MeasurementUiModel, Control>>
        {
            { nameof(MultitoneAnalyzerUiModel), m => CreateMultitonePreGenControl((MultitoneAnalyzerUiModel)m) },
            { nameof(ImdUiModel), m => CreateImdPreGeneratorControl((ImdUiModel)m) },
            { nameof(ImdLevelSweepUiModel), m => CreatePreImdLevGenControl((ImdLevelSweepUiModel)m) },
            { nameof(ImdFrequencySweepUiModel), m => CreatePreImdFreqGenControl((ImdFrequencySweepUiModel)m) }
        };

        private static bool TryGetPreCreator(string name, out Func<MeasurementUiModel, Control> creator) => PreControlCreators.TryGetValue(name, out creator);

        /// <summary>
        /// Returns null in three cases: the measurement is null, its type name has no entry, or the
        /// chosen creator declines the model. Callers must therefore handle null for every input.
        /// </summary>
        internal static Control CreatePreGenControl(MeasurementUiModel measurement)
        {
            if (measurement != null)
            {
                // Only the exact runtime class name is looked up, so a model derived from a listed
                // model type gets no control unless its own name is added.
                string key = measurement.GetType().Name;
                if (TryGetPreCreator(key, out var creator))
                    return creator(measurement);
            }
            return null;
        }

        private static Control CreatePreImdFreqGenControl(ImdFrequencySweepUiModel model)
        {
            // The cast makes this read the Measurement member as declared on MeasurementUiModel.
            // The type pattern fails on null or on any other measurement class, which falls
            // through to the null return.
            if (((MeasurementUiModel)model).Measurement is ImdFrequencySweepMeasurement measurement)
            {
                var combo = new SingleSelectorComboControl();
                // Binds the combo box to the measurement's IMD type setting under the shared IMD
                // type label. The other IMD pre-controls bind the same way.
                combo.Connect(Resources.ImdTypeLabel, measurement.ImdTypeSetting);
                return combo;
            }

            return null;

        }
        private static Control CreatePreImdLevGenControl(ImdLevelSweepUiModel imdLevelSweepUiModel)
        {

            // Same pattern as the frequency-sweep variant, but it requires an
            // ImdLevelSweepMeasurement.
            if (((MeasurementUiModel)imdLevelSweepUiModel).Measurement is ImdLevelSweepMeasurement measurement)
            {
                var combo = new SingleSelectorComboControl();
                combo.Connect(Resources.ImdTypeLabel, measurement.ImdTypeSetting);
                return combo;
            }

            return null;
        }
        private static Control CreateMultitonePreGenControl(MultitoneAnalyzerUiModel m)
        {
            // Multitone is the only pre-control here that is not a selector combo box. It connects
            // the whole measurement object rather than a single setting.
            if (((MeasurementUiModel)m).Measurement is MultitoneAnalyzerMeasurement measurement)
            {
                MultitoneExternalSignalControl mc = new MultitoneExternalSignalControl();
                mc.Connect(measurement);
                return mc;

            }

            return null;
        }

        private static Control CreateImdPreGeneratorControl(ImdUiModel m)
        {
            // Plain IMD measurements get the same IMD type combo box as the sweep variants.
            if (((MeasurementUiModel)m).Measurement is ImdMeasurement measurement)
            {
                var combo = new SingleSelectorComboControl();
                combo.Connect(Resources.ImdTypeLabel, measurement.ImdTypeSetting);
                return combo;
            }

            return null;
        }

        /// <summary>
        /// Exposes only the table lookup. A false result does not mean CreateControl returns null,
        /// because sine generators still have the fallback path below.
        /// </summary>
        internal static bool TryGetCreator(string name,
            out Func<GenericBaseGenerator, BaseGeneratorControl> creator) => Creators.TryGetValue(name, out creator);

        /// <summary>
        /// Returns null for a null generator and for any type that is neither listed nor a
        /// BaseSineGenerator. Individual creators can also return null or throw for settings they
        /// do not handle.
        /// </summary>
        internal static BaseGeneratorControl CreateControl(GenericBaseGenerator gen)
        {
            if (gen != null)
            {
                string genType = gen.GetType().Name;
                // The table is consulted before the sine check. A listed type that also derives
                // from BaseSineGenerator therefore gets its dedicated creator, not the generic
                // sine control.
                if (TryGetCreator(genType, out var creator))
                    return creator(gen);
                // Fallback for unlisted sine generators. Their control is chosen by
                // GeneratorControlCreator from SineGeneratorType.
                if (gen is BaseSineGenerator sineGen)
                    return CreateSineGenControl(sineGen);
            }

            return null;
        }

        private static BaseGeneratorControl CreateDelayCalChirpGenControl(DelayCalChirpGenerator generator)
        {
            // No sweep-points source and no step type, spacing, point count or step size are
            // bound, so the stepped-sweep control shows only level, start/stop frequency,
            // amplitude and offset for this generator.
            BaseGeneratorControl control = new SteppedSweepGeneratorControl();
            ((SteppedSweepGeneratorControl)control).Connect(null, null, Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive, generator.OffsetControlActive, generator.StartFrequency, generator.StopFrequency, null, null, null, null, SteppedSweepGeneratorControl.LevelControlType.FixedVar, null, null, null, UserModelResources.ColumnHeader_Frequency, generator.OutputAmplitude, null, null, generator.OffsetCh1, null, null, Array.Empty<ExtraSweepParam>());
            return control;
        }

        private static BaseGeneratorControl CreateDelayCalGenControl(DelayCalGenerator gen)
        {
            // Binds only channel-1 amplitude and the waveform setting. No offset or level-control
            // flags are passed.
            BaseGeneratorControl control = new DelayCalibrationGeneratorControl();
            ((DelayCalibrationGeneratorControl)control).Connect(gen.AmplCh1, gen.ScopeFriendlyWaveformSetting);
            return control;
        }

        private static BaseGeneratorControl CreateVddRampGenControl(VddRampGenerator gen)
        {
            // The ramp control receives the whole generator and takes its own settings from it.
            BaseGeneratorControl control = new VddRampGeneratorControl();
            ((VddRampGeneratorControl)control).Connect(gen);
            return control;
        }

        private static BaseGeneratorControl CreateDcLevSweepGenControl(DcLevelSweepGenerator generator)
        {
            // The DC sweep is bound through its IInternalSweepGenerator interface with StartStop
            // level control and the multiresults label. Frequency, step and offset slots are
            // passed as null.
            BaseGeneratorControl control = new SteppedSweepGeneratorControl();
            ((SteppedSweepGeneratorControl)control).Connect((IInternalSweepGenerator)generator, null, ResourceService.GetString(ReportLabel.LblMultiresults), null, null, null, SteppedSweepGeneratorControl.LevelControlType.StartStop, null, null, null, generator.SourceName, null, null, null, null, null, null, Array.Empty<ExtraSweepParam>());
            return control;
        }

        private static BaseGeneratorControl CreatePesqPolqaControl(IPesqPolqaGenerator generator)
        {
            // The order of checks matters. IsAverage is tested first, so an averaging generator
            // gets the average control even when its generator type is internal.
            if (generator.IsAverage)
            {
                BaseGeneratorControl control = new PesqAverageGeneratorControl();
                ((PesqAverageGeneratorControl)control).Connect(generator);
                return control;
            }
            if (generator.IsGeneratorTypeInternal)
            {
                BaseGeneratorControl control = new PesqGeneratorControl();
                ((PesqGeneratorControl)control).Connect(generator);
                return control;
            }
            else
            {
                var arbControl = new ArbWfmGenControl();
                // Non-internal, non-average generators are treated as arbitrary-waveform
                // generators. The explicit interface cast throws InvalidCastException at run time
                // if the object does not implement IBaseArbGenerator.
                arbControl.Connect(new GeneratorControlParams((IBaseArbGenerator)generator));
                return arbControl;
            }
        }


        private static BaseGeneratorControl CreatePsrSweepGenControl(PsrSweepGenerator gen)
        {
            // The sweep and single-point variants each connect the whole generator to their own
            // dedicated control.
            BaseGeneratorControl control = new PsrrSweepGeneratorControl();
            ((PsrrSweepGeneratorControl)control).Connect(gen);
            return control;
        }

        private static BaseGeneratorControl CreatePsrGenControl(PsrGenerator gen)
        {
            BaseGeneratorControl control = new PsrrGeneratorControl();
            ((PsrrGeneratorControl)control).Connect(gen);
            return control;
        }

        private static BaseGeneratorControl CreateXtalkFreqSweepGenControl(CrosstalkFrequencySweepGenerator generator)
        {
            // Sweep points and iso spacing come from InternalSweepParams. The step size is read
            // through the ISweepParameters view of SweepParameters. Level is FixedVar with
            // channel-1 amplitude and offset, and no extra sweep parameters.
            BaseGeneratorControl control = new SteppedSweepGeneratorControl();
            ((SteppedSweepGeneratorControl)control).Connect(generator.InternalSweepParams, null, Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive, generator.OffsetControlActive, generator.StartFrequency, generator.StopFrequency, generator.StepTypeSetting, generator.InternalSweepParams.IsoSpacingSetting, generator.NumberOfPointsSetting, ((ISweepParameters)generator.SweepParameters).StepSize, SteppedSweepGeneratorControl.LevelControlType.FixedVar, generator.AnalogSineModeSetting, generator.PrecisionTuneSetting, generator.AnalogAutoRangeSetting, generator.SourceName, generator.OutputAmplitude, null, null, generator.OffsetCh1, null, null, Array.Empty<ExtraSweepParam>());
            return control;
        }

        private static BaseGeneratorControl CreateImdFreqSweepGenControl(ImdGenericFrequencySweepGenerator gen)
        {
            // All three IMD frequency-sweep table keys arrive here with the shared base type.
            BaseGeneratorControl control = new ImdFrequencySweepGeneratorControl();
            ((ImdFrequencySweepGeneratorControl)control).Connect(gen);
            return control;
        }
        private static BaseGeneratorControl CreateImdStepLevGenControl(IMDSteppedLevelGenerator generator)
        {
            // The stepped IMD level control takes the whole generator.
            BaseGeneratorControl control = new SteppedImdSweepGeneratorControl();
            ((SteppedImdSweepGeneratorControl)control).Connect(generator);
            return control;
        }

        private static BaseGeneratorControl CreateDigErrRateGenControl(DigitalErrorRateGenerator generator)
        {
            // The parameter object is built before the type is checked, so it also exists in the
            // PRBS case, where it goes unused.
            var controlParams = new GeneratorControlParams(generator);
            switch (generator.Type)
            {
                case DigitalErrorGeneratorType.PrbsType:
                    // PRBS deliberately yields no control, so the caller sees null just as it does
                    // for an unknown generator type.
                    return null;
                case DigitalErrorGeneratorType.ArbitraryWaveformType:
                    var arbControl = new ArbWfmGenControl();
                    arbControl.Connect(controlParams);
                    return arbControl;
                default:
                    // Any other enum value throws, so a newly added DigitalErrorGeneratorType
                    // needs a case here.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static BaseGeneratorControl CreateRegFreqSweepGenControl(RegulatedFrequencySweepGenerator gen)
        {
            // The regulated sweep binds StartValue under the "requested" label and StopValue under
            // the "measured" label. It adds one extra sweep row for the regulation step count.
            // That row is passed as a single ExtraSweepParam where the other calls pass an array.
            BaseGeneratorControl control = new SteppedSweepGeneratorControl();
            ((SteppedSweepGeneratorControl)control).Connect(gen, null, ResourceService.GetString(ReportLabel.LblRequested), gen.StartValue, null, null, gen.StartFrequency, gen.StopFrequency, gen.StepTypeSetting, gen.InternalSweepParams.IsoSpacingSetting, gen.NumberOfPointsSetting, gen.StepSize, SteppedSweepGeneratorControl.LevelControlType.FixedVar, gen.AnalogSineModeSetting, gen.PrecisionTuneSetting, gen.AnalogAutoRangeSetting, gen.SourceName, null, gen.StopValue, ResourceService.GetString(ReportLabel.LblMeasured), gen.OffsetCh1, null, null, new ExtraSweepParam
            {
                Label = ResourceService.GetString(ReportLabel.LblRegulationSteps),
                Setting = gen.NumStepsSetting
            });
            return control;
        }

        private static BaseGeneratorControl CreateStepLevelGenControl(SteppedLevelSweepGenerator generator)
        {
            // The sine generator type selects between three control layouts. Types not listed get
            // no control.
            switch (generator.SineGeneratorType)
            {
                case SquarewaveGeneratorType.SineSweptLevelType:
                case SquarewaveGeneratorType.GroupDelaySineSweptLevelType:
                case SquarewaveGeneratorType.LogNoiseSweptLevelType:
                {
                    // Sine, group-delay sine and log-noise level sweeps share the standard stepped
                    // control, with StartStop level control, a fixed frequency and the noise shape
                    // setting. The clipping indicator is passed as the second argument.
                    BaseGeneratorControl control = new SteppedSweepGeneratorControl();
                    ((SteppedSweepGeneratorControl)control).Connect((IInternalSweepGenerator)generator,
                        generator.LevelWasClipped, ResourceService.GetString(ReportLabel.LblMultiresults),
                        generator.Frequency, null, null, SteppedSweepGeneratorControl.LevelControlType.StartStop,
                        generator.AnalogSineModeSetting, generator.PrecisionTuneSetting, generator.AnalogAutoRangeSetting,
                        generator.SourceName, null, null, null, generator.Offset, generator.NoiseShapeSetting, null, Array.Empty<ExtraSweepParam>());
                    return control;
                }
                case SquarewaveGeneratorType.SpectrumSinesSweptLevelType:
                case SquarewaveGeneratorType.TwoSineSpectrumSweptLevelType:
                {
                    // Two-component spectrum types use a split frequency/phase control. It also
                    // needs the current output domain from the setup context and the exact sine
                    // type to pick its layout.
                    var control = new SteppedLevelSweepSplitFrequencyPhaseControl();
                    control.Connect(generator,
                        generator.SetupContext.OutputDomain.Value, generator.SineGeneratorType,
                        generator.LevelWasClipped);
                    return control;
                }
                case SquarewaveGeneratorType.BatchSinesSweptLevelType:
                {
                    // Batch sines pass no label and no frequency. This is the only call here that
                    // puts the generator itself in the slot the other stepped-sweep calls leave
                    // null.
                    BaseGeneratorControl control = new SteppedSweepGeneratorControl();
                    ((SteppedSweepGeneratorControl)control).Connect((IInternalSweepGenerator)generator,
                        generator.LevelWasClipped,
                        null, null, null, null, SteppedSweepGeneratorControl.LevelControlType.StartStop,
                        generator.AnalogSineModeSetting, generator.PrecisionTuneSetting, generator.AnalogAutoRangeSetting,
                        generator.SourceName, null, null, null, generator.Offset, null, generator,
                        Array.Empty<ExtraSweepParam>());
                    return control;
                }
                default:
                    return null;
            }
        }

        private static BaseGeneratorControl CreateStepFreqGenControl(SteppedFrequencySweepGenerator generator)
        {
            // The Arb check comes before the input-file check, so an Arb generator never gets the
            // file-input control.
            if (generator.Type == GeneratorType.Arb)
            {
                var arbControl = new ArbWfmGenControl();
                arbControl.Connect(new GeneratorControlParams((IBaseArbGenerator)generator));
                return arbControl;
            }

            // When the setup uses an input file, the file-signal control is bound through the
            // ISignalFileGenerator view of the generator. Its signal settings and mismatch state
            // are added to amplitude and offset.
            if (generator.SetupContext.IsInputFile.Value)
            {
                ISignalFileGenerator wavGen = generator;
                var control = new SignalGeneratorControlForFileInput();
                control.Connect(generator.AmplCh1, generator.OffsetCh1, wavGen.SignalSettings, wavGen.SignalMismatch,
                    generator.LevelControlActive, generator.OffsetControlActive, generator.OutputAmplitude);
                return control;
            }
            else
            {
                // Standard frequency sweep: the generator is bound as its ISweepPoints source,
                // with FixedVar level, full step settings, noise shape and channel-1 offset.
                BaseGeneratorControl control = new SteppedSweepGeneratorControl();
                ((SteppedSweepGeneratorControl)control).Connect((ISweepPoints)generator, null,
                    Resources.ReportLabel_Level, generator.AmplCh1, generator.LevelControlActive,
                    generator.OffsetControlActive, generator.StartFrequency, generator.StopFrequency, generator.StepTypeSetting,
                    generator.InternalSweepParams.IsoSpacingSetting, generator.NumberOfPointsSetting,
                    generator.SweepParameters.StepSize, SteppedSweepGeneratorControl.LevelControlType.FixedVar,
                    generator.AnalogSineModeSetting, generator.PrecisionTuneSetting, generator.AnalogAutoRangeSetting, generator.SourceName,
                    generator.OutputAmplitude, null, null, generator.OffsetCh1, generator.NoiseShapeSetting, null, Array.Empty<ExtraSweepParam>());
                return control;
            }
        }

        private static BaseGeneratorControl CreateSineGenControl(BaseSineGenerator sineGen)
        {
            // One GeneratorControlCreator is built per call from the generator's ControlParams,
            // and it picks the control from SineGeneratorType. Several creators below reuse this
            // same pattern.
            return new GeneratorControlCreator(sineGen.ControlParams)
                .CreateGeneratorControl(sineGen.SineGeneratorType);
        }

        private static BaseGeneratorControl CreateBurstGenControl(BurstGenerator burstGen)
        {
            // The burst control binds signal type, start/stop values, step count and channel-1
            // offset. Amplitude and level flags are not passed.
            BaseGeneratorControl control = new MaxOutputBurstGeneratorControl();
            ((MaxOutputBurstGeneratorControl)control).Connect(burstGen.SignalTypeSetting, burstGen.StartValSetting, burstGen.StopValSetting, burstGen.OffsetCh1, burstGen.NumStepSetting);
            return control;
        }

        private static BaseGeneratorControl CreateChirpGenControl(ContinuousSweepGenerator gen)
        {
            // Only active durations become extra rows, in the fixed order pre-sweep then sweep.
            // For example, with pre-sweep inactive and sweep active, the array holds one row
            // labelled with the sweep time and carrying the duration warning.
            var extraParams = new List<ExtraSweepParam>();
            if (gen.Durations.PreSweep.Active)
            {
                extraParams.Add(
                    new ExtraSweepParam
                    {
                        Label = Resources.PreSweepLabel,
                        Setting = gen.Durations.PreSweep
                    });
            }

            if (gen.Durations.Sweep.Active)
            {
                extraParams.Add(
                    new ExtraSweepParam
                    {
                        Label = Resources.SweepTimeLabel,
                        Setting = gen.Durations.Sweep,
                        Warning = gen.DurationWarning
                    });
            }

            // Both branches use the same control and differ only in which sweep settings are
            // bound.
            BaseGeneratorControl control = new SteppedSweepGeneratorControl();
            // When SweepParamsActive is false, the sweep source and step type, spacing, point
            // count and step size are passed as null. Only start/stop frequency, level and offset
            // remain editable.
            if (gen.SweepParamsActive)
            {
                ((SteppedSweepGeneratorControl)control).Connect(gen.SweepParams, null, Resources.ReportLabel_Level, gen.AmplCh1, gen.LevelControlActive, gen.OffsetControlActive,
                    gen.StartFrequency, gen.StopFrequency, gen.SweepParams.SweepStepTypeSetting, gen.SweepParams.IsoSpacingSetting,
                    gen.SweepParams.NumberOfPointsSetting, gen.SweepParams.StepSize,
                    SteppedSweepGeneratorControl.LevelControlType.FixedVar, null, null, null, UserModelResources.ColumnHeader_Frequency, gen.OutputAmplitude, null, null, gen.OffsetCh1, null, null, extraParams.ToArray());
                return control;
            }
            else
            {
                ((SteppedSweepGeneratorControl)control).Connect(null, null, Resources.ReportLabel_Level, gen.AmplCh1, gen.LevelControlActive, gen.OffsetControlActive,
                    gen.StartFrequency, gen.StopFrequency, null, null, null, null,
                    SteppedSweepGeneratorControl.LevelControlType.FixedVar, null, null, null, UserModelResources.ColumnHeader_Frequency, gen.OutputAmplitude, null, null, gen.OffsetCh1, null, null, extraParams.ToArray());
                return control;

            }
        }

        private static BaseGeneratorControl CreateDimGenControl(DimGenerator dimGen)
        {
            // The dim control binds channel-1 amplitude, waveform choice, auto-range and separate
            // square and sine frequency settings.
            BaseGeneratorControl control = new DimGeneratorControl();
            ((DimGeneratorControl)control)
                .Connect(dimGen.AmplCh1,
                    dimGen.WaveformSetting,
                    dimGen.AnalogAutoRange,
                    dimGen.SquareFreqSetting,
                    dimGen.SineFreqSetting);
            return control;
        }

        private static BaseGeneratorControl CreateMultiGenControl(MultitoneGenerator mtGen)
        {
            // Only the Multi and Arb types are handled. Any other value throws before a control is
            // created.
            switch (mtGen.Type)
            {
                case MultitoneGeneratorType.Multi:
                    BaseGeneratorControl control = new MultitoneGeneratorControl();
                    ((MultitoneGeneratorControl)control).Connect(mtGen);
                    return control;
                case MultitoneGeneratorType.Arb:
                    var arbControl = new ArbWfmGenControl();
                    // Here the generator's own ControlParams are passed instead of building a new
                    // GeneratorControlParams as the other Arb paths do.
                    arbControl.Connect(mtGen.ControlParams);
                    return arbControl;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static BaseGeneratorControl CreateSigAnalGenControl(SignalAnalyzerGenerator saGen)
        {
            // The custom control is used only when the type is the custom-signal type and
            // GeneratorProperties is non-null. A custom type with null properties falls back to
            // the generic sine-based control.
            if (saGen.Type == SquarewaveGeneratorType.SignalAnalyzerWithCustomSignal &&
                saGen.GeneratorProperties != null)
            {
                BaseGeneratorControl control = new CustomGeneratorControl();
                ((CustomGeneratorControl)control)
                    .Connect(saGen.GeneratorProperties, saGen.AmplCh1, saGen.OffsetCh1, saGen.LevelControlActive,
                        saGen.SetupContext, saGen.InternalWaveformSettings);
                return control;
            }
            else
            {
                return new GeneratorControlCreator(saGen.ControlParams)
                    .CreateGeneratorControl(saGen.SineGeneratorType);
            }
        }

        private static BaseGeneratorControl CreateStepDimGenControl(SteppedDimSweepGenerator gen)
        {
            // Connects the whole generator with a fixed true flag.
            BaseGeneratorControl control = new SteppedDimSweepGeneratorControl();
            ((SteppedDimSweepGeneratorControl)control).Connect(gen, true);
            return control;
        }

        private static BaseGeneratorControl CreateXtalkOneGenControl(CrosstalkOneChannelDrivenGenerator gen)
        {
            // Crosstalk with one channel driven has no dedicated control and uses the
            // sine-type-driven creator.
            return new GeneratorControlCreator(gen.ControlParams)
                .CreateGeneratorControl(gen.SineGeneratorType);
        }

        private static BaseGeneratorControl CreateDynRangeGenControl(DynamicRangeGenerator gen)
        {
            // Dynamic range likewise relies on the sine-type-driven creator.
            return new GeneratorControlCreator(gen.ControlParams)
                .CreateGeneratorControl(gen.SineGeneratorType);
        }

        private static BaseGeneratorControl CreateImdMeasGenControl(ImdMeasurementGenerator gen)
        {
            // Only the Typical generator type gets the IMD view control. Every other type falls
            // back to the sine-type-driven creator.
            if (gen.Type == ImdGeneratorType.Typical)
            {
                ImdViewGeneratorControl control;
                // All four listed IMD methods currently produce the same control. The switch
                // mainly rejects other values, which throw before Connect is reached.
                switch (gen.ImdTypeSetting.Value)
                {
                    case IMDType.FastFourierTransforms:
                    case IMDType.PolynomialFit:
                    case IMDType.TwoTone:
                    case IMDType.RealBroadBand:
                    {
                        control = new ImdViewGeneratorControl();

                    } break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // The control receives both the generator and its IMD type setting.
                control.Connect(gen, gen.ImdTypeSetting);
                return control;
            }
            else
            {
                return new GeneratorControlCreator(gen.ControlParams)
                    .CreateGeneratorControl(gen.SineGeneratorType);
            }
        }

        private static BaseGeneratorControl CreateJitterSweepGenControl(JitterSweepGenerator gen)
        {
            // Both jitter table keys land here. The frequency and level variants are told apart
            // only through SineGeneratorType in the creator.
            return new GeneratorControlCreator(gen.ControlParams)
                .CreateGeneratorControl(gen.SineGeneratorType);
        }

        private static BaseGeneratorControl CreateMaxOutGenControl(MaxOutputGenerator gen)
        {
            // All three cases build the same control with the same regulation start/stop values,
            // step count, frequency and offset. They differ only in the sixth and seventh
            // arguments.
            switch (gen.Type)
            {
                case SplitSineGeneratorType.SineType:
                {
                    BaseGeneratorControl control = new MaxOutputGeneratorControl();
                    ((MaxOutputGeneratorControl)control).Connect(gen.RegulationSettings.StartValue, gen.RegulationSettings.StopValue, gen.RegulationSettings.NumStepsSetting,
                        gen.Frequency, gen.OffsetCh1, null, null, gen.AnalogSineModeSetting, gen.PrecisionTuneSetting);
                    return control;
                }
                case SplitSineGeneratorType.SpectrumType:
                {
                    BaseGeneratorControl control = new MaxOutputGeneratorControl();
                    ((MaxOutputGeneratorControl)control).Connect(gen.RegulationSettings.StartValue, gen.RegulationSettings.StopValue, gen.RegulationSettings.NumStepsSetting,
                        gen.Frequency, gen.OffsetCh1, gen.SineDual.FrequencyB, null, gen.AnalogSineModeSetting, gen.PrecisionTuneSetting);
                    return control;
                }
                case SplitSineGeneratorType.SpectrumPhaseType:
                {
                    BaseGeneratorControl control = new MaxOutputGeneratorControl();
                    ((MaxOutputGeneratorControl)control).Connect(gen.RegulationSettings.StartValue, gen.RegulationSettings.StopValue, gen.RegulationSettings.NumStepsSetting,
                        gen.Frequency, gen.OffsetCh1, null, gen.SineVarPhase.PhaseB, gen.AnalogSineModeSetting, gen.PrecisionTuneSetting);
                    return control;
                }
                default:
                    // Any other split sine type throws before a control is created.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private static BaseGeneratorControl CreateSinadGenControl(SinadGenerator gen)
        {
            // SINAD uses the same sine-type-driven creator as the fallback path in CreateControl.
            return new GeneratorControlCreator(gen.ControlParams)
                .CreateGeneratorControl(gen.SineGeneratorType);
        }
    }
}
