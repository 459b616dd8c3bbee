/*
 * Square-wave batch generators that sweep either through frequency or through jitter peak level.
 * The base constructor builds the jitter settings and sweep parameters from the given state and
 * picks report labels from the level-sweep flag. It then publishes both objects through
 * ControlParams so the generator's controls can reach them. The two subclasses pass false or true
 * for that flag, add their fixed-value setting to the report, and expose the sweep's start and
 * stop settings. Dispose releases these settings before the base class is disposed.
 */
using System;
using System.Diagnostics.Contracts;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.Reports;
using DalleVex.Core;
using DalleVex.Common;


namespace DalleVex.FenmeVio.UserModel.Generators
{
	/// <summary>
	/// Class used for a batch sequence consisting entirely of square waves, swept through frequency or amplitude
	/// </summary>
	public class JitterSweepGenerator : BatchSquareArbGenerator
	{
		private readonly SweepParamsBase _sweepParams;
		/// <summary>
		/// True for a peak-level sweep and false for a frequency sweep; it is fixed at construction
		/// and decides both the report labels and the axis unit.
		/// </summary>
		private readonly bool _levelSweep;

		public JitterSweepGenerator(SignalPathSetupContext setup, SquareGeneratorKind generator, JitterSettingsKind jitterSettings, SweepParamsBase sweepParams, bool levelSweep) : base(setup, generator)
		{
			_sweepParams = sweepParams;
			_levelSweep = levelSweep;
			
			// Must be assigned before SweepParams is built, because GetAxisUnit reads it in the
			// frequency-sweep case.
			InternalJitterSettings = new JitterSettings(jitterSettings, setup.UnitReferences);

			ReportLabel axisLabel = _levelSweep ? ReportLabel.LevelSweepStart : ReportLabel.StartFrequency;
			ReportLabel stepFreqLabel = _levelSweep ? ReportLabel.LevelSweepSteps : ReportLabel.Steps;

			// GetAxisUnit is handed over as a delegate rather than as a computed unit, so the unit
			// is whatever the settings hold when the delegate is called.
			SweepParams = new BasicSweepParameters(sweepParams, setup.UnitReferences, GetAxisUnit, stepFreqLabel, axisLabel);

			// ControlParams comes from the base class; these two assignments are what fill
			// GeneratorControlParams.Jitter and JitterSweep.
			ControlParams.Jitter = InternalJitterSettings;
			ControlParams.JitterSweep = SweepParams;
		}

		/// <summary>
		/// Report order is the audio generator header, the base class rows, the jitter header, the
		/// listening mode and then the sweep rows; subclasses append their own rows after all of
		/// these.
		/// </summary>
		public override void SerializeReportSettings(ReportSection section)
		{
			section.AddSetting(UserModelResources.Header_AudioGenerator, UserModelResources.Header_AudioGenerator, string.Empty);

			base.SerializeReportSettings(section);

			section.AddSetting(UserModelResources.Header_JitterGen, UserModelResources.Header_JitterGen, string.Empty);
			section.AddSetting(ReportLabel.WaveformListeningMode, InternalJitterSettings.WaveformSetting);
			SweepParams.SerializeReportSettings(section);
		}

		/// <summary>
		/// For a level sweep the sweep's own display unit is used. For a frequency sweep it is the
		/// unit of the jitter level setting: the seconds setting when PeakLevelUnit is Seconds, and
		/// the UI setting for any other value.
		/// </summary>
		private Unit GetAxisUnit()
		{
			if (_levelSweep)
			{
				return _sweepParams.FromToDisplayUnit.Value;
			}
			else
			{
				var setting = (InternalJitterSettings.PeakLevelUnit == JitterGeneratorOutputSignal.Seconds) ?
					InternalJitterSettings.JitterLevelSecSetting : InternalJitterSettings.JitterLevelUiSetting;

				return setting.Unit;
			}
		}

		public JitterSettings InternalJitterSettings { get; private set; }
		public BasicSweepParameters SweepParams { get; private set; }

		/// <summary>
		/// Releases this class's settings first and only then lets the base class dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			InternalJitterSettings.Dispose();
			InternalJitterSettings = null;

			SweepParams.Dispose();
			SweepParams = null;

			base.Dispose(disposing);
		}
	}

	public class JitterFrequencySweepGenerator : JitterSweepGenerator, IJitterFrequencySweepGenerator
	{
		internal JitterFrequencySweepGenerator(JitterFrequencySweepContext context)
			: base(context.SetupContext, context.Generator, context.Settings.JitterSettings, context.Settings.SweepParams, false)
		{
		}

		public override void SerializeReportSettings(ReportSection section)
		{
			base.SerializeReportSettings(section);

			section.AddSetting(ReportLabel.JitterFrequencySweepAmp, InternalJitterSettings.PeakLevelUi);
			section.AddSetting(ReportLabel.JitterFrequencySweepAmp, InternalJitterSettings.PeakLevelSec);
		}

		// IJitterFrequencySweepGenerator members
		public IDoubleSetting StartFrequency => SweepParams.StartSetting;
		public IDoubleSetting StopFrequency => SweepParams.StopSetting;
		public IJitterGeneratorSettings JitterGeneratorSettings => InternalJitterSettings;
		public ISweepParameters SweepParameters => SweepParams;
	}

	public class JitterLevelSweepGenerator : JitterSweepGenerator, IJitterLevelSweepGenerator
	{
		private JitterLevelSweepContext _context;

		internal JitterLevelSweepGenerator(JitterLevelSweepContext context)
			: base(context.SetupContext, context.Generator, context.JitterSettings, context.SweepParams, true)
		{
			_context = context;
			// A change of the jitter level unit is reported as a generator type change; the
			// context is kept so that Dispose can detach this same handler.
			_context.JitterSettings.JitterLevelUnit.ValueChanged += JitterLevelUnitOnValueChanged;
		}

		private void JitterLevelUnitOnValueChanged(object sender, EventArgs eventArgs)
		{
			OnGeneratorTypeChanged();
		}


		public override void SerializeReportSettings(ReportSection section)
		{
			base.SerializeReportSettings(section);
			section.AddSetting(ReportLabel.JitterLevelSweepFreq, InternalJitterSettings.Frequency);
		}

		// IJitterLevelSweepGenerator members
		public IDoubleSetting StartPeakLevel => SweepParams.StartSetting;
		public IDoubleSetting StopPeakLevel => SweepParams.StopSetting;
		public ISweepParameters SweepParameters => SweepParams;
		public bool Split { get; set; }
		public IJitterGeneratorSettings JitterGeneratorSettings => InternalJitterSettings;

		protected override void Dispose(bool disposing)
		{
			// The base class is disposed first, and the handler is removed afterwards through the
			// kept context.
			base.Dispose(disposing);

			_context.JitterSettings.JitterLevelUnit.ValueChanged -= JitterLevelUnitOnValueChanged;
			_context = null;
		}
	}
}
