/*
 * Exposes the square wave generator to the user model in two forms: a continuous one that also
 * answers as a sine-with-file and a split-sine-with-file generator, and a batch one. Both forms
 * create split frequency, split phase and burst helpers and a noise shape setting from the one
 * SquareGeneratorKind state object, and both put the noise shape on the report. The continuous
 * form also listens to the state object's frequency and amplitude change requests and steps its
 * Frequency or AmplCh1 setting up or down; it detaches these handlers when disposed. Type
 * properties read the state object's current generator type on each call.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Settings;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using System;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// Three interfaces each declare a Type: the public Type gives the square wave type, and the
    /// two explicit implementations below convert that same value with ToSine or
    /// ToSplitSineWithFile.
    /// </summary>
    public class SquareWithArbGenerator : ContinuousSineWithArbGenerator, ISquareWithArbGenerator, ISplitSineWithArbGenerator, ISineWithArbGenerator
    {
        /// <summary>
        /// Public fields that are cleared to null on dispose; SineDual, SineVarPhase and SineBurst
        /// return these same objects.
        /// </summary>
        public SplitFrequencyGenerator SplitFrequencySettings;
        public SplitPhaseGenerator SplitPhaseSettings;
        public BurstWfmGenerator BurstGeneratorSettings;

        private SquareGeneratorKind _generator;
        private EnumSetting<NoiseShape> _noiseShapeSetting;
        internal SquareWithArbGenerator(MeasurementContextKind context, SquareGeneratorKind gen, IGeneratorOnOff parent)
            : base(context.SetupContext, gen, gen.GeneratorType, parent)
        {
            this._generator = gen;
            // While these handlers are attached, gen holds a reference to this object, until
            // Dispose removes them.
            this._generator.FrequencyChangeRequested += this.GeneratorOnFrequencyChangeRequested;
            this._generator.AmplitudeChangeRequested += this.GeneratorOnAmplitudeChangeRequested;
            SplitFrequencySettings = new SplitFrequencyGenerator(gen.Frequency2, context.UnitReferences, gen.ImdSplit, gen.DualSineAmplRatio, gen.OutputChannelMappings );
            SplitPhaseSettings = new SplitPhaseGenerator(gen.PhaseOffset, gen.PhaseOffsetClip, context.UnitReferences, gen.OutputChannelMappings);
            BurstGeneratorSettings = new BurstWfmGenerator(gen, context.UnitReferences);
            _noiseShapeSetting = new EnumSetting<NoiseShape>(gen.NoiseShape);
            // Registers the noise shape so that it appears in the report under
            // ReportLabel.NoiseShape.
            this.AddSettingToReport(ReportLabel.NoiseShape, _noiseShapeSetting);
        }

        /// <summary>
        /// An isInc of true steps AmplCh1 up and false steps it down through KnobUtil.IncOrDec; an
        /// amplitude request moves only the channel 1 amplitude.
        /// </summary>
        private void GeneratorOnAmplitudeChangeRequested(object sender, bool isInc)
        {
            KnobUtil.IncOrDec(isInc, this.AmplCh1);
        }

        /// <summary>
        /// Same stepping as the amplitude handler, applied to the Frequency setting.
        /// </summary>
        private void GeneratorOnFrequencyChangeRequested(object sender, bool isInc)
        {
            KnobUtil.IncOrDec(isInc, this.Frequency);
        }

        /// <summary>
        /// The Frequency setting's report label is changed before base serialization, so the report
        /// names the value after what it means for the current type: PWM width for PWM bursts,
        /// period for the other burst types. Linear_Ramp and any type not listed get the frequency
        /// label back.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            switch (this._generator.GeneratorType.Value)
            {
                case SquarewaveGeneratorType.PWM_Square_Burst:
                    UpdateSettingLabel(this.Frequency, ReportLabel.PwmWidth);
                    break;
                case SquarewaveGeneratorType.Pulse_Burst:
                case SquarewaveGeneratorType.Square_Burst:
                case SquarewaveGeneratorType.Square_Single_Burst:
                case SquarewaveGeneratorType.Square_Burst_Dual:
                case SquarewaveGeneratorType.Square_Alternate_Burst:
                case SquarewaveGeneratorType.Pulse_Single_Burst:
                    UpdateSettingLabel(this.Frequency, ReportLabel.Period);
                    break;
                // Linear_Ramp shares the default branch, so it gets the plain frequency label back
                // after a burst type has set another one.
                case SquarewaveGeneratorType.Linear_Ramp:
                default:
                    UpdateSettingLabel(this.Frequency, ReportLabel.Frequency);
                    break;
            }
            // The label is set before this call so that the base serialization writes Frequency
            // under the label chosen above; the split helper settings follow.
            base.SerializeReportSettings(section);
            this.SplitFrequencySettings.SerializeReportSettings(section);
            this.SplitPhaseSettings.SerializeReportSettings(section);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are removed before _generator is cleared, since after that there is no
                // reference left to unsubscribe from.
                this._generator.FrequencyChangeRequested -= this.GeneratorOnFrequencyChangeRequested;
                this._generator.AmplitudeChangeRequested -= this.GeneratorOnAmplitudeChangeRequested;
                _generator = null;
                SplitFrequencySettings.Dispose();
                SplitFrequencySettings = null;
                SplitPhaseSettings.Dispose();
                SplitPhaseSettings = null;
                BurstGeneratorSettings.Dispose();
                BurstGeneratorSettings = null;
                _noiseShapeSetting.Dispose();
                _noiseShapeSetting = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GeneratorType and Type return the same value, and ActiveGeneratorTypeIndex reads the
        /// state object's index of the selected type.
        /// </summary>
        public SquarewaveGeneratorType GeneratorType { get { return InvokeServices.DoInvoke(() => this._generator.GeneratorType.Value); } }
        public override int ActiveGeneratorTypeIndex { get { return InvokeServices.DoInvoke(() => this._generator.GeneratorTypeIndex); } }
        public SquarewaveGeneratorType Type { get { return InvokeServices.DoInvoke(() => this._generator.GeneratorType.Value); } }

        [Obsolete("This property is obsolete.", true)]
        public ISplitPhaseGenerator SplitPhase { get { return SplitPhaseSettings; } }

        [Obsolete("This property is obsolete.", true)]
        public ISplitFrequencyGenerator SplitFrequency { get { return SplitFrequencySettings; } }

        public override ISineDualGenerator SineDual { get { return SplitFrequencySettings; } }

        public override ISineVarPhaseGenerator SineVarPhase { get { return SplitPhaseSettings; } }

        public override ISineBurstGeneratorSettings SineBurst { get { return BurstGeneratorSettings; } }

        /// <summary>
        /// Returns the same setting that the NoiseShape property below reads and writes.
        /// </summary>
        public override IEnumSetting<NoiseShape> NoiseShapeSetting { get { return _noiseShapeSetting; } }
        public NoiseShape NoiseShape { get { return _noiseShapeSetting.Value; } set { _noiseShapeSetting.Value = value; } }

        // The sine generator's type (sine or file) for the API; Type here is the square wave generator's.
        GeneratorType ISineWithArbGenerator.Type { get { return InvokeServices.DoInvoke(() => this._generator.GeneratorType.Value.ToSine()); } }

        /// <summary>
        /// The same type value as the public Type, converted for the split sine with file
        /// interface.
        /// </summary>
        SplitSineWithFileGeneratorType ISplitSineWithArbGenerator.Type { get { return InvokeServices.DoInvoke(() => this._generator.GeneratorType.Value.ToSplitSineWithFile()); } }
    }

    /// <summary>
    /// Batch form of the square wave generator, built on BaseSineGenerator; it owns the same
    /// helpers and noise shape setting as the continuous form but has no knob event handlers and
    /// does not relabel Frequency on the report.
    /// </summary>
    public class BatchSquareArbGenerator : BaseSineGenerator, IBatchSquareWithArbGenerator
    {
        private SplitFrequencyGenerator _splitFrequencyGenerator;
        private SplitPhaseGenerator _splitPhaseGenerator;
        private BurstWfmGenerator _burstGenerator;
        private EnumSetting<NoiseShape> _noiseShapeSetting;

        protected SquareGeneratorKind GeneratorKind { get; }

        internal BatchSquareArbGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen) : base(setup, gen, gen.GeneratorType)
        {
            GeneratorKind = gen;
            _splitFrequencyGenerator = new SplitFrequencyGenerator(gen.Frequency2, setup.UnitReferences, gen.ImdSplit, gen.DualSineAmplRatio, gen.OutputChannelMappings);
            _splitPhaseGenerator = new SplitPhaseGenerator(gen.PhaseOffset, gen.PhaseOffsetClip, setup.UnitReferences, gen.OutputChannelMappings);
            _burstGenerator = new BurstWfmGenerator(gen, setup.UnitReferences);
            // IncludeNoiseShape is handed to the setting; this version returns true for every
            // NoiseShape, and derived classes can override it.
            _noiseShapeSetting = new EnumSetting<NoiseShape>(gen.NoiseShape, IncludeNoiseShape);
            this.AddSettingToReport(ReportLabel.NoiseShape, _noiseShapeSetting);
            // Runs once: BurstGen gets the burst helper only if the type is Sine_Burst at
            // construction, and null otherwise. Type reads GeneratorKind, so this line must stay
            // after GeneratorKind is assigned.
            this.ControlParams.BurstGen = this.Type == SquarewaveGeneratorType.Sine_Burst ? _burstGenerator : null;
        }

        internal virtual bool IncludeNoiseShape(NoiseShape noiseShape)
        {
            return true;
        }

        public override IEnumSetting<NoiseShape> NoiseShapeSetting { get { return _noiseShapeSetting; } }

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            this._splitFrequencyGenerator.SerializeReportSettings(section);
            this._splitPhaseGenerator.SerializeReportSettings(section);
        }

        public SquarewaveGeneratorType Type { get { return InvokeServices.DoInvoke(() => this.GeneratorKind.GeneratorType.Value); } }

        [Obsolete("This property is obsolete.", true)]
        public ISplitPhaseGenerator SplitPhase { get { return _splitPhaseGenerator; } }

        [Obsolete("This property is obsolete.", true)]
        public ISplitFrequencyGenerator SplitFrequency { get { return _splitFrequencyGenerator; } }

        public override ISineDualGenerator SineDual { get { return _splitFrequencyGenerator; } }

        public override ISineVarPhaseGenerator SineVarPhase { get { return _splitPhaseGenerator; } }

        public override ISineBurstGeneratorSettings SineBurst { get { return _burstGenerator; } }
        public override int ActiveGeneratorTypeIndex { get { return InvokeServices.DoInvoke(() => this.GeneratorKind.GeneratorTypeIndex); } }

        /// <summary>
        /// Owned helpers and the noise shape setting are disposed only on an explicit dispose;
        /// GeneratorKind is left set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _splitFrequencyGenerator.Dispose();
                _splitFrequencyGenerator = null;
                _splitPhaseGenerator.Dispose();
                _splitPhaseGenerator = null;
                _burstGenerator.Dispose();
                _burstGenerator = null;
                _noiseShapeSetting.Dispose();
                _noiseShapeSetting = null;
            }
            base.Dispose(disposing);
        }

        public NoiseShape NoiseShape { get { return this._noiseShapeSetting.Value; } set { this._noiseShapeSetting.Value = value; } }
    }
}
