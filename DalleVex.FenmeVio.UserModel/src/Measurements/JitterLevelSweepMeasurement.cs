/*
 * Wraps a jitter level sweep context as a batch measurement whose result graphs are plotted
 * against jitter level. The constructor builds the generator, the settling collection, the notch
 * tuning mode and fixed notch frequency settings, and the nested sweep settings from one context,
 * and registers the two notch settings for reports. Graph properties look results up by type
 * through GetGraphObject. Several properties share one object: the three generator properties, the
 * two settling properties and the two tuning-mode properties. Dispose releases the five owned
 * wrappers once and nulls them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.Om;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class JitterLevelSweepMeasurement : BatchMeasurement, DalleVex.API.IJitterLevelSweepMeasurement, DalleVex.API.ISteppedSweepMeasurement, DalleVex.API.IBatchMeasurementWithAppend, DalleVex.API.IBatchMeasurement, DalleVex.API.IMeasurement, DalleVex.API.IMeasurementBase, DalleVex.API.INoiseWeightingMeasurement, DalleVex.API.ILowpassFilterMeasurement, DalleVex.API.IHighpassFilterMeasurement
    {
		private JitterLevelSweepMeasurement.JitterLevelSweepSettlingParametersCollection _settling;

		/// <summary>
		/// Holds the notch tuning mode. Both NotchTuningMode and the obsolete FilterTuningMode read
		/// and write its Value.
		/// </summary>
		public EnumSetting<FilterTuningType> FilterTuningTypeSetting { get; private set; }

		/// <summary>
		/// The fixed notch frequency, exposed as IDoubleSetting through NotchFilterFrequency.
		/// </summary>
		private DoubleSetting _notchFilterFrequency;

		private NestedSweepSettings _nestedSweep;

		private bool disposed;

		internal JitterLevelSweepMeasurement(JitterLevelSweepContext context) : base(context)
		{
			this.InternalGenerator = new JitterLevelSweepGenerator(context);
			this._settling = new JitterLevelSweepMeasurement.JitterLevelSweepSettlingParametersCollection(context);
			// The setting receives this context's filter tuning IsTuningAllowed as a predicate
			// over tuning types.
			this.FilterTuningTypeSetting = new EnumSetting<FilterTuningType>(context.FilterTuning.FilterTuningMode, new Func<FilterTuningType, bool>(context.FilterTuning.IsTuningAllowed));
			// Each notch setting is registered for reports right after it is created, under its
			// own report label.
			base.AddSettingToReport(ReportLabel.MeasurementPath_NotchTuningMode, this.FilterTuningTypeSetting, false);
			this._notchFilterFrequency = new DoubleSetting(context.FilterTuning.FixedTuningFrequency, context.SetupContext.UnitReferences);
			base.AddSettingToReport(ReportLabel.MeasurementPath_NotchFilterFrequency, this._notchFilterFrequency, false);
			this._nestedSweep = new NestedSweepSettings(context.NestedSweepSettings, context.UnitReferences);
		}

		public static MeasurementType MeasurementType
		{
			get
			{
				return MeasurementType.JitterLevelSweepMeasurement;
			}
		}

		/// <summary>
		/// Factory that uses only args[0]. An empty array throws IndexOutOfRangeException, and an
		/// argument that is not a JitterLevelSweepContext throws InvalidCastException.
		/// </summary>
		public new static JitterLevelSweepMeasurement Create(params object[] args)
		{
			return new JitterLevelSweepMeasurement((JitterLevelSweepContext)args[0]);
		}

		public override NestedSweepSettings NestedSweepSettings
		{
			get
			{
				return this._nestedSweep;
			}
		}

		public IJitterLevelSweepGenerator Generator
		{
			get
			{
				return this.InternalGenerator;
			}
		}

		public JitterLevelSweepGenerator InternalGenerator
		{
			get;
			private set;
		}

		public override GenericBaseGenerator BaseGenerator
		{
			get
			{
				return this.InternalGenerator;
			}
		}

		/// <summary>
		/// Always true, which matches the generator built in every run of the constructor.
		/// </summary>
		public override bool HasGenerator
		{
			get
			{
				return true;
			}
		}

		public IXYGraph ThdRatio
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdRatioVsJitterLevel);
			}
		}

		public IXYGraph ThdLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdLevelVsJitterLevel);
			}
		}

		public IXYGraph ThdNRatio
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNRatioVsJitterLevel);
			}
		}

		public IXYGraph ThdNLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNLevelVsJitterLevel);
			}
		}

		public IXYGraph Level
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsJitterLevel);
			}
		}

		public IXYGraph Gain
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsJitterLevel);
			}
		}

		public ILinearityXYGraph Linearity
		{
			get
			{
				return (ILinearityXYGraph)GetGraphObject(MeasurementResultType.LinearityVsJitterLevel);
			}
		}

		/// <summary>
		/// Obsolete with the error flag set, so source that references it fails to compile.
		/// Reaching the getter by reflection still throws NotImplementedException, and the same
		/// holds for the three properties below.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
		public IXYGraph ThdRatioVsMeasuredLevel
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		[Obsolete("This property is obsolete", true)]
		public IXYGraph ThdLevelVsMeasuredLevel
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		[Obsolete("This property is obsolete", true)]
		public IXYGraph ThdNRatioVsMeasuredLevel
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		[Obsolete("This property is obsolete", true)]
		public IXYGraph ThdNLevelVsMeasuredLevel
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Sinad and SinadRatio both return the graph for SinadRatioVsJitterLevel.
		/// </summary>
		public IXYGraph Sinad
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.SinadRatioVsJitterLevel);
			}
		}

		public IHarmonicXYGraph DistortionProductRatio
		{
			get
			{
				return (IHarmonicXYGraph)GetGraphObject(MeasurementResultType.DistortionProductRatioVsJitterLevel);
			}
		}

		public IHarmonicXYGraph DistortionProductLevel
		{
			get
			{
				return (IHarmonicXYGraph)GetGraphObject(MeasurementResultType.DistortionProductLevelVsJitterLevel);
			}
		}

		public IXYGraph PeakLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsJitterLevel);
			}
		}

		public IXYGraph AvergeJitterLevel
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelVsJitterLevel);
			}
		}

		public IXYGraph SinadRatio
		{
			get
			{
				return (IXYGraph)GetGraphObject(MeasurementResultType.SinadRatioVsJitterLevel);
			}
		}

		public IJitterLevelSweepSettlingParametersCollection Settling
		{
			get
			{
				return this._settling;
			}
		}

		/// <summary>
		/// Reads and writes the same setting as NotchTuningMode. New references to it fail to
		/// compile.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
		public FilterTuningType FilterTuningMode
		{
			get
			{
				return this.FilterTuningTypeSetting.Value;
			}
			set
			{
				this.FilterTuningTypeSetting.Value = value;
			}
		}

		public FilterTuningType NotchTuningMode
		{
			get
			{
				return this.FilterTuningTypeSetting.Value;
			}
			set
			{
				this.FilterTuningTypeSetting.Value = value;
			}
		}

		public IDoubleSetting NotchFilterFrequency
		{
			get
			{
				return this._notchFilterFrequency;
			}
		}

		public INestedSweepSettings NestedSweep
		{
			get
			{
				return this.NestedSweepSettings;
			}
		}

		/// <summary>
		/// This is a hard cast, so a base context of another type throws InvalidCastException.
		/// </summary>
		public JitterLevelSweepContext ContextRecord
		{
			get
			{
				return (JitterLevelSweepContext)((BaseMeasurement)this).ContextRecord;
			}
		}

		public override SettlingParametersCollection SettlingParameters
		{
			get
			{
				return this._settling;
			}
		}

		/// <summary>
		/// This measurement supplies no waveform file settings.
		/// </summary>
		protected override WaveformFileSettings WaveformFileSettings
		{
			get
			{
				return null;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Guards against a second Dispose(true), because the fields are null after the
				// first pass and disposing them again would throw NullReferenceException. The flag
				// is set even on the repeated call, and the base runs every time.
				if (!this.disposed)
				{
					this.InternalGenerator.Dispose();
					this.InternalGenerator = null;
					this._settling.Dispose();
					this._settling = null;
					this.FilterTuningTypeSetting.Dispose();
					this.FilterTuningTypeSetting = null;
					this._notchFilterFrequency.Dispose();
					this._notchFilterFrequency = null;
					this._nestedSweep.Dispose();
					this._nestedSweep = null;
				}
				this.disposed = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Internal rather than private, unlike the frequency sweep's collection. It exposes the
		/// Level and THDN entries of the base indexer.
		/// </summary>
		internal class JitterLevelSweepSettlingParametersCollection : SettlingParametersCollection, DalleVex.API.IJitterLevelSweepSettlingParametersCollection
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

			public JitterLevelSweepSettlingParametersCollection(ISettlingInfo settling)
				: base(settling)
			{
			}
		}
	}
}
