/*
 * Provides the shared base for the crosstalk frequency-sweep measurements. The constructor builds
 * a settling-parameter collection and a sweep generator from the same context, the overrides hand
 * these two objects to the batch-measurement base, and Dispose releases both. Each derived class
 * supplies its own context type, a Create factory and a typed crosstalk graph accessor.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using Om = DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public abstract class CrosstalkFrequencySweepBaseMeasurement : BatchMeasurement
	{
		public CrosstalkFrequencySweepGenerator InternalGenerator { get; private set; }
		private CrosstalkFrequencySweepSweepSettlingParametersCollection _settling;

		protected CrosstalkFrequencySweepBaseMeasurement ( CrosstalkFrequencySweepBaseContext context ) : base ( context )
		{
			// The context is passed as the settling information source, so the collection reads
			// its crosstalk settling entry from the same record that configures the generator.
			this._settling = new CrosstalkFrequencySweepSweepSettlingParametersCollection ( context );
			// The generator is fed the setup context, the generator state and the sweep parameters
			// from the measurement settings, tying the swept frequencies to this measurement's
			// context.
			this.InternalGenerator = new CrosstalkFrequencySweepGenerator ( context.SetupContext, context.Generator, context.Settings.SweepParams );
		}

		/// <summary>
		/// Both owned objects are disposed and cleared whatever the value of disposing, and before
		/// the base class is disposed.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			this._settling.Dispose ( );
			this._settling = null;
			this.InternalGenerator.Dispose ( );
			this.InternalGenerator = null;

			base.Dispose ( disposing );
		}

		/// <summary>
		/// The cast holds because the constructor only accepts a
		/// CrosstalkFrequencySweepBaseContext, which the base stores as the context record.
		/// </summary>
		public new CrosstalkFrequencySweepBaseContext ContextRecord => (CrosstalkFrequencySweepBaseContext) base.ContextRecord;

		/// <summary>
		/// Exposes the underlying concrete generator object in derived classes
		/// </summary>
		public override GenericBaseGenerator BaseGenerator => this.InternalGenerator;

		public override SettlingParametersCollection SettlingParameters => this._settling;

		/// <summary>
		/// No waveform file settings are exposed here.
		/// </summary>
		protected override WaveformFileSettings WaveformFileSettings => null;
		/// <summary>
		/// This object allows you to configure the sweep generator for this measurement.
		/// </summary>
		public ICrosstalkFrequencySweepGenerator Generator => this.InternalGenerator;
		// This object allows you to configure the settling acquisition time.
		public ICrosstalkFrequencySweepSettlingParametersCollection Settling => this._settling;
	}

	internal class CrosstalkFrequencySweepSweepSettlingParametersCollection : SettlingParametersCollection, ICrosstalkFrequencySweepSettlingParametersCollection
	{
		public CrosstalkFrequencySweepSweepSettlingParametersCollection ( ISettlingInfo settlingInfo ) : base ( settlingInfo ) { }
		/// <summary>
		/// Looks up the entry for the crosstalk settling type through the base collection's
		/// indexer.
		/// </summary>
		public ISettlingParameters CrosstalkSettlingParams => base[ Om.SettlingParametersType.Crosstalk ];
	}
}
