using System;
using System.Linq;

using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices.UISerialization;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Services;

using OmOutputDomain = DalleVex.Om.Common.OutputDomain;
using OmSettlingParametersType = DalleVex.Om.SettlingParametersType;
using DalleVex.CustomProcessing;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	#region Base class

	/// <summary>
	/// Base class for continuous sweeps
	/// </summary>
	public abstract class BaseChirpMeasurement : BaseMeasurement
	{
		/// <summary>
		/// Settings to set and query the measurement configuration
		/// </summary>
		public ContinuousSweepAnalyzer MeasurementSettings { get; private set; }

		/// <summary>
		/// Settings to set and query the measurement configuration
		/// </summary>
		public ChirpBaseSettings Settings { get { return MeasurementSettings.Settings; } }

		/// <summary>
		/// Settings to set and query the impedance measurement configuration
		/// </summary>
		public ImpedanceAnalysisSettings ImpedanceSettings { get { return MeasurementSettings.ImpedanceSettings; } }

		/// <summary>
		/// Derived classes receive the chirp context; the measurement type and the continuous-sweep
		/// analyzer are both taken from it once, here.
		/// </summary>
		internal BaseChirpMeasurement ( ChirpBaseMeasurementKind context ) : base ( context )
		{
			MeasurementType = context.ContextType;

			// The analyzer is handed delegates rather than this object, so showing, starting,
			// generator start, added-mass and correction-curve requests are routed back through
			// the virtual members of this class. The running check reads the live setting each
			// time it is called.
			MeasurementSettings = new ContinuousSweepAnalyzer(
				context.SetupContext,
				context.Settings,
				Show,
				StartMeasurement,
				StartGenerator,
				MeasureAddedMass,
				MeasureCorrectionCurve,
				ResultCollection,
				() => context.Settings.IsRunning.Value,
				BenchTestFunction.MeasureNone
			);
		}

		/// <summary>
		/// Open the UI for the measurement added mass
		/// </summary>
		protected virtual void MeasureAddedMass ( )
		{
		}
		/// <summary>
		/// Open the UI for the measurement correction curve
		/// </summary>
		protected virtual void MeasureCorrectionCurve ( )
		{
		}

		/// <summary>
		/// The measurement type, e.g. THD, THD+N etc.
		/// </summary>
		public MeasurementType MeasurementType { get; }

		/// <summary>
		/// The type of impedance measurement to perform, e.g. Impedance Magnitude
		/// </summary>
		public ImpedanceMeasurementType ImpedanceMeasure
		{
			// ImpedanceMeasure, ImpedanceTestConfiguration, LoudspeakerTestConfiguration and
			// LoudspeakerMeasure all read and write the same TestConfigurationSetting, so setting
			// one of them changes what the others return.
			get { return this.ImpedanceSettings.TestConfigurationSetting.Value; }
			set { this.ImpedanceSettings.TestConfigurationSetting.Value = value; }
		}

		/// <summary>
		/// The arrangement of the channels
		/// </summary>
		public ImpedanceConfiguration ImpedanceTestConfiguration
		{
			// The configuration is converted from the stored measurement type, and a configuration
			// that is set is converted back to a measurement type before it is stored.
			get { return this.ImpedanceSettings.TestConfigurationSetting.Value.ToConfig ( ); }
			set { this.ImpedanceSettings.TestConfigurationSetting.Value = value.ToMeasure ( ); }
		}
		/// <summary>
		/// The arrangement of the channels
		/// </summary>
		public LoudspeakerTestConfiguration LoudspeakerTestConfiguration
		{
			get { return this.ImpedanceSettings.TestConfigurationSetting.Value.ToLoudspeakerConfig ( ); }
			set { this.ImpedanceSettings.TestConfigurationSetting.Value = value.ToMeasure ( ); }
		}
		/// <summary>
		/// The type of Loudspeaker measurement to perform, e.g. Impedance Magnitude
		/// </summary>
		public LoudspeakerTestMeasurementType LoudspeakerMeasure
		{
			// The loudspeaker view converts to and from the stored impedance measurement type, so
			// only values that map onto an impedance measurement type can be kept.
			get { return this.ImpedanceSettings.TestConfigurationSetting.Value.ToLoudspeakerMeasure ( ); }
			set { this.ImpedanceSettings.TestConfigurationSetting.Value = value.ToImpedanceMeasurementType ( ); }
		}

		/// <summary>
		/// A setting for the gain of the external amplifier for current measurement
		/// </summary>
		public IDoubleSetting AmplifierGain => this.ImpedanceSettings.Drivers [ 0 ].AmplifierGain;

		/// <summary>
		/// A setting for the correction curve of the external amplifier for current measurement
		/// </summary>
		public string AmplifierCorrectionCurve
		{
			// Correction-curve access goes through InvokeServices.DoInvoke, as do the other entry
			// points in this class that reach the analyzer.
			get { return InvokeServices.DoInvoke ( ( ) => this.MeasurementSettings.ImpedanceSettings.AmplifierSettings.AmplifierCorrectionCurve ); }
			set { InvokeServices.DoInvoke ( ( ) => this.MeasurementSettings.ImpedanceSettings.AmplifierSettings.AmplifierCorrectionCurve = value ); }
		}
		/// <summary>
		/// Gets the available amplifier correction curves
		/// </summary>
		public string [ ] AmplifierCorrectionCurves { get { return InvokeServices.DoInvoke ( ( ) => this.ImpedanceSettings.AmplifierSettings.AmplifierCorrectionCurves ); } }
		/// <summary>
		/// Loads an amplifier correction curve from a file
		/// </summary>
		/// <param name="fileName">File containing the curve</param>
		/// <param name="replaceIfExists">If true and a curve with the same name exists, it will be replaced</param>
		public void LoadAmplifierCorrectionCurveFromFile ( string fileName, bool replaceIfExists ) => InvokeServices.DoInvoke ( ( ) => this.ImpedanceSettings.AmplifierSettings.LoadAmplifierCorrectionCurveFromFile ( fileName, replaceIfExists ) );
		/// <summary>
		/// Exports the selected amp curve to a file
		/// </summary>
		/// <param name="filename">Full path for the output file</param>
		/// <param name="xunit">Unit for the x-axis</param>
		/// <param name="gainunit">Unit for the gain column</param>
		/// <param name="phaseunit">Unit for the phase column</param>
		public void ExportAmplifierCorrectionCurve ( string filename, string xunit, string gainunit, string phaseunit ) => InvokeServices.DoInvoke ( ( ) => this.ImpedanceSettings.AmplifierSettings.ExportAmplifierCorrectionCurve ( filename, xunit, gainunit, phaseunit ) );

		/// <summary>
		/// The destination of the primary channel output
		/// </summary>
		public InputChannelIndex VdrvrChannel
		{
			// The channel, resistance and gain members act only on the first driver, Drivers[0];
			// any other drivers are not reachable through these properties.
			get => this.ImpedanceSettings.Drivers [ 0 ].VdrvrChannel;
			set => this.ImpedanceSettings.Drivers [ 0 ].VdrvrChannel = value;
		}
		/// <summary>
		/// The destination of the external sense resistor channel output, or the channel for the voltage sense
		/// </summary>
		public InputChannelIndex VsenseChannel
		{
			get => this.ImpedanceSettings.Drivers [ 0 ].VsenseChannel;
			set => this.ImpedanceSettings.Drivers [ 0 ].VsenseChannel = value;
		}

		/// <summary>
		/// The enum value is cast to int and used directly as the instrument input channel index.
		/// </summary>
		public string GetChannelName ( InputChannelIndex ch ) => InvokeServices.DoInvoke ( ( ) => OmManager.Instance.GetInputChannelName ( (int) ch ) );

		/// <summary>
		/// The destination of the primary channel output
		/// </summary>
		[Obsolete ( "This property is obsolete. Use VdrvrChannel and/or VsenseChannel property instead", true )]
		public InputChannelIndex PrimaryChannel { get => this.VdrvrChannel; set { } }
		/// <summary>
		/// The destination of the external sense resistor channel output, or the channel for the voltage sense
		/// </summary>
		[Obsolete ( "This property is obsolete. Use VdrvrChannel and/or VsenseChannel property instead", true )]
		public InputChannelIndex ExternalSenseResistorChannel { get => this.VsenseChannel; set { } }
		/// <summary>
		/// The buffereted value of the resistor, normall 1, to feed the channel configured for External Sense Resistor
		/// </summary>
		public double ExternalSenseResistance { get => this.ImpedanceSettings.Drivers [ 0 ].ExternalResistance; set => this.ImpedanceSettings.Drivers [ 0 ].ExternalResistance = value; }

		/// <summary>
		/// The settings controlling the duration of the each sibwaves in the continuous sweep
		/// </summary>
		public IDoubleSetting TimeWindow => this.Settings.TimeWindowEndSetting;

		/// <summary>
		/// The added mass to use when calculating impedance parameters
		/// </summary>
		public IDoubleSetting Mmd => this.ImpedanceSettings.AddedMassSetting;
		/// <summary>
		/// The surround type
		/// </summary>
		public ThieleSmallModelFit ModelFit
		{
			get => this.ImpedanceSettings.ModelFitSetting.Value;
			set => this.ImpedanceSettings.ModelFitSetting.Value = value;
		}

		/// <summary>
		/// The type of Re calculation to use when ModelFit is TsCalc
		/// </summary>
		public ThieleSmallReType ReType
		{
			get => this.ImpedanceSettings.ReTypeSetting.Value;
			set => this.ImpedanceSettings.ReTypeSetting.Value = value;
		}
		/// <summary>
		/// Fixed value of DC resistance used when ReType is Calculate No DCR
		/// </summary>
		public double FixedDcr { get => this.ImpedanceSettings.DcrSetting.Value; set => this.ImpedanceSettings.DcrSetting.Value = value; }
		/// <summary>
		/// The speaker driver diameter used to calculate Xmax. Xmax is calculated if the driver diameter is defined.
		/// </summary>
		public IDoubleSetting DriverDiameter => this.ImpedanceSettings.DriverDiameterSetting;

		/// <summary>
		/// The settings controlling the type of Re calculation to use
		/// </summary>
		public EnumSetting<ThieleSmallReType> ReTypeSetting => this.ImpedanceSettings.ReTypeSetting;
		/// <summary>
		/// The settings controlling the value of Rdc
		/// </summary>
		public DoubleSetting DcrSetting => this.ImpedanceSettings.DcrSetting;
		/// <summary>
		/// The settings controlling the amplifier correction
		/// </summary>
		public AmplifierCorrectionSettings AmplifierSettings => this.ImpedanceSettings.AmplifierSettings;

		/// <summary>
		/// Whether to calculate Thiele-Small parameters of drivers.
		/// </summary>
		public bool CalculateTsParameters { get => this.ImpedanceSettings.CalcTsParsSetting.Value; set => this.ImpedanceSettings.CalcTsParsSetting.Value = value; }

		/// <summary>
		/// The part of the frequency range where the frequency/F0 fit is applied
		/// </summary>
		public ThieleSmallMeasurementMode ThieleSmallMode { get => this.ImpedanceSettings.TsModeSetting.Value; set => this.ImpedanceSettings.TsModeSetting.Value = value; }

		/// <summary>
		/// The added mass of the Driver
		/// </summary>
		public IDoubleSetting AddedMass => this.ImpedanceSettings.AddedMassSetting;

		/// <summary>
		/// Enclosure volume
		/// </summary>
		public IDoubleSetting Volume => this.ImpedanceSettings.VolumeSetting;
		/// <summary>
		/// The type of frequency range for the curve fit
		/// </summary>
		public CurveFitRangeType FitRangeType
		{
			get => this.ImpedanceSettings.FitRangeTypeSetting.Value;
			set => this.ImpedanceSettings.FitRangeTypeSetting.Value = value;
		}
		/// <summary>
		/// The minimum frequency for the curve fit
		/// </summary>
		public IDoubleSetting FitMinimumFrequency => this.ImpedanceSettings.FitMinimumFrequencySetting;
		/// <summary>
		/// The maximum frequency for the curve fit
		/// </summary>
		public IDoubleSetting FitMaximumFrequency => this.ImpedanceSettings.FitMaximumFrequencySetting;

		/// <summary>
		/// Defines if a custom measurement should be performed. Only if selected do you need to configure the crosstalk generator and settings. In addition, 
		/// the CrosstalkSetting object is available to configure how the measurement should be performed.
		/// </summary>
		public ChirpCrosstalkType CrosstalkType
		{
			get => this.CrosstalkSetting.Value;
			set => this.CrosstalkSetting.Value = value;
		}

		/// <summary>
		/// The setting controlling the type of crosstalk measurement
		/// </summary>
		internal IEnumSetting<ChirpCrosstalkType> CrosstalkSetting => this.MeasurementSettings.CrosstalkSetting;
		/// <summary>
		/// Tha channel delay used to align both channels when there is unintentional mismatch in the computed delay along the two measured acoustic paths
		/// </summary>
		public IDoubleSetting ChannelDelay => this.MeasurementSettings.ChannelDelay;

		/// <summary>
		/// The analyzer is disposed and cleared only on an explicit dispose. The null-conditional
		/// call makes a repeated dispose harmless. Members that go through MeasurementSettings
		/// cannot be used after this.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing )
			{
				this.MeasurementSettings?.Dispose ( );
				this.MeasurementSettings = null;
			}

			base.Dispose ( disposing );
		}

		/// <summary>
		/// Defines how the optional analysis FFT is started and stopped.
		/// </summary>
		public ITriggerSettings TriggerSettings => this.MeasurementSettings.TriggerSettings;

		/// <summary>
		/// The chirp generator is the base generator. Settling parameters and waveform file
		/// settings are reported as null, so callers must accept null for both.
		/// </summary>
		public override GenericBaseGenerator BaseGenerator => this.MeasurementSettings.ChirpGenerator;

		public override SettlingParametersCollection SettlingParameters => null;
		protected override WaveformFileSettings WaveformFileSettings => null;

		/// <summary>
		/// Invokes the measurement with runtime settings if necessary
		/// </summary>
		/// <returns>true if the measurement executed; false if cancelled before executing any part of the measurement</returns>
		public bool Start ( ) => InvokeServices.DoInvoke ( ( ) => RunBatchMeasurement ( null ) );

		/// <summary>
		/// This object controls the step generator(s) in the chirp measurement.
		/// </summary>
		[Obsolete("Generator is obsolete and has been changed to GeneratorWithPilot")]
		public IContinuousSweepGenerator Generator => this.MeasurementSettings.ChirpGenerator;

		/// <summary>
		/// This object controls the step generator(s) in the chirp measurement.
		/// </summary>
		public IContinuousSweepPilotGenerator GeneratorWithPilot => this.MeasurementSettings.ChirpGenerator;

		/// <summary>
		/// This flag controls whether the automatic delay key compensation will be applied
		/// </summary>
		public bool AutoDelayCompensation { get => this.MeasurementSettings.AutoDelayCompensation; set => this.MeasurementSettings.AutoDelayCompensation = value; }
		/// <summary>
		/// Controls the data period before steady state is reached
		/// </summary>
		public ITimingDistribution DiscardDistribution => this.MeasurementSettings.DiscardDistribution;
		/// <summary>
		/// Controls the data period during which the system is ramping up and down
		/// </summary>
		public ITimingDistribution TransitionDistribution => this.MeasurementSettings.TransitionDistribution;
		/// <summary>
		/// Controls the data period during which the system is at steady state 
		/// </summary>
		public ITimingDistribution MeasureDistribution => this.MeasurementSettings.MeasureDistribution;

		/// <summary>
		/// Controls if the frequency sweep duration should be adjusted automatically to fit whole number of cycles to the waveform. 
		/// If set to false, the instrument will generate a partial cycle as the waveform is repeated.
		/// </summary>
		public bool FastSweepAutoDuration { get => this.MeasurementSettings.FastSweepAutoDuration; set => this.MeasurementSettings.FastSweepAutoDuration = value; }
		/// <summary>
		/// Enables the non-linear distortion analysis
		/// </summary>
		public bool MeasureThdN { get => this.MeasurementSettings.MeasureThdN; set => this.MeasurementSettings.MeasureThdN = value; }
		/// <summary>
		/// Additional acquisiton time for meter type of measurements
		/// </summary>
		public IDoubleSetting AdditionalAcquisitionTime => this.MeasurementSettings.AdditionalAcquisitionTime;
		/// <summary>
		/// Nested sweep definition, i.e. the sweeping of the level of the stimulus
		/// </summary>
		public INestedSweepSettings NestedSweep => this.MeasurementSettings.NestedSweep;

		/// <summary>
		/// In demo mode an error is reported and nothing is generated. With analog output the pilot
		/// generator only saves its waveform; with any other output domain the context record
		/// starts the generator.
		/// </summary>
		private void StartGenerator ( MeasurementProgressEventHandler progress )
		{
			if ( OmManager.Instance.IsDemoMode )
			{
				ErrorService.ReportError ( APError.sbeSoundCardRequired, false );
				return;
			}

			if ( this.SetupContext.OutputDomain.Value == OmOutputDomain.Analog )
			{
				this.MeasurementSettings.GeneratorWithPilot.SaveWaveform ( );
			}
			else
			{
				this.ContextRecord.StartGenerator ( progress, true );
			}
		}

		protected override Action<MeasurementProgressEventHandler> GetStartGeneratorFunction ( ) => this.StartGenerator;

		/// <summary>
		/// Starts the generator. Typically the generator is started at the same time a measurement is started. 
		/// This allows the user to start the generator prior to starting a measurement. 
		/// This is useful when using external equipment and the generated signal needs to be connected prior to 
		/// starting a measurement.
		/// </summary>
		public void Generate ( ) => InvokeServices.DoInvoke ( ( ) =>
		{
			// The blocking action wraps StartGenerator, and the using block disposes it once Start
			// returns.
			using ( var blAct = BlockingActionFactory.CreateBlockingAction ( this.StartGenerator, true ) )
			{
				blAct.Start ( );
			}
		} );

		/// <summary>
		/// Starts just the analysis for this measurement. It is assumed that the correct 
		/// waveform has already been applied to the generator, and acquisition has been performed over the actual measurement waveform.
		/// 
		/// This function is useful for measurement demonstration purposes.
		/// </summary>
		public void Analyze ( ) => InvokeServices.DoInvoke ( ( ) => this.OnAnalyze ( null ) );
		/// <summary>
		/// Select between closed or open loop hand-held speaker driver impedance measurement
		/// </summary>
		public bool OpenLoop
        {
			get => this.MeasurementSettings.Settings.IsOpenLoop;
			set => this.MeasurementSettings.Settings.IsOpenLoop = value;
		}

		/// <summary>
		/// Warnings are written before the base and analyzer settings, so they come first in the
		/// report section, and only when there are any.
		/// </summary>
		public override void SerializeReportSettings ( ReportSection section )
		{
			if ( this.HasWarnings )
			{
				section.AddSetting ( ReportLabel.Warnings, this.Warnings );
			}

			base.SerializeReportSettings ( section );
			this.MeasurementSettings.SerializeReportSettings ( section );
		}

		/// <summary>
		/// Enables correction of the stimulus deviation from nominal
		/// </summary>
		public bool FrequencyCorrectionEnabled { get => this.MeasurementSettings.FrequencyCorrectionEnabled; set => this.MeasurementSettings.FrequencyCorrectionEnabled = value; }

		/// <summary>
		/// Indicates if there is a warning emitted by the analysis, that may require user attention, such as missing correction curve.
		/// </summary>
		public bool HasWarnings => this.MeasurementSettings.HasWarnings;

		/// <summary>
		/// If HasWarnings is true, this property contains information about the warning that was raised
		/// </summary>
		public string Warnings => this.MeasurementSettings.Warnings;

		public FastFrequencyResponseSweepType SweepType { get => this.MeasurementSettings.SweepType; set => this.MeasurementSettings.SweepType = value; }

		public IFrequencySweepParameters FastSweepGeneratorSettings => this.MeasurementSettings.FastSweepGeneratorSettings;

		/// <summary>
		/// Every measurement highpass filter type is accepted for this measurement.
		/// </summary>
		protected override bool IncludeMeasurementHighpassFilter ( MeasurementHighpassFilterType hp ) => true;

		internal IntSetting AveragesSetting => this.MeasurementSettings.AveragesSetting;

		/// <summary>
		/// The number of times the measurement is repeated to allow statistical analysis of the acquisition data
		/// </summary>
		public int Averages { get => this.AveragesSetting.Value; set => this.AveragesSetting.Value = value; }

		/// <summary>
		/// Obsolete. Use ITimeDomainWithWindowXYGraph.AutomaticPositioning instead.
		/// 
		/// Controls the portion of the generate frequency sweep to display during automatic positioning. 
		/// Since the frequency sweep is continuously repeated the results near the start of the frequency sweep may show discontinuities.
		/// </summary>
		[Obsolete("Property has been moved to ITimeDomainWithWindowXYGraph", true)]
		public bool TimeWindowAutoStart { get => false; set { } }
	}
	#endregion
}
