/*
 * Builds the user-model view of a continuous (chirp) sweep generator from a ChirpBaseSettingsKind.
 * The constructor wraps each state variable in a setting object and registers several of them for
 * the report. It then groups those same instances into Durations, Frequencies, Levels and
 * AudioFileSettings facades, so every path reads and writes one shared object. Changes to the
 * active flag, sweep type, step type and output domain become property-change notifications. Every
 * SaveWaveform overload ends in the save action taken from the settings, and Dispose unhooks and
 * disposes everything on its first call.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Generators
{
	public class ContinuousSweepGenerator : BaseGenerator, IContinuousSweepPilotGenerator, IContinuousSweepGenerator
	{

		/// <summary>
		/// Holds the pilot-tone duration, silence, frequency and level settings, which are shared
		/// with _durations, _frequencies, _levels and report serialization.
		/// </summary>
		private PilotGenerationSettings _pilotSettings;
		private DoubleSetting _channelDelaySetting;

		private DoubleSetting _additionalPostSilenceSetting;
		private DoubleSetting _additionalAcquisitionTimeSetting;
		/// <summary>
		/// The same state variable backs ChannelCountSetting and the pilot settings, and
		/// EffectiveOutputChannelCount exposes it directly.
		/// </summary>
		private IIntKind_ReadWrite _effectiveOutputChannelCount;
		private readonly IBoolKind_ReadOnly _pilotActive;
		private readonly IBoolKind_ReadOnly _offsetActive;
		private IBoolKind_ReadWrite _trackFirstLevel;
		/// <summary>
		/// Comes from the settings object, and all three SaveWaveform overloads finally call it.
		/// </summary>
		private readonly Action<AudioFileState, MeasurementProgressEventHandler> _saveAction;
		private IEnumKind_ReadOnly<FastFrequencyResponseSweepType> _sweepType;
		private readonly IBoolKind_ReadOnly _activeOutputExternal;
		private bool _disposed;

		/// <summary>
		/// Order matters here: _pilotSettings must exist before its settings are added to the
		/// report, and the four facades are built last because they take the already-constructed
		/// setting objects.
		/// </summary>
		internal ContinuousSweepGenerator(SignalPathSetupContext setup, ChirpBaseSettingsKind settings)
			: base(setup, settings.Generator, settings.Generator.StartFreq)
		{
			// _active is assigned here instead of being readonly, and its handler is removed again
			// in Dispose.
			this._active = settings.GenerateAvailable;
			this._active.ValueChanged += this.OnActiveChanged;
			this._saveAction = settings.SaveGeneratorWaveform;
			this._sweepType = settings.SweepType;
			this._sweepType.ValueChanged += this.OnSweepTypeChanged;

			SampleRateSetting = new DoubleSetting(
				settings.Generator.SampleRate, 
				setup.UnitReferences)
			{
				IsSampleRate = true
			};

			_effectiveOutputChannelCount = settings.Generator.EffectiveOutputChannelCount;
			_activeOutputExternal = settings.Generator.ActiveOutputExternal;
			// ChannelCountSetting and _effectiveOutputChannelCount wrap the same state variable,
			// so a ChannelCount write shows up in both.
			ChannelCountSetting = new IntSetting(_effectiveOutputChannelCount);
			_trackFirstLevel = settings.Generator.Ampl.TrackFirst;
			_offsetActive = settings.Generator.Ampl.OffsetActive;
			_pilotActive = settings.Generator.Pilot.Active;
			_pilotSettings = new PilotGenerationSettings(setup, settings.Generator.EffectiveOutputChannelCount, settings.Generator.Ampl.ForceClipProposal, settings.Generator.Pilot, settings.Generator.Ampl.TrackFirst, settings.Generator.Ampl.GenEqSettings.EqType);
			// Each frequency setting pairs the requested value with its clipped counterpart from
			// the generator state.
			StartFreqSetting = new DoubleSetting(settings.Generator.StartFreq, settings.Generator.StartFreqClipped, setup.UnitReferences);
			StopFreqSetting = new DoubleSetting(settings.Generator.StopFreq, settings.Generator.StopFreqClipped, setup.UnitReferences);
			// The amplitude unit is passed as a lambda, so it is resolved from AmplCh1 on each
			// call and not once at construction.
			SweepParams = new BasicSweepParameters(settings.Generator.SweepParams, setup.UnitReferences, () => UnitServices.GetUnitFromStringExact(AmplCh1.Unit, AmplCh1.StateUnit), ReportLabel.GeneratorStartFreq, ReportLabel.GeneratorStopFreq);
			// A change in step type can flip IsoSpacingActive, which depends on StepType.
			SweepParams.StepTypeChanged += this.SweepParamsOnStepTypeChanged;

			// LevelSetting wraps the clipping amplitude, not the per-channel levels, which stay in
			// LevelSettings.
			LevelSetting = new DoubleSetting(settings.Generator.Ampl.ClippingAmplitude, setup.UnitReferences);
			AddSettingToReport(ReportLabel.ContinuousSweepPilotDuration, _pilotSettings.DurationSetting);
			AddSettingToReport(ReportLabel.ContinuousSweepPilotSilenceInterval, _pilotSettings.SilenceIntervalSetting);

			PreSweepDurationSetting = new DoubleSetting(settings.PreSweepDuration, setup.UnitReferences) { IncrementAmount = 0.1 };
			AddSettingToReport(ReportLabel.GeneratorPreSweepDuration, PreSweepDurationSetting);
			DurationSetting = new DoubleSetting(settings.Duration, setup.UnitReferences) { IncrementAmount = 0.1 };
			// The time acquired after the sweep, as the measurement also shows it (the API's generator of a continuous sweep).
			_additionalAcquisitionTimeSetting = new DoubleSetting(settings.Acquisition.ExtraAcqTime, setup.UnitReferences);
			AddSettingToReport(ReportLabel.GeneratorDuration, DurationSetting);
			DurationWarning = new StringReadOnlySetting(settings.DurationWarning);
			_additionalPostSilenceSetting = new DoubleSetting(settings.Generator.AdditionalPostSilence, setup.UnitReferences) { IncrementAmount = 0.1 };
			AddSettingToReport(ReportLabel.GeneratorAdditionalPostSilence, _additionalPostSilenceSetting);
			_channelDelaySetting = new DoubleSetting(settings.ChannelDelay, setup.UnitReferences) { IncrementAmount = 0.1 };
			AddSettingToReport(ReportLabel.ContinuousSweepChannelDelaySetting, _channelDelaySetting);
			IterationsSetting = new IntSetting(settings.Generator.Iterations);
			AddSettingToReport(ReportLabel.ContinuousSweepIterationsSetting, IterationsSetting);
			GeneratedFileSettings = new GeneratedFileSettings(settings.Generator.GeneratedFileSettings, HelpContextId.SaveGeneratorWaveformDialog);

			// Title and LevelSettingsAvailable depend on the output domain, so both are
			// re-announced when it changes.
			SetupContext.OutputDomain.ValueChanged += OnOutputDomainChanged;

			// The facades only hold references to settings this class owns, which is why Dispose
			// still disposes each setting itself after disposing the facades.
			_durations = new Durations(_pilotSettings.Duration, _pilotSettings.SilenceInterval, PreSweepDurationSetting, DurationSetting, _additionalPostSilenceSetting, DurationWarning);
			_frequencies = new Frequencies(StartFreqSetting, StopFreqSetting, _pilotSettings.FrequencySetting);
			// The sweep levels come from LevelSettings and the pilot levels from _pilotSettings,
			// so the Levels facade shows both without copying.
			_levels = new Levels(LevelSettings, _pilotSettings.LevelSettings);
			_audioFileSettings = new AudioFileSettings(SampleRateSetting, ChannelCountSetting);
		}

		private Levels _levels;

		private Frequencies _frequencies;

		private AudioFileSettings _audioFileSettings;

		private Durations _durations;

		/// <summary>
		/// Yields the six state variables whose changes should be observed. The iterator is lazy,
		/// so each enumeration reads the fields as they are at that moment.
		/// </summary>
		public IEnumerable<IScalarKind> ObserveVariables
		{
			get
			{
				yield return _trackFirstLevel;
				yield return _offsetActive;
				yield return _pilotActive;
				yield return _sweepType;
				yield return _effectiveOutputChannelCount;
				yield return _activeOutputExternal;
			}
		}

		private void SweepParamsOnStepTypeChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(IsoSpacingActive));
		}

		public event EventHandler SweepParamsActiveChanged;

		/// <summary>
		/// The event is raised before the notifications. IsoSpacingActive is notified as well
		/// because it is derived from SweepParamsActive.
		/// </summary>
		private void OnSweepTypeChanged(object sender, EventArgs e)
		{
			SweepParamsActiveChanged?.Invoke(this, e);
			OnPropertyChanged(nameof(SweepParamsActive));
			OnPropertyChanged(nameof(IsoSpacingActive));
		}

		#region IContinuousSweepGenerator Members

		public BasicSweepParameters SweepParams { get; private set; }
		/// <summary>
		/// True only for BasicSweep. Any other sweep type disables the basic sweep parameters.
		/// </summary>
		public bool SweepParamsActive => InvokeServices.DoInvoke(() => _sweepType.Value == FastFrequencyResponseSweepType.BasicSweep);
		/// <summary>
		/// Both conditions must hold: BasicSweep with IsoSpacing gives true, while any other sweep
		/// type gives false whatever StepType is.
		/// </summary>
		public bool IsoSpacingActive => InvokeServices.DoInvoke(() => SweepParamsActive && SweepParams.StepType == SweepStepType.IsoSpacing);
		/// <summary>
		/// Always false for this generator, with the chirp-specific message below shown as the
		/// explanation.
		/// </summary>
		public override bool GeneratorChannelsActive => false;
		public override string GeneratorSettingsDisabledMessage => UserModelResources.ChirpGeneratorSettingsDisabledMessage;

		public bool Active
		{
			get { return InvokeServices.DoInvoke(() => _active.Value); }
		}

		private IBoolKind_ReadOnly _active;
		private void OnActiveChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(Active));
		}

		private void OnOutputDomainChanged(object sender, EventArgs e)
		{
			OnPropertyChanged(nameof(Title));
			OnPropertyChanged(nameof(LevelSettingsAvailable));
		}

		public IDoubleSetting Duration
		{
			get { return DurationSetting; }
		}

		public IDoubleSetting PreMeasurementDelay
		{
			get { return PreSweepDurationSetting; }
		}

		public IDoubleSetting AdditionalAcquisitionTime => _additionalAcquisitionTimeSetting;

		/// <summary>
		/// Every output domain except SignalDefinition gets the generator title.
		/// </summary>
		public string Title
		{
			get
			{
				return SetupContext.OutputDomain.Value != OutputDomain.SignalDefinition ?
					UserModelResources.GeneratorTitle : UserModelResources.SignalDefinitionTitle;
			}
		}

		public DoubleSetting StartFreqSetting { get; private set; }

		public DoubleSetting StopFreqSetting { get; private set; }

		public DoubleSetting LevelSetting { get; private set; }

		public IDoubleSetting OffsetSetting => LevelSettings.Channels[0].Offset;

		/// <summary>
		/// False only in bench mode when the output is not external. Outside bench mode it is
		/// always true.
		/// </summary>
		public bool LevelSettingsAvailable
		{
			get
			{
				return !SetupContext.IsBenchMode || SetupContext.IsOutputExternal.Value;
			}
		}

		public DoubleSetting DurationSetting { get; private set; }

		public StringReadOnlySetting DurationWarning { get; private set; }

		public DoubleSetting PreSweepDurationSetting { get; private set; }

		public IDoubleSetting ChannelDelay
		{
			get { return _channelDelaySetting; }
		}

		public DoubleSetting SampleRateSetting { get; private set; }
		public IDoubleSetting SampleRate
		{
			get { return SampleRateSetting; }
		}

		public int ChannelCount
		{
			get { return ChannelCountSetting.Value; }
			// The value and the limit 16 go to UserModelUtils.CheckRange inside DoInvoke before
			// the write, so the write happens only if that check returns normally. The getter is
			// not wrapped.
			set { InvokeServices.DoInvoke(() => { UserModelUtils.CheckRange(value, 16); ChannelCountSetting.Value = value; }); }
		}

		public IIntKind_ReadWrite EffectiveOutputChannelCount => _effectiveOutputChannelCount;

		public IntSetting ChannelCountSetting { get; private set; }

		public ISaveGeneratorFileSettings SaveWaveformFileSettings => GeneratedFileSettings;

		public GeneratedFileSettings GeneratedFileSettings { get; private set; }

		public IntSetting IterationsSetting { get; private set; }
		/// <summary>
		/// Unlike ChannelCount, Iterations writes straight to the setting without a range check.
		/// </summary>
		public int Iterations { get { return IterationsSetting.Value; } set { IterationsSetting.Value = value; } }

		public IDoubleSetting AdditionalPostSweepSilence => _additionalPostSilenceSetting;
		#endregion 

		#region IContinuousSweepPilotGenerator Members

		/// <summary>
		/// The channel index is passed through unchanged to the pilot level collection.
		/// </summary>
		public IDoubleSetting GetPilotLevel(int ch)
		{
			return _pilotSettings.LevelSettings.GetAmplitudeSetting(ch);
		}

		#endregion

		/// <summary>
		/// _disposed makes repeated calls do nothing, and managed members are released only when
		/// disposing is true. base.Dispose runs in the finally, so the base is disposed even if a
		/// member's Dispose throws, though _disposed then stays false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				try
				{
					if (disposing)
					{
						// The facades are disposed first because they only drop their references,
						// and the settings they point to are disposed further down.
						_durations?.Dispose();
						_durations = null;

						_audioFileSettings?.Dispose();
						_audioFileSettings = null;

						_frequencies?.Dispose();
						_frequencies = null;

						_levels?.Dispose();
						_levels = null;

						DurationSetting?.Dispose();
						DurationSetting = null;
						_additionalAcquisitionTimeSetting?.Dispose();
						_additionalAcquisitionTimeSetting = null;

						DurationWarning?.Dispose();
						DurationWarning = null;

						PreSweepDurationSetting?.Dispose();
						PreSweepDurationSetting = null;

						if (SweepParams != null)
						{
							// Unsubscribing before disposing stops SweepParams from calling back
							// into this object while it is being torn down.
							SweepParams.StepTypeChanged -= SweepParamsOnStepTypeChanged;
							SweepParams.Dispose();
							SweepParams = null;
						}

						StartFreqSetting?.Dispose();
						StartFreqSetting = null;

						StopFreqSetting?.Dispose();
						StopFreqSetting = null;

						_pilotSettings?.Dispose();
						_pilotSettings = null;

						_channelDelaySetting.Dispose();
						_channelDelaySetting = null;

						// Removing handlers keeps the state variables' event delegates from
						// holding this object alive.
						_active.ValueChanged -= OnActiveChanged;
						_active = null;

						_sweepType.ValueChanged -= OnSweepTypeChanged;
						_sweepType = null;

						_additionalPostSilenceSetting?.Dispose();
						_additionalPostSilenceSetting = null;

						IterationsSetting?.Dispose();
						IterationsSetting = null;

						SampleRateSetting?.Dispose();
						SampleRateSetting = null;

						LevelSetting?.Dispose();
						LevelSetting = null;

						GeneratedFileSettings?.Dispose();
						GeneratedFileSettings = null;

						ChannelCountSetting?.Dispose();
						ChannelCountSetting = null;

						// SetupContext itself is not cleared, only this object's handler is
						// removed from its OutputDomain.
						SetupContext.OutputDomain.ValueChanged -= OnOutputDomainChanged;
					}

					_disposed = true;
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		protected override bool IsBitExact => false;

		public IDoubleSetting StartFrequency
		{
			get { return StartFreqSetting; }
		}

		public IDoubleSetting StopFrequency
		{
			get { return StopFreqSetting; }
		}

		public IGenEqSettings EQSettings => LevelSettings.EQSettings;

		public IDurations Durations => _durations;

		public IFrequencies Frequencies => _frequencies;

		public ILevels Levels => _levels;

		public IAudioFileSettings AudioFileSettings => _audioFileSettings;

		/// <summary>
		/// Always true, so this generator is included in every report.
		/// </summary>
		public override bool ShouldSerializeForReport()
		{
			return true;
		}

		protected override void SerializeGeneratorAmplitudeChannel(ReportSection section, bool trackFirst, int ch)
		{
			// The + binds only to the channel label, so with trackFirst false and ch = 2 the label
			// is two past ContinuousSweepChannelPilotLevel. The pilot line is added before the
			// base call, so it comes ahead of the sweep amplitude lines.
			section.AddSetting(trackFirst ? ReportLabel.ContinuousSweepTrackFirstPilotLevel : ReportLabel.ContinuousSweepChannelPilotLevel + ch, null, _pilotSettings.LevelSettings.GetAmplitudeSetting(ch));
			base.SerializeGeneratorAmplitudeChannel(section, trackFirst, ch);
		}

		public override void SerializeReportSettings(ReportSection section)
		{
			// These five settings are written before the base class adds its own.
			section.AddSetting(ReportLabel.GeneratorSampleRate, SampleRateSetting);
			section.AddSetting(ReportLabel.GeneratorChannelCount, ChannelCountSetting);
			section.AddSetting(ReportLabel.GeneratorPilotFrequency, _pilotSettings.FrequencySetting);
			section.AddSetting(ReportLabel.GeneratorStartFreq, StartFreqSetting);
			section.AddSetting(ReportLabel.GeneratorStopFreq, StopFreqSetting);
			base.SerializeReportSettings(section);
		}

		/// <summary>
		/// Whether amplitudes are reported is decided by channel 0's Active flag alone.
		/// </summary>
		protected override bool IncludeAmplitudesOnReport => GetAmplitude(0).Active;

		public IBoolKind_ReadWrite TrackFirst => _trackFirstLevel;

		#region Saving

		/// <summary>
		/// Uses the stored file state from GeneratedFileSettings and a progress handler that
		/// ignores all updates.
		/// </summary>
		public void SaveWaveform()
		{
			InvokeServices.DoInvoke(() =>
			{
				SaveWaveform(GeneratedFileSettings.AudioFileState, (percent, message) => { });
			});
		}

		public void SaveWaveform(string folder, string filename, FileAudioType audioType, WavExportBitDepth bitDepth, bool replaceExisting)
		{
			InvokeServices.DoInvoke(() =>
			{
				// The caller's file type is turned into the recorded audio type with
				// Enums.ToRecordedAudioType, and a fresh state is built on each call.
				AudioFileState state = new AudioFileState(folder, filename)
				{
					AudioType = Enums.ToRecordedAudioType(audioType),
					BitDepth = bitDepth,
					Replace = replaceExisting
				};
				SaveWaveform(state, (percent, message) => { });
			});
		}

		/// <summary>
		/// This overload does not wrap the call in DoInvoke itself; the two overloads above do that
		/// before reaching it.
		/// </summary>
		public void SaveWaveform(AudioFileState state, MeasurementProgressEventHandler progress)
		{
			_saveAction(state, progress);
		}

		/// <summary>
		/// Resolves the amplitude unit from channel 1's unit string and state unit with the same
		/// expression as the lambda passed to BasicSweepParameters.
		/// </summary>
		private Unit GetAmplitudeUnit() => UnitServices.GetUnitFromStringExact(AmplCh1.Unit, AmplCh1.StateUnit);

		#endregion
	}
}
