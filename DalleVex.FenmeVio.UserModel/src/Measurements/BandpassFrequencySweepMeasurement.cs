using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	/// <summary>
	/// Represents a Stepped Frequency Sweep measurement for use in both Interactive Mode 
	/// and API Mode.  This object encapsulates a Stepped Frequency Sweep measurement
	/// instance and provides the logic necessary to parameterize and execute the stepped
	/// frequency sweep measurement.
	/// </summary>
	public class BandpassFrequencySweepMeasurement : SteppedFrequencySweepBaseMeasurement, IBandpassFrequencySweepMeasurement
	{
		#region Class data members
		private BandpassLevelSteppedFrequencySweepSettlingParametersCollection settling;
		private bool disposed;

		#endregion

		#region Constructors

		/// <summary>
		/// The selectivity setting is created and added to the report before the settling
		/// collection is built.
		/// </summary>
		internal BandpassFrequencySweepMeasurement(BandpassFrequencySweepContext context)
			: base(context)
		{
			// Cast to the base context type is needed to reach Settings.Selectivity.
			_selectivityType = new EnumSetting<BandpassSweepSelectivityType>(((SteppedFrequencySweepContextBase)context).Settings.Selectivity);
			AddSettingToReport(ReportLabel.sweepgeneratorselectivity, _selectivityType);

			settling = new BandpassLevelSteppedFrequencySweepSettlingParametersCollection(context);
		}

		/// <summary>
		/// Gets the Nth order stepped sweep level vs. frequency graph containing results of the current measurement.  
		/// </summary>
		public IXYGraph Level
		{
			get { return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsFrequency); }
		}

		/// <summary>
		/// Gets the Nth order stepped sweep gain vs. frequency graph containing results of the current measurement.  
		/// </summary>
		public IXYGraph Gain
		{
			get { return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsFrequency); }
		}

		/// <summary>
		/// Gets the Nth order stepped sweep deviation vs. frequency graph containing results of the current measurement.  
		/// </summary>
		public IDeviationMeterGraph Deviation
		{
			get { return (IDeviationMeterGraph)GetGraphObject(MeasurementResultType.DeviationMeter); }
		}

		/// <summary>
		/// Gets the Nth order stepped sweep relative level vs. frequency graph containing results of the current measurement.  
		/// </summary>
		public IRelativeLevelXYGraph RelativeLevel
		{
			get { return (IRelativeLevelXYGraph)GetGraphObject(MeasurementResultType.RelativeLevelVsFrequency); }
		}

		/// <summary>
		/// Gets the <see cref="DalleVex.API.MeasurementType"/> for this measurement.
		/// </summary>
		public static MeasurementType MeasurementType { get => MeasurementType.BandpassFrequencySweep; }
		/// <summary>
		/// Factory for generic creation; args[0] must be a BandpassFrequencySweepContext or the
		/// cast throws.
		/// </summary>
		public static BandpassFrequencySweepMeasurement Create(params object[] args) => new BandpassFrequencySweepMeasurement((BandpassFrequencySweepContext)args[0]);

		#endregion Constructors

		#region Public Properties

		#region Interface ISteppedFrequencySweepMeasurement

		private readonly EnumSetting<BandpassSweepSelectivityType> _selectivityType;

		public BandpassSweepSelectivityType Selectivity
		{
			get { return _selectivityType.Value; }
			set { _selectivityType.Value = value; }
		}

		public IEnumSetting<BandpassSweepSelectivityType> SelectivitySetting => _selectivityType;

		/// <summary>
		/// Gets the collection of settling parameters for this measurement.  Settling parameters
		/// are relevant for stepped frequency sweep measurements.
		/// </summary>
		public IBandpassFrequencySweepSettlingParametersCollection Settling
		{
			get { return settling; }
		}

		/// <summary>
		/// Gets the Nth order stepped sweep peak level vs. frequency graph containing results of the current measurement.  
		/// </summary>
		public IXYGraph PeakLevel
		{
			get { return (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsFrequency); }
		}

		/// <summary>
		/// Gets the Nth order stepped sweep jitter level vs. frequency graph containing results of the current measurement.  
		/// </summary>
		public IXYGraph AvergeJitterLevel
		{
			get { return (IXYGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelVsFrequency); }
		}

		/// <summary>
		/// Hides the base property to return the concrete context type; throws if the base context
		/// is another type.
		/// </summary>
		public new BandpassFrequencySweepContext ContextRecord => (BandpassFrequencySweepContext)base.ContextRecord;
		/// <summary>
		/// Exposes the same settling collection through the base-class property.
		/// </summary>
		public override SettlingParametersCollection SettlingParameters => settling;

		#endregion

		#endregion Public Properties

		#region Private methods

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The flag keeps the selectivity setting and settling collection from being
				// disposed twice; base disposal still runs on every call.
				if (!disposed)
				{
					_selectivityType.Dispose();
					settling.Dispose();
					settling = null;
				}
				// Set only when disposing is true; a finalizer-path call leaves it false.
				disposed = true;
			}

			base.Dispose(disposing);
		}

		#endregion Private methods

		#region BandpassLevelSteppedFrequencySweepSettlingParametersCollection class

		// This class represents stepped frequency sweep settling parameters.
		private class BandpassLevelSteppedFrequencySweepSettlingParametersCollection
			: SettlingParametersCollection, IBandpassFrequencySweepSettlingParametersCollection
		{

			#region Constructors

			/// <summary>
			/// Constructs a new instance of this object to be used with a new instance
			/// of a stepped frequency sweep.
			/// </summary>
			/// <param name="settling"> 
			/// The settling block used to parameterize this stepped frequency sweep settling parameter 
			/// collection.  
			/// </param>
			public BandpassLevelSteppedFrequencySweepSettlingParametersCollection(ISettlingInfo settling) : base(settling) { }

			#endregion

			#region Public Properties
			/// <summary>
			/// Shortcut to the level entry of the settling parameters by type.
			/// </summary>
			public ISettlingParameters Level => this[SettlingParametersType.Level];
			#endregion

		}
		#endregion

	}
}
