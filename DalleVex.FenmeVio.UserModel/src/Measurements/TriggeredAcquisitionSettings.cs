/*
 * Holds the settings of a triggered acquisition. The constructor wraps each value of a
 * TriggeredAcquisitionSettingsKind in a typed setting object, registers most of them with a
 * private report serializer, and creates the nested sweep, record-to-file and optional custom
 * processing objects. The interface properties read and write through these setting objects rather
 * than storing values. IncludeTriggerType decides which trigger types are offered, using the
 * hardware's external trigger support, captured once, and flags read from the settings kind on
 * each call. Dispose releases every object and nulls each reference, after which the settings can
 * no longer be used.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om.Common;
using System;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class TriggeredAcquisitionSettings : MarshalByRefObject, IDisposable, ITriggeredAcquisitionSettings
	{
		/// <summary>
		/// Collects the label and setting pairs passed to AddSettingToReport and writes them out in
		/// SerializeReportSettings.
		/// </summary>
		ReportSettingsSerializer _reportSerializer;
		/// <summary>
		/// Copied once from the hardware info at construction; read by IncludeTriggerType for the
		/// external analog trigger.
		/// </summary>
		readonly bool _allowExtTrig;		

		/// <summary>
		/// Kept so that IncludeTriggerType reads GeneratorTriggerActive and IncludeLevelTrigger at
		/// the time of each check; cleared in Dispose.
		/// </summary>
		TriggeredAcquisitionSettingsKind _settings;

		public EnumSetting<TriggerType> TriggerTypeSetting { get; private set; }
		public InputChannelSetting TriggerChannelSetting { get; private set; }
		public InputSelectionIntSetting TriggerInputSetting { get; private set; }
		public DoubleSetting TriggerLevelSetting { get; private set; }
		public DoubleSetting TriggerTimeoutSetting { get; private set; }
		public EnumSetting<LevelSlopeType> LevelSlopeSetting { get; private set; }
		public DoubleSetting DelayTimeSetting { get; private set; }
		public DoubleSetting DelayFramesSetting { get; private set; }
		public BoolSetting UseDelayTimeSetting { get; private set; }
		public SignalAnalyzerBandwidthSetting AnalogInputBandwidthSetting { get; private set; }
		public EnumSetting<AcqLengthType> AcqLenTypeSetting { get; private set; }
		public IntSetting AcqLenSamplesSetting { get; private set; }
		public DoubleSetting AcqLenSecondsSetting { get; private set; }
		public EnumSetting<PdmSignalSource> PdmSignalSourceSetting { get; private set; }
		public NestedSweepSettings NestedSweepSettings { get; private set; }
		public RecordToFileSettings RecordSettings { get; private set; }

		internal TriggeredAcquisitionSettings(TriggeredAcquisitionSettingsKind settings, ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitReferences, SignalPathSetupContext setupContext)
		{
			// IncludeTriggerType, passed as the filter of the trigger type setting, reads
			// _settings and _allowExtTrig, so both are set before that setting is built.
			_settings = settings;
            this._allowExtTrig = setupContext.HardwareInfo.SupportsExtTrig;
            _reportSerializer = new ReportSettingsSerializer();

			AcqLenTypeSetting = new EnumSetting<AcqLengthType>(settings.AcqLengthType, settings.IncludeAcqLenType);
			AddSettingToReport(ReportLabel.Sett_AcquisitionLengthType, AcqLenTypeSetting);

			// The samples and seconds settings are registered under the same report label,
			// Sett_AcquisitionLength.
			AcqLenSamplesSetting = new IntSetting(settings.AcquisitionLengthSamples);
			AddSettingToReport(ReportLabel.Sett_AcquisitionLength, AcqLenSamplesSetting);

			AcqLenSecondsSetting = new DoubleSetting(settings.AcquisitionLengthSeconds, unitReferences);
			AddSettingToReport(ReportLabel.Sett_AcquisitionLength, AcqLenSecondsSetting);

			TriggerTypeSetting = new EnumSetting<TriggerType>(settings.TriggerType, IncludeTriggerType);
			AddSettingToReport(ReportLabel.Sett_TriggerType, TriggerTypeSetting);

			TriggerInputSetting = new InputSelectionIntSetting(settings.TriggerInput, setupContext);
			AddSettingToReport(ReportLabel.Sett_TriggerInput, TriggerInputSetting);

			// The channel setting gets the same TriggerInput value as the input setting above.
			TriggerChannelSetting = new InputChannelSetting(settings.TriggerChannel, setupContext.GetInputVars, settings.TriggerInput);
			AddSettingToReport(ReportLabel.Sett_TriggerChannel, TriggerChannelSetting);

			TriggerLevelSetting = new DoubleSetting(settings.LevelTrigger.TriggerLevel, unitReferences);
			AddSettingToReport(ReportLabel.Sett_TriggerLevel, TriggerLevelSetting);

			LevelSlopeSetting = new EnumSetting<LevelSlopeType>(settings.LevelTrigger.LevelSlope);
			AddSettingToReport(ReportLabel.Sett_TriggerLevelSlope, LevelSlopeSetting);

			TriggerTimeoutSetting = new DoubleSetting(settings.TriggerTimeout, unitReferences);
			AddSettingToReport(ReportLabel.Sett_TriggerTimeout, TriggerTimeoutSetting);

			// Unlike the delay time and delay frames settings, this flag is not added to the
			// report.
			UseDelayTimeSetting = new BoolSetting(settings.UseDelayTime);

			DelayTimeSetting = new DoubleSetting(settings.DelayTime, unitReferences);
			AddSettingToReport(ReportLabel.Sett_TriggerDelayTime, DelayTimeSetting);

			DelayFramesSetting = new DoubleSetting(settings.DelayFrames, unitReferences);
			AddSettingToReport(ReportLabel.Sett_TriggerDelayFrames, DelayFramesSetting);

			AnalogInputBandwidthSetting = new SignalAnalyzerBandwidthSetting(settings.AnalogInputBandwidth, settings.MaxSampleRate);
            AddSettingToReport(ReportLabel.Sett_AnalogInputBandwidth, AnalogInputBandwidthSetting);


            PdmSignalSourceSetting = new EnumSetting<PdmSignalSource>(settings.PdmSignalSource);
            AddSettingToReport(ReportLabel.Sett_PdmSource, PdmSignalSourceSetting);                      

			NestedSweepSettings = new NestedSweepSettings(settings.NestedSweepSettings, unitReferences);

			// Select is deferred, so each input's effective connector is read when the sequence is
			// enumerated, not here.
			RecordSettings = new RecordToFileSettings(settings.RecordFileSettings, false, setupContext.InputSettings.Select(i => i.EffectiveInputConnector), setupContext.AsioInputScalingMode);

            // Properties is created only when custom properties exist; otherwise it stays null,
            // and report writing and disposal reach it through null-conditional calls.
            if (settings.CustomProperties != null)
            {
                Properties = new CustomProcessingProperties(setupContext, settings.CustomProperties.PropertyNames,
                                                            settings.CustomProperties.GetPropertyVar, settings.CustomProperties.GetPropertyActiveType, unitReferences);
            }
        }

		/// <summary>
		/// LoopbackSyncTrigger is offered only while GeneratorTriggerActive is true,
		/// ExternalAnalogTrigger only when the hardware supports it, and LevelTrigger only when
		/// IncludeLevelTrigger is set. Every other type is always offered. Because
		/// GeneratorTriggerActive is read on each call, the same type can be offered at one moment
		/// and refused later.
		/// </summary>
		internal bool IncludeTriggerType(TriggerType type)
		{
			switch (type)
			{
			case TriggerType.LoopbackSyncTrigger:
				return _settings.GeneratorTriggerActive.Value;
			case TriggerType.ExternalAnalogTrigger:
				return _allowExtTrig;
			case TriggerType.LevelTrigger:
				return _settings.IncludeLevelTrigger;
			default:
				return true;
			}
		}

		/// <summary>
		/// Settings appear on the report only under the serializer's own rules unless
		/// alwaysOnReport is true; the last two arguments are always null here.
		/// </summary>
		protected void AddSettingToReport(ReportLabel label, ISetting setting, bool alwaysOnReport = false)
		{
			_reportSerializer.AddSetting(label, setting, alwaysOnReport, null, null);
		}		

		/// <summary>
		/// Section order is custom properties, when present, then the registered settings, then the
		/// recording settings and last the nested sweep.
		/// </summary>
		public void SerializeReportSettings(ReportSection section)
		{
			Properties?.SerializeReportSettings(section);
            _reportSerializer.SerializeReportSettings(section);
			RecordSettings.SerializeReportSettings(section);
			NestedSweepSettings.SerializeReportSettings(section);
		}

		#region Settings Interface

		/// <summary>
		/// Each property forwards to its setting object. TriggerChannel converts between the enum
		/// and its int value in both directions, and TriggerLevel hands out the setting object
		/// itself.
		/// </summary>
		public TriggerType TriggerType { get => TriggerTypeSetting.Value; set => TriggerTypeSetting.Value = value; }
		public IDoubleSetting TriggerLevel => TriggerLevelSetting;
		public LevelSlopeType LevelTriggerSlope { get => LevelSlopeSetting.Value; set => LevelSlopeSetting.Value = value; }
		public AcqLengthType AcquisitionType { get => AcqLenTypeSetting.Value; set => AcqLenTypeSetting.Value = value; }
		public int AcquisitionSamples { get => AcqLenSamplesSetting.Value; set => AcqLenSamplesSetting.Value = value; }
		public double AcquisitionSeconds { get => AcqLenSecondsSetting.Value; set => AcqLenSecondsSetting.Value = value; }
		public InputChannelIndex TriggerChannel { get => (InputChannelIndex)TriggerChannelSetting.Value; set => TriggerChannelSetting.Value = (int)value; }
		public TelviRixInputSelection TriggerInput { get => TriggerInputSetting.InputValue; set => TriggerInputSetting.InputValue = value; }
		public double TriggerTimeout { get => TriggerTimeoutSetting.Value; set => TriggerTimeoutSetting.Value = value; }
		public double DelayTimeInSeconds { get => DelayTimeSetting.Value; set => DelayTimeSetting.Value = value; }
		public bool UseDelayTimeInSeconds { get => UseDelayTimeSetting.Value; set => UseDelayTimeSetting.Value = value; }
		public double DelayTimeInSamples { get => DelayFramesSetting.Value; set => DelayFramesSetting.Value = value; }
		public SignalAnalyzerBandwidthType AnalogInputBandwidth { get => AnalogInputBandwidthSetting.Value; set => AnalogInputBandwidthSetting.Value = value; }
		public PdmSignalSource PdmSignalSource { get => PdmSignalSourceSetting.Value; set => PdmSignalSourceSetting.Value = value; }		
		public INestedSweepSettings NestedSweep => NestedSweepSettings;
		public ISaveAcquisitionToFileSettings SaveToFileSettings => RecordSettings;

		public CustomProcessingProperties Properties { get; private set; }
		#endregion

		#region IDisposable

		public void Dispose()
		{
			this.Dispose(true);
		}

		/// <summary>
		/// The disposing flag is not checked. TriggerLevelSetting, LevelSlopeSetting and Properties
		/// are disposed with null-conditional calls and the rest directly; afterwards every
		/// reference, including _settings, is null.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			AcqLenTypeSetting.Dispose();
			AcqLenTypeSetting = null;

			AcqLenSamplesSetting.Dispose();
			AcqLenSamplesSetting = null;

			AcqLenSecondsSetting.Dispose();
			AcqLenSecondsSetting = null;

			TriggerTypeSetting.Dispose();
			TriggerTypeSetting = null;
			TriggerLevelSetting?.Dispose();
			TriggerLevelSetting = null;
			LevelSlopeSetting?.Dispose();
			LevelSlopeSetting = null;
			TriggerInputSetting.Dispose();
			TriggerInputSetting = null;
			TriggerChannelSetting.Dispose();
			TriggerChannelSetting = null;
			TriggerTimeoutSetting.Dispose();
			TriggerTimeoutSetting = null;

			DelayTimeSetting.Dispose();
			DelayTimeSetting = null;

			DelayFramesSetting.Dispose();
			DelayFramesSetting = null;

			UseDelayTimeSetting.Dispose();
			UseDelayTimeSetting = null;

			AnalogInputBandwidthSetting.Dispose();
            AnalogInputBandwidthSetting = null;

            PdmSignalSourceSetting.Dispose();
            PdmSignalSourceSetting = null;

			NestedSweepSettings.Dispose();
			NestedSweepSettings = null;

			RecordSettings.Dispose();
			RecordSettings = null;

			_reportSerializer.Dispose();
			_reportSerializer = null;

			Properties?.Dispose();
			Properties = null;
            _settings = null;
		}

		#endregion
	}
}
