/*
 * Wraps the generator state variables of a signal-path setup context in setting objects, which the
 * user model exposes as typed properties. SignalPathSetupGenerator builds all of its settings in
 * the constructor from context.Generator and registers two of them for the report. It creates the
 * loop and repeat waveform settings only in bench mode, so every accessor for those two copes with
 * null. ImdGeneratorSettings wraps the intermodulation (IMD) variables of the same generator kind
 * and forwards change events straight to the underlying variables. When constant values are
 * active, they replace the base amplitude both in OutputAmplitude and in the report, and each
 * Dispose releases its settings before calling the base.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModel.Generators;
    using DalleVex.FenmeVio.UserModelServices;
    using DalleVex.Core;
    using Common = DalleVex.Common;
    using DalleVex.Om.Common;
    using System;

    public class SignalPathSetupGenerator : SquareWithArbGenerator, ISignalPathSetupGenerator, ISplitSineWithArbGenerator, ISineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator, ISplitSineGenerator, ISineBurstGenerator, IBenchModeGenerator
    {
        private IntSetting samplesPerStepSetting;
        private ConstantValuesChannelCollection constantValueSettings;
        /// <summary>
        /// This field and _repeatWfmCountSetting stay null unless the context is in bench mode.
        /// </summary>
        private BoolSetting _loopWfmSetting;
        private IntSetting _repeatWfmCountSetting;

        public OutputChannelSetting outputChannelSetting { get; private set; }

        public BoolSetting AutoOnSetting { get; private set; }

        public ImdGeneratorSettings ImdSettings { get; private set; }
        
        internal SignalPathSetupGenerator(SignalPathSetupContext context, IGeneratorOnOff parent)
          : base(context, context.Generator, parent)
        {
            this.outputChannelSetting = new OutputChannelSetting(context.Generator.SelectedChannel, context.Generator.SelectedChannelLimit, true, false);
            this.samplesPerStepSetting = new IntSetting(context.Generator.SamplesPerStep);
            this.constantValueSettings = new ConstantValuesChannelCollection(this.SetupContext, context.Generator.ConstantValues);
            
            this.ImdSettings = new ImdGeneratorSettings(context.Generator, context.UnitReferences);

            this.AutoOnSetting = new BoolSetting(context.Generator.AutoOn);
            
            // Only the output channel and samples per step are registered here. Amplitude goes
            // into the report through the SerializeGeneratorAmplitudeSettings override below.
            AddSettingToReport(ReportLabel.Output_Channel, outputChannelSetting);
            AddSettingToReport(ReportLabel.Sample_Rate, samplesPerStepSetting);

            // Outside bench mode the waveform loop and repeat settings are never created, so
            // LoopWfmSetting and RepeatWfmCountSetting return null.
            if (context.IsBenchMode)
            {
                this._loopWfmSetting = new BoolSetting(context.Generator.ArbWfmSettings.LoopWfm);
                this._repeatWfmCountSetting = new IntSetting(context.Generator.ArbWfmSettings.RepeatWfmCount);
            }
        }
        
        /// <summary>
        /// The stored setting is one-based and the enum is zero-based. A setting value of 1 reads
        /// as enum value 0, and assigning enum value 2 stores 3.
        /// </summary>
        public SignalPathSetupOutputChannelIndex VerificationChannel
        {
            get
            {
                return (SignalPathSetupOutputChannelIndex)(outputChannelSetting.Value - 1);
            }
            set
            {
                this.outputChannelSetting.Value = (int)value + 1;
            }
        }

        /// <summary>
        /// Amplitude lookups for a channel always go to the constant-value collection, whether or
        /// not it is active.
        /// </summary>
        public override IDoubleSetting GetConstantValueSetting(int ch)
        {
            return this.constantValueSettings.GetAmplitudeSetting(ch);
        }
        
        public IBoolSetting ConstantValuesTrackFirst
        {
            get
            {
                return this.constantValueSettings.TrackFirstSetting;
            }
        }

        /// <summary>
        /// Exposes the same collection as ConstantValues, under the base collection type.
        /// </summary>
        public GeneratorChannelCollection ConstantValuesInternal
        {
            get
            {
                return this.constantValueSettings;
            }
        }

        public IConstantValues ConstantValues
        {
            get
            {
                return this.constantValueSettings;
            }
        }

        public override IIntSetting SamplesPerStepSetting
        {
            get
            {
                return this.samplesPerStepSetting;
            }
        }

        public int SamplesPerStep
        {
            get
            {
                return this.samplesPerStepSetting.Value;
            }
            set
            {
                this.samplesPerStepSetting.Value = value;
            }
        }

        /// <summary>
        /// No setting backs this value; each read derives it from SineGeneratorType through ToSine,
        /// inside InvokeServices.DoInvoke.
        /// </summary>
        public GeneratorType AnalogType
        {
            get
            {
                return Common.InvokeServices.DoInvoke<DalleVex.API.GeneratorType>(() =>
                {
                    return this.SineGeneratorType.ToSine();
                });
            }
        }

        /// <summary>
        /// The error flag is true, so any compiled use of this property fails. The getter returns
        /// the enum default and the setter discards its value.
        /// </summary>
        [Obsolete("Obsolete.  Use Waveform", true)]
        public DiagnosticsGeneratorType DigitalType
        {
            get
            {
                return default(DiagnosticsGeneratorType);
            }
            set
            {
            }
        }
        
        /// <summary>
        /// When constant values are active, the report gets their text, requested with the default
        /// OutputChannelIndex, instead of the base amplitude settings.
        /// </summary>
        protected override void SerializeGeneratorAmplitudeSettings(FenmeVio.UserModel.Reports.ReportSection section)
        {
            if (this.constantValueSettings.IsActive)
            {
                section.AddSetting(ReportLabel.Constant_Values, this.constantValueSettings.GetText(default(OutputChannelIndex)));
            }
            else
            {
                base.SerializeGeneratorAmplitudeSettings(section);
            }
        }

        /// <summary>
        /// Each owned setting is disposed and then set to null. The null checks let a repeated call
        /// skip fields already released, and the base is disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.outputChannelSetting != null)
            {
                this.outputChannelSetting.Dispose();
                this.outputChannelSetting = null;
            }

            if (this.samplesPerStepSetting != null)
            {
                this.samplesPerStepSetting.Dispose();
                this.samplesPerStepSetting = null;
            }

            if (this.constantValueSettings != null)
            {
                this.constantValueSettings.Dispose();
                this.constantValueSettings = null;
            }

            if (this.ImdSettings != null)
            {
                this.ImdSettings.Dispose();
                this.ImdSettings = null;
            }

            // The null-conditional calls cover the case where the context was not in bench mode
            // and these settings were never created.
            this._loopWfmSetting?.Dispose();
            this._loopWfmSetting = null;

            this._repeatWfmCountSetting?.Dispose();
            this._repeatWfmCountSetting = null;

            if (this.AutoOnSetting != null)
            {
                this.AutoOnSetting.Dispose();
                this.AutoOnSetting = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Callers get the constant-value collection while it is active; otherwise they get the
        /// base amplitude collection.
        /// </summary>
        public override GeneratorChannelCollection OutputAmplitude
        {
            get => this.constantValueSettings.IsActive ? 
                this.constantValueSettings : base.OutputAmplitude;
        }
        
        public IImdGeneratorSettings Imd => ImdSettings;

        public bool AutoOn
        {
            get => AutoOnSetting.Value;
            set => AutoOnSetting.Value = value;
        }

        /// <summary>
        /// This is null outside bench mode, so callers of the base-level setting must check for it.
        /// </summary>
        public override IBoolSetting LoopWfmSetting => this._loopWfmSetting;

        public override IIntSetting RepeatWfmCountSetting => this._repeatWfmCountSetting;
        /// <summary>
        /// Without a bench-mode setting, this reads false and assignments are silently dropped.
        /// </summary>
        public bool LoopWaveform
        {
            get => this._loopWfmSetting != null && this._loopWfmSetting.Value;
            set
            {
                if (this._loopWfmSetting != null)
                {
                    this._loopWfmSetting.Value = value;
                }
            }
        }

        /// <summary>
        /// Without a bench-mode setting, this reads 1 and assignments are silently dropped.
        /// </summary>
        public int RepeatWaveformCount
        {
            get => this._repeatWfmCountSetting?.Value ?? 1;
            set
            {
                if (this._repeatWfmCountSetting != null)
                {
                    this._repeatWfmCountSetting.Value = value;
                }
            }
        }

        /// <summary>
        /// Holds one entry per output channel of the setup. It gives an integer view over the
        /// double values that the base collection stores.
        /// </summary>
        internal class ConstantValuesChannelCollection : GeneratorChannelCollection, IConstantValues
        {
            public ConstantValuesChannelCollection(SignalPathSetupContext setup, AmplKind ampl)
              : base(setup.NumOutputChannels, ampl, setup.UnitReferences)
            {
            }

            public void SetValue(OutputChannelIndex ch, int constantValue)
            {
                base.SetValue(ch, (double)constantValue);
            }

            public int GetValue(OutputChannelIndex ch)
            {
                // The cast truncates toward zero, so a stored 2.7 reads back as 2.
                return (int)base.GetValue(ch);
            }
        }
    }

    /// <summary>
    /// Builds its settings from the square generator kind's IMD-related variables, on top of the
    /// output channel mappings of the same generator.
    /// </summary>
    public class ImdGeneratorSettings : OutputChannelMappingsGenerator, IImdGeneratorSettings, IGeneratorChannelAssignments
    {
        private DoubleSetting freq1Setting;
        private DoubleSetting freq2Setting;

        public BoolSetting SplitSetting { get; private set; }

        public EnumSetting<ImdGeneratorSignalType> ImdTypeSetting { get; private set; }

        public DoubleSetting AmplRatioSetting { get; private set; }

        /// <summary>
        /// This reference and _imdTypeVar are kept only so properties and events can reach the
        /// state variables directly. Dispose does not release them.
        /// </summary>
        private readonly IBoolKind_ReadOnly _isDim;

        private readonly IScalarKind _imdTypeVar;

        internal ImdGeneratorSettings(SquareGeneratorKind gen, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
          : base (gen.OutputChannelMappings)
        {
            this.freq1Setting = new DoubleSetting(gen.Frequency.Variable, gen.Frequency.Clipped, unitRefs);
            this.freq2Setting = new DoubleSetting(gen.Frequency2.Variable, gen.Frequency2.Clipped, unitRefs);

            this.SplitSetting = new BoolSetting(gen.ImdSplit);

            // The second argument supplies the validity variable that the enum setting uses
            // alongside the IMD generator type.
            this.ImdTypeSetting = new EnumSetting<DalleVex.API.ImdGeneratorSignalType>(gen.ImdGeneratorType, gen.IsImdGeneratorTypeValid);

            // The null third argument here contrasts with the frequency settings above, which also
            // pass a Clipped variable.
            this.AmplRatioSetting = new DoubleSetting(gen.DualSineAmplRatio, unitRefs, null);

            this._isDim = gen.IsDimImd;

            this._imdTypeVar = gen.ImdGeneratorType;
        }

        public bool IsDim => this._isDim.Value;

        /// <summary>
        /// Handlers attach to the underlying variable's ValueChanged. The cast to IScalarKind is
        /// needed because the read-only bool interface is used for the value itself.
        /// </summary>
        public event EventHandler IsDimChanged
        {
            add
            {
                ((IScalarKind)this._isDim).ValueChanged += value;
            }
            remove
            {
                ((IScalarKind)this._isDim).ValueChanged -= value;
            }
        }
        public IDoubleSetting Frequency1 => this.freq1Setting;

        public IDoubleSetting Frequency2 => this.freq2Setting;

        public ImdGeneratorSignalType SignalType
        {
            get => this.ImdTypeSetting.Value;
            set => this.ImdTypeSetting.Value = value;
        }

        /// <summary>
        /// Handlers attach to the raw type variable, not to ImdTypeSetting. Subscribers are
        /// therefore notified of changes made through any path to that variable.
        /// </summary>
        public event EventHandler SignalTypeChanged
        {
            add
            {
                this._imdTypeVar.ValueChanged += value;
            }
            remove
            {
                this._imdTypeVar.ValueChanged -= value;
            }
        }
        
        public bool Split
        {
            get => this.SplitSetting.Value;
            set => this.SplitSetting.Value = value;
        }
        
        public double Frequency1ToFrequency2AmplitudeRatio
        {
            get => AmplRatioSetting.Value;
            set => AmplRatioSetting.Value = value;
        }

        /// <summary>
        /// Call this at most once. The fields are used without null checks, so a second call throws
        /// NullReferenceException at freq1Setting.
        /// </summary>
        public override void Dispose()
        {
            this.freq1Setting.Dispose();
            this.freq1Setting = null;
            this.freq2Setting.Dispose();
            this.freq2Setting = null;
            this.SplitSetting.Dispose();
            this.SplitSetting = null;
            this.ImdTypeSetting.Dispose();
            this.ImdTypeSetting = null;
            this.AmplRatioSetting.Dispose();
            this.AmplRatioSetting = null;
            base.Dispose();
        }
    }
}
