/*
 * Wraps a jitter frequency sweep context as a batch measurement and exposes its settings,
 * generator, settling parameters and result graphs through the API interfaces it implements. The
 * constructor builds every wrapper from the same context: a phase reference channel setting that
 * is also registered for reports, a settling collection, a generator and nested sweep settings.
 * Most result properties look up a graph by its result type. Several properties hand out one
 * shared object under different types. Dispose releases the four owned wrappers once and nulls
 * them, so the members that return them give null afterwards.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class JitterFrequencySweepMeasurement : BatchMeasurement, DalleVex.API.IJitterFrequencySweepMeasurement, DalleVex.API.ISteppedSweepMeasurement, DalleVex.API.IBatchMeasurementWithAppend, DalleVex.API.IBatchMeasurement, DalleVex.API.IMeasurement, DalleVex.API.IMeasurementBase, DalleVex.API.INoiseWeightingMeasurement, DalleVex.API.ILowpassFilterMeasurement, DalleVex.API.IHighpassFilterMeasurement
    {
		/// <summary>
		/// Wraps the context's phase reference channel, and PhaseReferenceChannel converts between
		/// its int Value and InputChannelIndex. The setter is private, so only the constructor and
		/// Dispose replace it.
		/// </summary>
		public InputChannelSetting PhaseRefChannelSetting { get; private set; }

		private JitterFrequencySweepMeasurement.JitterFrequencySweepSettlingParametersCollection _settling;

		private bool _disposed;

		private NestedSweepSettings _nestedSweep;

		internal JitterFrequencySweepMeasurement(JitterFrequencySweepContext context) : base(context)
		{
			// The setting must exist before AddSettingToReport on the next line receives it. It
			// keeps a delegate to this context's setup GetInputVars.
			this.PhaseRefChannelSetting = new InputChannelSetting(context.PhaseRefChannel, new Func<int, ISignalPathSetupInputVars>(context.SetupContext.GetInputVars), 0, SpecialInputChannel.LGenerator);
			base.AddSettingToReport(ReportLabel.TinyPhaseInputChannel, this.PhaseRefChannelSetting, false);
			// The settling collection is built from the context itself, which serves as its
			// ISettlingInfo.
			this._settling = new JitterFrequencySweepMeasurement.JitterFrequencySweepSettlingParametersCollection(context);
			this.InternalGenerator = new JitterFrequencySweepGenerator(context);
			this._nestedSweep = new NestedSweepSettings(context.NestedSweepSettings, context.UnitReferences);
		}

		public override NestedSweepSettings NestedSweepSettings
		{
			get
			{
				return this._nestedSweep;
			}
		}

		public static MeasurementType MeasurementType
		{
			get
			{
				return MeasurementType.JitterFrequencySweepMeasurement;
			}
		}

		/// <summary>
		/// Hides the base Create with a factory that uses only args[0]. An empty array throws
		/// IndexOutOfRangeException, an argument of another type throws InvalidCastException, and
		/// any extra arguments are ignored.
		/// </summary>
		public new static JitterFrequencySweepMeasurement Create(params object[] args)
		{
			return new JitterFrequencySweepMeasurement((JitterFrequencySweepContext)args[0]);
		}

		public override GenericBaseGenerator BaseGenerator
		{
			get
			{
				return this.InternalGenerator;
			}
		}

		public IXYGraph Level
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsFrequency);
			}
		}

		public IXYGraph ThdNRatio
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNRatioVsFrequency);
			}
		}

		public IXYGraph ThdNLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNLevelVsFrequency);
			}
		}

		public IDeviationMeterGraph Deviation
		{
			get
			{
				return (IDeviationMeterGraph)GetGraphObject(MeasurementResultType.DeviationMeter);
			}
		}

		public IRelativeLevelXYGraph RelativeLevel
		{
			get
			{
				return (IRelativeLevelXYGraph)GetGraphObject(MeasurementResultType.RelativeLevelVsFrequency);
			}
		}

		public IXYGraph Phase
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.PhaseVsFrequency);
			}
		}

		public IXYGraph Gain
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsFrequency);
			}
		}

		public IXYGraph ThdRatio
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdRatioVsFrequency);
			}
		}

		public IXYGraph ThdLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdLevelVsFrequency);
			}
		}

		/// <summary>
		/// Unlike the other graph properties, both distortion product graphs index ResultCollection
		/// directly instead of going through GetGraphObject.
		/// </summary>
		public IHarmonicXYGraph DistortionProductLevel
		{
			get
			{
				return (IHarmonicXYGraph)((BaseMeasurement)this).ResultCollection[MeasurementResultType.DistortionProductLevelVsFrequency];
			}
		}

		public IHarmonicXYGraph DistortionProductRatio
		{
			get
			{
				return (IHarmonicXYGraph)((BaseMeasurement)this).ResultCollection[MeasurementResultType.DistortionProductRatioVsFrequency];
			}
		}

		public IXYGraph Sinad
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.SinadRatioVsFrequency);
			}
		}

		/// <summary>
		/// Returns the same object as SettlingParameters, typed for the API interface.
		/// </summary>
		public IJitterFrequencySweepSettlingParametersCollection Settling
		{
			get
			{
				return this._settling;
			}
		}

		/// <summary>
		/// Casts between the enum and the setting's int Value. For example, assigning an index
		/// whose underlying value is 2 stores 2 in the setting.
		/// </summary>
		public InputChannelIndex PhaseReferenceChannel
		{
			get
			{
				return (InputChannelIndex)this.PhaseRefChannelSetting.Value;
			}
			set
			{
				this.PhaseRefChannelSetting.Value = (int)value;
			}
		}

		/// <summary>
		/// Reads the overridable NestedSweepSettings property, which here returns _nestedSweep.
		/// </summary>
		public INestedSweepSettings NestedSweep
		{
			get
			{
				return this.NestedSweepSettings;
			}
		}

		public IXYGraph PeakLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsFrequency);
			}
		}

		public IXYGraph AvergeJitterLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelVsFrequency);
			}
		}

		/// <summary>
		/// This is a hard cast, so a base context of another type throws InvalidCastException
		/// instead of giving null.
		/// </summary>
		public JitterFrequencySweepContext ContextRecord
		{
			get
			{
				return (JitterFrequencySweepContext)((BaseMeasurement)this).ContextRecord;
			}
		}

		/// <summary>
		/// This measurement supplies no waveform file settings to its base.
		/// </summary>
		protected override WaveformFileSettings WaveformFileSettings
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The same instance is returned by BaseGenerator and Generator. It is set once in the
		/// constructor and cleared to null by Dispose.
		/// </summary>
		public JitterFrequencySweepGenerator InternalGenerator
		{
			get;
			private set;
		}

		public override SettlingParametersCollection SettlingParameters
		{
			get
			{
				return this._settling;
			}
		}

		public IJitterFrequencySweepGenerator Generator
		{
			get
			{
				return this.InternalGenerator;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected override void Dispose(bool disposing)
		{
			// Only the disposing path releases owned objects. A call with false goes straight to
			// the base.
			if (disposing)
			{
				// A second Dispose(true) skips this block. Each field is null by then, and calling
				// Dispose on it again would throw NullReferenceException.
				if (!this._disposed)
				{
					this.PhaseRefChannelSetting.Dispose();
					this.PhaseRefChannelSetting = null;
					this._settling.Dispose();
					this._settling = null;
					this.InternalGenerator.Dispose();
					this.InternalGenerator = null;
					this._nestedSweep.Dispose();
					this._nestedSweep = null;
				}
				this._disposed = true;
			}
			// The base runs on every call, including repeated ones.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each property of this settling collection reads the base indexer for one
		/// SettlingParametersType: Level, THDN or Phase.
		/// </summary>
		private class JitterFrequencySweepSettlingParametersCollection : SettlingParametersCollection, DalleVex.API.IJitterFrequencySweepSettlingParametersCollection
		{
			public ISettlingParameters Level
			{
				get
				{
					return base[SettlingParametersType.Level];
				}
			}

			public ISettlingParameters ThdN
			{
				get
				{
					return base[SettlingParametersType.THDN];
				}
			}

			public ISettlingParameters Phase
			{
				get
				{
					return base[SettlingParametersType.Phase];
				}
			}

			public JitterFrequencySweepSettlingParametersCollection(ISettlingInfo settling)
				: base(settling)
			{
			}
		}
	}
}
