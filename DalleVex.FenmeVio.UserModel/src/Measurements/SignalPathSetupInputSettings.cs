/*
 * Presents the state of one signal path input as typed setting objects and exposes them through
 * the input and measurand interfaces. The constructor wraps each state variable of the given
 * connector settings, passing predicates that limit which enum values the filter settings include.
 * The interface properties mostly read or write those wrappers, while several read the state
 * directly inside InvokeServices.DoInvoke. SerializeReportSettings writes the connector,
 * measurand, bandwidth and EQ rows for this input into a report section. Dispose releases every
 * wrapper the constructor created.
 */
using System;
using System.Diagnostics.Contracts;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class SignalPathSetupInputSettings : MarshalByRefObject, ISignalPathInputSettings, ISignalPathMeasurandSettings, IDisposable
	{
		/// <summary>
		/// State for one input; its InputIndex chooses the input and offsets every report label
		/// written for it.
		/// </summary>
		private readonly SignalPathInputConnectorSettingsKind _settings;
		private SignalPathSetupContext _setup;

		public InputConnector Connector { get; private set; }
		public IntSetting NumAnalogInputChannelsSetting { get; private set; }
		public EnumSetting<HighpassFilterMode> HighpassFilterSetting { get; private set; }
		public DoubleSetting HighpassFilterFreq { get; private set; }
		public EnumSetting<LowpassFilterModeAnalog> LowpassFilterAnalogSetting { get; private set; }
		public EnumSetting<AdcBandwidth> AdcBandwidthSetting { get; private set; }
		public DoubleSetting LowpassFilterFreqAnalog { get; private set; }
		public EnumSetting<LowpassFilterModeDigital> LowpassFilterDigitalSetting { get; private set; }
		public DoubleSetting LowpassFilterFreqDigital { get; private set; }
		public EnumSetting<SignalPathWeightingFilterType> SignalPathWeightingSetting { get; private set; }
		public InputEqSettingsCollection InputEqSettings { get; private set; }
		public MeasurandSettings MeasurandSettings { get; private set; }

		internal SignalPathSetupInputSettings(Func<SignalPathSetupMeasurement> getSetup, SignalPathSetupContext setup, SignalPathInputConnectorSettingsKind settings, IEnumKind_ReadOnly<DalleVex.API.InputConnectorType> otherConnector = null)
		{
			_setup = setup;
			_settings = settings;
			// Computed once: an input whose index is not below the hardware's MaxInputs is not
			// applicable, so index 1 on one-input hardware gives false.
			IsApplicable = _settings.InputIndex < setup.HardwareInfo.MaxInputs;
			Connector = new InputConnector(_settings.InputConnector, _settings.IncludeConnectorType, otherConnector, _settings.SetInputConnector, _settings.GenMon, setup.AsioInputScalingMode);
			NumAnalogInputChannelsSetting = new IntSetting(setup.NumAnalogInputChannels);
			// IncludeHighpassValue, IncludeAdcBandwidth and IncludeLowpassValue are passed as
			// predicates over the enum values of their settings.
			HighpassFilterSetting = new EnumSetting<HighpassFilterMode>(_settings.HpFilterMode, IncludeHighpassValue);
			HighpassFilterFreq = new DoubleSetting(_settings.HpFilterFreq, setup.UnitReferences);
			LowpassFilterAnalogSetting = new EnumSetting<LowpassFilterModeAnalog>(_settings.LpFilterModeAnalog);
			LowpassFilterFreqAnalog = new DoubleSetting(_settings.LpFilterFreqAnalog, setup.UnitReferences);
			AdcBandwidthSetting = new EnumSetting<AdcBandwidth>(_settings.LpFilterBandwidth, IncludeAdcBandwidth);
			LowpassFilterDigitalSetting = new EnumSetting<LowpassFilterModeDigital>(_settings.LpFilterModeDigital, IncludeLowpassValue);
			LowpassFilterFreqDigital = new DoubleSetting(_settings.LpFilterFreqDigital, setup.UnitReferences);
			SignalPathWeightingSetting = new EnumSetting<SignalPathWeightingFilterType>(_settings.SignalPathWeighting);
			InputEqSettings = new InputEqSettingsCollection(_settings.InputEq, _settings.InputIndex, setup.UnitReferences, setup.SelectInputEqTable, setup.LoadInputEqFile);
			// The measurand settings get the same getSetup delegate and input index, and several
			// ISignalPathMeasurandSettings members below forward to them.
			MeasurandSettings = new MeasurandSettings(getSetup, setup, settings.InputIndex);
		}

		/// <summary>
		/// Keeps a bandwidth only when its sample rate is no higher than the sample rate of the
		/// active signal path's MaxAllowedInputBandwidth. The comparison goes through
		/// Enums.SampleRate rather than enum order, and the limit is read from OmManager.Instance
		/// on every call, not from _setup.
		/// </summary>
		private bool IncludeAdcBandwidth(AdcBandwidth bw)
		{
			var maxBw = OmManager.Instance.ActiveSignalPath.SignalPathSetup.MaxAllowedInputBandwidth;
			double bwSampleRate = Enums.SampleRate(bw);
			double maxBwSampleRate = Enums.SampleRate(maxBw);

			return bwSampleRate <= maxBwSampleRate;
		}

		private bool IncludeHighpassValue(HighpassFilterMode filterType)
		{
			// Any non-zero numeric value of MeasureJitter counts as jitter mode here.
			bool isJitterMode = (int)_settings.MeasureJitter.Value != 0;

			switch (filterType)
			{
				// The 400 Hz filter is withheld for Bridge and BalancedMicrophone connectors and
				// in jitter mode, and offered otherwise.
				case HighpassFilterMode.Hpf400Hz:
					return _settings.EffectiveInputConnector.Value != API.InputConnectorType.Bridge &&
						!isJitterMode && 
						!(_settings.EffectiveInputConnector.Value == InputConnectorType.BalancedMicrophone); // disable 400 Hz high pass filer

				case HighpassFilterMode.Hpf20Hz:
				case HighpassFilterMode.HpfFS80:
					return true;

				// The user-defined filter is offered only in jitter mode, while every mode not
				// listed is offered only outside it; 20 Hz and FS80 are offered in both cases.
				case HighpassFilterMode.HpfUserDefined:
					return isJitterMode;

				default:
					return !isJitterMode;
			}
		}

		private bool IncludeLowpassValue(LowpassFilterModeDigital filterMode)
		{
			// Here the flag is true when MeasureJitter is not Audio, so UserSetting is offered only when
			// jitter is measured. This is the same sense as IncludeHighpassValue.
			bool isJitterMode = (_settings.MeasureJitter.Value != MeasureJitterInputSignal.Audio);

			switch (filterMode)
			{
				case LowpassFilterModeDigital.UserSetting:
					return isJitterMode;

				case LowpassFilterModeDigital.WidebandFs40:
				case LowpassFilterModeDigital.WidebandFs50:
					return true;

				// Any digital low-pass mode other than the three listed throws, so a new enum
				// value needs its own case here.
				default:
					throw new ArgumentOutOfRangeException(nameof(filterMode));
			}
		}

		// --------------------------------------------------------------------
		#region -- ISignalPathInputSettings ------------------------------------

		public string GetInputChannelName(int channel)
		{
			// Reads the name through the measurand channel collection inside
			// InvokeServices.DoInvoke, as the other direct state reads in this class do.
			return InvokeServices.DoInvoke(() => MeasurandSettings.Channels[channel].Name);
		}

		public void SetInputChannelName(int channel, string name)
		{
			// Changing channel names unsupported.
		}

		/// <summary>
		/// Set only by the constructor, from the input index and the hardware input count.
		/// </summary>
		public bool IsApplicable { get; }

		public IInputConnector InputConnector => Connector;

		public HighpassFilterMode HighpassFilter
		{
			get { return HighpassFilterSetting.Value; }
			set { HighpassFilterSetting.Value = value; }
		}

		public double HighpassFilterFrequency
		{
			get { return HighpassFilterFreq.Value; }
			set { HighpassFilterFreq.Value = value; }
		}

		public LowpassFilterModeAnalog LowpassFilterAnalog
		{
			get { return LowpassFilterAnalogSetting.Value; }
			set { LowpassFilterAnalogSetting.Value = value; }
		}

		public AdcBandwidth LowpassFilterAnalogBandwidth
		{
			get { return AdcBandwidthSetting.Value; }
			set { AdcBandwidthSetting.Value = value; }
		}

		public double LowpassFilterFrequencyAnalog
		{
			get { return LowpassFilterFreqAnalog.Value; }
			set { LowpassFilterFreqAnalog.Value = value; }
		}

		public LowpassFilterModeDigital LowpassFilterDigital
		{
			get { return LowpassFilterDigitalSetting.Value; }
			set { LowpassFilterDigitalSetting.Value = value; }
		}

		public double LowpassFilterFrequencyDigital
		{
			get { return LowpassFilterFreqDigital.Value; }
			set { LowpassFilterFreqDigital.Value = value; }
		}

		public SignalPathWeightingFilterType WeightingFilter
		{
			get { return SignalPathWeightingSetting.Value; }
			set { SignalPathWeightingSetting.Value = value; }
		}

		/// <summary>
		/// Whether the input is analog is taken from whether the ADC bandwidth state is active
		/// under the OrInactiveNonDefault rule, not from the connector type.
		/// </summary>
		public bool IsAnalog => InvokeServices.DoInvoke(() => _settings.LpFilterBandwidth.IsActive(ActiveRuleType.OrInactiveNonDefault));

		public int InputChannelCount => InvokeServices.DoInvoke(() => _settings.NumTraces.Value);

		public bool AcousticInput
		{
			get { return InvokeServices.DoInvoke(() => _settings.AcousticInputs.Value); }
			// Writes are ignored; the value comes only from the AcousticInputs state.
			set { }
		}


		/// <summary>
		/// Subscriptions go straight to the state variable's ValueChanged, so this object keeps no
		/// handler list of its own and Dispose does not detach them.
		/// </summary>
		public event EventHandler AcousticInputChanged
		{
			add { _settings.AcousticInputs.ValueChanged += value; }
			remove { _settings.AcousticInputs.ValueChanged -= value; }
		}

		public IInputEqSettingsCollection InputEqChannels => InputEqSettings;

		public bool IsInputConnectorValid => InvokeServices.DoInvoke(() => _settings.InputConnectorValid.Value);
		public DalleVex.API.InputConnectorType EffectiveConnector => InvokeServices.DoInvoke(() => _settings.EffectiveInputConnector.Value);
		public bool EffectiveConnectorActive => InvokeServices.DoInvoke(() => _settings.EffectiveInputConnector.IsActive(ActiveRuleType.OrInactiveNonDefault));

		public event EventHandler IsInputConnectorValidChanged
		{
			add { _settings.InputConnectorValid.ValueChanged += value; }
			remove { _settings.InputConnectorValid.ValueChanged -= value; }
		}

		/// <summary>
		/// Derived from InputIndex on each read rather than stored.
		/// </summary>
		public TelviRixInputSelection Input => InputIndex.ToInputSelection();
		public int InputIndex => _settings.InputIndex;

		#endregion // ISignalPathInputSettings

		// --------------------------------------------------------------------
		#region -- ISignalPathMeasurandSettings ------------------------------------

		public bool AutoChannels
		{
			get { return MeasurandSettings.AutoChannels; }
			set { MeasurandSettings.AutoChannels = value; }
		}

		public MeasurandType Measure
		{
			get { return MeasurandSettings.Measure; }
			set { MeasurandSettings.Measure = value; }
		}

		public ISignalPathMeasurandChannelCollection Channels => MeasurandSettings.Channels;

		public ITedsCalibration TedsCalibration => MeasurandSettings.TedsCalibration;

		#endregion // ISignalPathMeasurandSettings

		// --------------------------------------------------------------------
		#region -- Reports -------------------------------------------

		internal API.InputConnectorType SerializeReportSettings(ReportSection section)
		{
			API.InputConnectorType connectorType = _settings.EffectiveInputConnector.Value;

			// With more than one hardware input, the label carries a 1-based number (InputIndex 0
			// is shown as 1); with a single input, the plain connector label is used.
			section.AddSetting(
				ReportLabel.InputIndividual.Offset(_settings.InputIndex),
				(_setup.HardwareInfo.MaxInputs > 1)
					? ResourceService.ToResourceString(StatusBarField.InputConnectorIndexed, _settings.InputIndex + 1)
					: ResourceService.ToResourceString(ReportLabel.InputConnector),
				ResourceService.ToResourceString(connectorType));

			

			// Measure, channel-mode and per-channel rows are written only while the measure
			// setting is active.
			if (MeasurandSettings.MeasureSetting.Active)
			{
				section.AddSetting(ReportLabel.MeasureIndividual.Offset(_settings.InputIndex), ResourceService.ToResourceString(Measure));
				section.AddSetting(ReportLabel.AutoChannels.Offset(_settings.InputIndex),
								   (AutoChannels

										? string.Format(UserModelResources.AutoChannels, InputChannelCount)

										: string.Format(UserModelResources.CustomChannels, InputChannelCount)));

				// The loop condition reads InputChannelCount from state again on every pass, each
				// time through InvokeServices.DoInvoke.
				for (int i = 0; i < InputChannelCount; i++)
				{
					// Channel labels interleave the inputs at offset 2*i + InputIndex, so input 0
					// uses offsets 0, 2, 4 and input 1 uses 1, 3, 5, and two inputs never share a
					// label.
					ReportLabel label = ReportLabel.InputChannel0Individual + (2 * i + _settings.InputIndex);

					var channel = MeasurandSettings.ChannelSettings[i];
					section.AddSetting(label, channel.Name,
								string.Format(UserModelResources.InputChannelFormat, channel.Sensitivity.Text, channel.Source, channel.Gain.Text));
				}
			}

			// Demo connectors get neither bandwidth nor EQ rows, and BalancedSpdif gets bandwidth
			// rows but no EQ rows.
			if (connectorType != API.InputConnectorType.Demo)
			{
				// The negation of IsInputDigital is passed as the description's analog flag,
				// together with the current filter, weighting and unit values.
				section.AddSetting(ReportLabel.InputBandwidthIndividual.Offset(_settings.InputIndex),
					SignalPathInputConnectorSettingsKind.GetInputBandwidthDescription(
						HighpassFilterSetting.Value,
						HighpassFilterFreq.Value,
						LowpassFilterAnalog,
						LowpassFilterFrequencyAnalog,
						LowpassFilterAnalogBandwidth,
						LowpassFilterDigital,
						LowpassFilterFrequencyDigital,
						WeightingFilter,
						!_settings.IsInputDigital.Value,
						_setup.UnitReferences.Value
					)
				);
				if (connectorType != API.InputConnectorType.BalancedSpdif)
				{
					InputEqSettings.SerializeReportSettings(section);
				}
			}

			return connectorType;
		}

		#endregion // Reports

		// -------------------------------------------------------------------
		#region -- IDisposable ------------------------------------------------

		public void Dispose()
		{
			// Each wrapper is disposed through ?. and then set to null, so a second Dispose call
			// finds only nulls and does nothing more. _setup and _settings are not disposed here
			// because they were passed in rather than created by this class.
			Connector?.Dispose();
			Connector = null;
			MeasurandSettings?.Dispose();
			MeasurandSettings = null;
			NumAnalogInputChannelsSetting?.Dispose();
			NumAnalogInputChannelsSetting = null;
			HighpassFilterSetting?.Dispose();
			HighpassFilterSetting = null;
			HighpassFilterFreq?.Dispose();
			HighpassFilterFreq = null;
			LowpassFilterAnalogSetting?.Dispose();
			LowpassFilterAnalogSetting = null;
			AdcBandwidthSetting?.Dispose();
			AdcBandwidthSetting = null;
			LowpassFilterFreqAnalog?.Dispose();
			LowpassFilterFreqAnalog = null;
			LowpassFilterDigitalSetting?.Dispose();
			LowpassFilterDigitalSetting = null;
			LowpassFilterFreqDigital?.Dispose();
			LowpassFilterFreqDigital = null;
			SignalPathWeightingSetting?.Dispose();
			SignalPathWeightingSetting = null;
			InputEqSettings?.Dispose();
			InputEqSettings = null;
		}

		#endregion // IDisposable
	}
}
