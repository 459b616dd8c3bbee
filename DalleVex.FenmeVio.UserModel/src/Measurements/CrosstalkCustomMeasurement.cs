using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	/// <summary>
	/// Meter form of the crosstalk measurement, with its own continuous sine generator and settling
	/// collection. Both are created in the constructor and released in Dispose.
	/// </summary>
	public class CrosstalkCustomMeasurement : MeterBaseMeasurement, ICrosstalkCustomMeasurement
	{
		private CrosstalkCustomGenerator generator;
		private CrosstalkCustomSettlingParametersCollection settling;
		private bool disposed;

		internal CrosstalkCustomMeasurement ( CrosstalkCustomContext context ) : base ( context )
		{
			// The measurement passes itself as the on/off parent of the generator.
			this.generator = new CrosstalkCustomGenerator ( context, this );
			this.settling = new CrosstalkCustomSettlingParametersCollection ( context );
		}

		/// <summary>
		/// Returns the type of measurement
		/// </summary>
		public new static MeasurementType MeasurementType => MeasurementType.Multitone;

		/// <summary>
		/// This method is intended for internal use only
		/// </summary>
		/// <param name="args"></param>
		public static new CrosstalkCustomMeasurement Create ( params object [ ] args ) => new CrosstalkCustomMeasurement ( (CrosstalkCustomContext) args [ 0 ] );

		/// <summary>
		/// The cast assumes the base context record is always the CrosstalkCustomContext passed to
		/// the constructor.
		/// </summary>
		public new CrosstalkCustomContext ContextRecord => (CrosstalkCustomContext) base.ContextRecord;
		/// <summary>
		/// Exposes the underlying concrete generator object in derived classes
		/// This is a BaseToneGenerator instead of ToneGenerator b/c the derived class for CrosstalkCustomMeasurement has no tone settings
		/// </summary>
		internal BaseSineGenerator InternalGenerator => generator;


		/// <summary>
		/// The signal source used for this measurement. 
		/// While this particular class does not exist with its properties at runtime, 
		/// the BaseGenerator property does and can be configured through generic means.
		/// </summary>
		public override GenericBaseGenerator BaseGenerator => this.generator;

		public override SettlingParametersCollection SettlingParameters => this.settling;

		protected override WaveformFileSettings WaveformFileSettings => this.generator.InternalWaveformSettings;

		/// <summary>
		/// The signal source used for this measurement
		/// </summary>
		public ICrosstalkCustomGenerator Generator => this.generator;
		/// <summary>
		/// The meter viewer showing the crosstalk value
		/// </summary>
		public IMeterGraph Crosstalk => (IMeterGraph) this.ResultCollection [ MeasurementResultType.CrosstalkMeter ];
		/// <summary>
		/// The settling parameters, used to control the acquired audio chunks
		/// </summary>
		public ICrosstalkCustomSettlingParametersCollection Settling => this.settling;
		/// <summary>
		/// The disposed flag keeps a second explicit dispose from calling into the fields that were
		/// set to null on the first one. The base dispose still runs every time.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( disposing )
			{
				if ( !disposed )
				{
					this.generator.Dispose ( );
					this.generator = null;
					this.settling.Dispose ( );
					this.settling = null;
				}
				disposed = true;
			}
			base.Dispose ( disposing );
		}
		private class CrosstalkCustomGenerator : ContinuousSineWithArbGenerator, ICrosstalkCustomGenerator
		{
			/// <summary>
			/// Null is passed for the third base-generator argument.
			/// </summary>
			public CrosstalkCustomGenerator ( CrosstalkCustomContext context, IGeneratorOnOff parent ) : base ( context.SetupContext, context.Generator, null, parent ) { }
		}
		private class CrosstalkCustomSettlingParametersCollection : SettlingParametersCollection, ICrosstalkCustomSettlingParametersCollection
		{
			public CrosstalkCustomSettlingParametersCollection ( ISettlingInfo settling ) : base ( settling ) { }

			/// <summary>
			/// Only the Crosstalk entry of the settling collection is exposed by name.
			/// </summary>
			public ISettlingParameters Crosstalk => this [ Om.SettlingParametersType.Crosstalk ];
		}
	}
}
