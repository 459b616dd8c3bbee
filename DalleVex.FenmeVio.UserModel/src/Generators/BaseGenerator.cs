/*
 * Wraps a generator statevar model as the user-facing generator object: per-channel
 * amplitude/offset settings, per-channel enable switches and report output. The constructor
 * subscribes to the effective output channel count, the optional generator-type scalar and the
 * setup's external-output flag, and Dispose removes those subscriptions. Changes to the channel
 * count rebuild the on/off entries. Changes to the external-output flag raise a property change
 * for GeneratorChannelsActive. Channel reads and writes go through InvokeServices.DoInvoke.
 * SerializeReportSettings writes the square-wave sine mode and the amplitudes, then defers to the
 * base class.
 */
using System;
using System.Collections.ObjectModel;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public abstract class BaseGenerator : GenericBaseGenerator, IGenerator
    {
        protected abstract bool IsBitExact { get; }

        /// <summary>
        /// Holds the statevars this generator reads and writes; Dispose sets it to null.
        /// </summary>
        GeneratorKind _generatorKind;
        /// <summary>
        /// Built once in the constructor from the effective channel count, the amplitude statevars
        /// and the unit references; it becomes null after Dispose, which is why every accessor
        /// below null-checks it.
        /// </summary>
        protected GeneratorChannelCollection LevelSettings { get; private set; }

        /// <summary>
        /// Optional; when the constructor receives null, no type-change subscription is made and
        /// GeneratorTypeChanged is never raised from the statevar.
        /// </summary>
        IScalarKind _generatorType;

        /// <summary>
        /// One entry per effective output channel, rebuilt whenever that count changes.
        /// </summary>
        public ObservableCollection<GeneratorChannelOnOff> GeneratorChannelOn { get; private set; }

        bool _disposed;

        protected BaseGenerator(SignalPathSetupContext setup, GeneratorKind gen,IScalarKind generatorType)
            : base(setup)
        {
            _generatorKind = gen;
            _generatorType = generatorType;
            // Only a non-null generator type is subscribed, and Dispose checks for null the same
            // way before unsubscribing.
            if (_generatorType != null)
                _generatorType.ValueChanged += GeneratorTypeOnValueChanged;
            _generatorKind.EffectiveOutputChannelCount.ValueChanged += NumOutputChannelsChanged;
            LevelSettings = new GeneratorChannelCollection(gen.EffectiveOutputChannelCount, gen.Ampl, setup.UnitReferences);
            SetupContext.IsOutputExternal.ValueChanged += OnOutputChanged;
            // The collection must exist before UpdateGeneratorOnOff runs, or the call would skip
            // filling it.
            GeneratorChannelOn = new ObservableCollection<GeneratorChannelOnOff>();
            UpdateGeneratorOnOff();
        }

        public virtual bool GeneratorChannelsActive
        {
            // True in any mode other than bench; in bench mode true only while the output is
            // external, for example bench mode with an internal output gives false.
            get { return !SetupContext.IsBenchMode || SetupContext.IsOutputExternal.Value; }
        }

              
        public virtual string GeneratorSettingsDisabledMessage
        {
            get { return UserModelResources.GeneratorSettingsDisabledMessage; }
        }

        void OnOutputChanged(object sender, EventArgs e)
        {
            // GeneratorChannelsActive is computed from IsOutputExternal, so its change is
            // announced here; no handler for the bench-mode flag is attached in this class.
            OnPropertyChanged("GeneratorChannelsActive");
        }

        void NumOutputChannelsChanged(object sender, EventArgs e)
        {
            UpdateGeneratorOnOff();
        }

        /// <summary>
        /// Rebuilds the whole list rather than patching it: for example, going from 2 to 4 channels
        /// disposes both old entries and creates four new ones for indices 0 to 3, each bound to
        /// ChannelsEnabled[i].
        /// </summary>
        private void UpdateGeneratorOnOff()
        {
            // The list is null after Dispose and also while the constructor has not yet created
            // it, so a count change arriving then does nothing.
            if (GeneratorChannelOn != null)
            {
                // Each old entry is disposed before Clear so that its resources are released
                // before it leaves the collection.
                foreach (var ch in GeneratorChannelOn)
                    ch.Dispose();

                GeneratorChannelOn.Clear();
                for (int i = 0; i < _generatorKind.EffectiveOutputChannelCount.Value; i++)
                    GeneratorChannelOn.Add(new GeneratorChannelOnOff(i, _generatorKind.ChannelsEnabled[i]));
            }
        }

        public string GetSettingLabel(ISetting setting)
        {
            // Removes every colon from the report label, not just a trailing one.
            return ReportSerializer.GetSettingLabel(setting).Replace(":", "");
        }

        public bool IsAmplClipped
        {
            // Reports false once LevelSettings has been disposed and nulled.
            get { return LevelSettings != null && LevelSettings.IsAmplClipped; }
        }

        /// <summary>
        /// Subscriptions are forwarded straight to the AnyClipped statevar, so handlers stay
        /// attached to it rather than to this object.
        /// </summary>
        public event EventHandler IsAmplClippedChanged
        {
            add { _generatorKind.Ampl.AnyClipped.ValueChanged += value; }
            remove { _generatorKind.Ampl.AnyClipped.ValueChanged -= value; }
        }

        public IArrayLookupKind<IBoolKind_ReadWrite> ChannelsEnabled { get { return _generatorKind.ChannelsEnabled; } }

               
        /// <summary>
        /// Returns null here; subclasses that support looping override it.
        /// </summary>
        public virtual IBoolSetting LoopWfmSetting
        {
            get { return null; }
        }

        public virtual IIntSetting RepeatWfmCountSetting
        {
            get { return null; }
        }

        public IBoolKind_ReadOnly LevelControlActive
        {
            get { return _generatorKind.Ampl.LevelControlActive; }
        }

        public IBoolKind_ReadOnly OffsetControlActive
        {
            get { return _generatorKind.Ampl.OffsetControlActive; }
        }

        public IIncrementDoubleSetting AmplCh1
        {
            get
            {
                // The cast throws InvalidCastException if channel 0's amplitude setting does not
                // implement IIncrementDoubleSetting.
                return LevelSettings == null ? null : (IIncrementDoubleSetting)LevelSettings.GetAmplitudeSetting(0);
            }
        }

        public IDoubleSetting OffsetCh1
        {
            get
            {
                return LevelSettings == null ? null : LevelSettings.GetOffsetSetting(0);
            }
        }

               
        /// <summary>
        /// Return null once disposed; ch is passed to LevelSettings without a range check at this
        /// level.
        /// </summary>
        public IDoubleSetting GetOffset(int ch)
        {
            return LevelSettings==null ? null : LevelSettings.GetOffsetSetting(ch);
        }

               
        public IDoubleSetting GetAmplitude(int ch)
        {
            return LevelSettings == null ? null : LevelSettings.GetAmplitudeSetting(ch);
        }

        public IGeneratorLevels Levels
        {
            get { return LevelSettings; }
        }

        #region IGenerator Members
        
        public virtual GeneratorChannelCollection OutputAmplitude
        {
            get { return LevelSettings; }
        }

        #endregion
        #region IAPxGenerator Members

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            SetChannelEnabled((int)ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The range check and the write run together inside one DoInvoke call, and the check
            // comes first so an out-of-range ch never reaches the ChannelsEnabled indexer; with 2
            // channels only 0 and 1 pass.
            InvokeServices.DoInvoke(() =>
             {
                 UserModelUtils.CheckRange(ch, _generatorKind.EffectiveOutputChannelCount.Value);
                 _generatorKind.ChannelsEnabled[ch].Value = enabled;
             });
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return GetChannelEnabled((int)ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return InvokeServices.DoInvoke(() =>
                                               {
                                                   // Valid indices are 0 to count-1; with 2 effective
                                                   // channels, -1 or 2 falls through to the BadArgument
                                                   // exception.
                                                   if (ch >= 0 && ch < _generatorKind.EffectiveOutputChannelCount.Value)
                                                       return _generatorKind.ChannelsEnabled[ch].Value;
                                                   throw new APException(ResourceService.GetString(APError.BadArgument),
                                                                         APError.BadArgument);
                                               });
        }

        #endregion

        void GeneratorTypeOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnGeneratorTypeChanged();
        }

        /// <summary>
        /// Protected so subclasses can raise the type-change event themselves as well as through
        /// the statevar handler.
        /// </summary>
        protected void OnGeneratorTypeChanged()
        {
            if (GeneratorTypeChanged != null)
                GeneratorTypeChanged(this, EventArgs.Empty);
        }
        public event EventHandler GeneratorTypeChanged;

        public event EventHandler SignalChanged;

        /// <summary>
        /// Subclasses call this to raise SignalChanged; it is a no-op when nobody is subscribed.
        /// </summary>
        protected void FireSignalChanged()
        {
            if (SignalChanged != null) SignalChanged(this, EventArgs.Empty);
        }

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs at most once; the flag is set after the block regardless of the
            // disposing argument.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (LevelSettings != null) LevelSettings.Dispose();
                    LevelSettings = null;
                    if (_generatorType != null)
                    {
                        _generatorType.ValueChanged -= GeneratorTypeOnValueChanged;
                        _generatorType = null;
                    }
                    // The external-output handler is removed first because SetupContext outlives
                    // this generator.
                    if (SetupContext != null)
                    {
                        SetupContext.IsOutputExternal.ValueChanged -= OnOutputChanged;
                    }

                    // Entries are disposed before the list is cleared and nulled, following the
                    // same order as UpdateGeneratorOnOff.
                    foreach (var ch in GeneratorChannelOn)
                        ch.Dispose();

                    if (_generatorKind != null)
                    {
                        _generatorKind.EffectiveOutputChannelCount.ValueChanged -= NumOutputChannelsChanged;
                    }
                    _generatorKind = null;

                    GeneratorChannelOn.Clear();
                    GeneratorChannelOn = null;
                    _generatorKind = null;
                }
            }
            _disposed = true;
        }

        #endregion

        protected virtual bool IncludeAmplitudesOnReport
        {
            // Amplitudes are omitted when the output is external or the generator is bit-exact;
            // both conditions must be false to include them.
            get { return !SetupContext.IsOutputExternal.Value && !IsBitExact; }
        }

        /// <summary>
        /// Whether the generator's settings belong in a report: a generator that is playing is reported. A generator
        /// whose signal is part of the measurement itself (the continuous sweep's chirp) is always reported.
        /// </summary>
        public virtual bool ShouldSerializeForReport()
        {
            // Reads a global flag on the OmManager singleton, so every generator instance returns
            // the same answer at a given moment.
            return OmManager.Instance.IsGeneratorOn;
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            var output = SetupContext.OutputConnector.Value;
            // Square-sine mode is reported only for the analog-style connectors: Analog, XLR and
            // Headphones.
            if (output == OutputConnectorType.Analog || output == OutputConnectorType.XLR || output == OutputConnectorType.Headphones)
            {
                var square = _generatorKind as SquareGeneratorKind;
                // The cast yields null for any generator kind other than SquareGeneratorKind,
                // which skips this block.
                if (square != null && square.AnalogSineMode.IsActive())
                {
                    section.AddSetting(ReportLabel._42_SquareSineMode, ResourceService.GetString(square.AnalogSineMode.Value));
                    // Precision tune is added only for the Fantom sine mode and only when the
                    // hardware reports the Eag part present, written as the localized ON or OFF
                    // string.
                    if (square.AnalogSineMode.Value == AnalogSineGeneratorMode.Fantom && OmManager.Instance.HardwareInfo.IsEagPresent)
                        section.AddSetting(ReportLabel._07_PrecisionTune, square.PrecisionTune.Value ? ResourceService.GetString(ResourceString.ON) : ResourceService.GetString(ResourceString.OFF));
                }
            }
            if (IncludeAmplitudesOnReport)
                SerializeGeneratorAmplitudeSettings(section);
            // The base class adds its settings after this class's entries.
            base.SerializeReportSettings(section);
        }

        /// <summary>
        /// Per-channel callback handed to LevelSettings for each channel; the base version adds
        /// nothing.
        /// </summary>
        protected virtual void SerializeGeneratorAmplitudeChannel(ReportSection section, bool trackFirst, int ch)
        {
        }

        protected virtual void SerializeGeneratorAmplitudeSettings(ReportSection section)
        {
            if (LevelSettings != null)
                LevelSettings.SerializeReportSettings(section, _generatorKind.EffectiveOutputChannelCount.Value, SerializeGeneratorAmplitudeChannel);
        }

    }
}
