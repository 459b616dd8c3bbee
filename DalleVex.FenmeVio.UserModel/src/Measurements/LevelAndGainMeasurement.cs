/*
 * Wraps a level-and-gain context as a meter measurement with a square-with-arbitrary generator and
 * level settling parameters. The constructor builds the generator first, giving it this
 * measurement as its on/off parent, and then the settling collection. Meter results are read by
 * result type. The generator type is read from the context through InvokeServices, and the
 * waveform file settings come from the generator. Dispose releases both owned objects once and
 * nulls them.
 */
using System.Diagnostics.CodeAnalysis;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class LevelAndGainMeasurement : MeterBaseMeasurement, DalleVex.API.ILevelAndGainMeasurement, DalleVex.API.IMeasurement, DalleVex.API.IMeasurementBase, DalleVex.API.ILowpassFilterMeasurement
    {
		private LevelAndGainGenerator generator;

		private LevelSettlingParametersCollection settling;

		private bool disposed;

		internal LevelAndGainMeasurement(LevelAndGainContext context) : base(context)
		{
			// The generator is created first and receives this partly built instance, so settling
			// is still null at that moment.
			this.generator = new LevelAndGainGenerator(context, this);
			this.settling = new LevelSettlingParametersCollection(context);
		}

		public static MeasurementType MeasurementType
		{
			get
			{
				return MeasurementType.ACLevelAndGainMeasurement;
			}
		}

		public new static LevelAndGainMeasurement Create(params object[] args)
		{
			return new LevelAndGainMeasurement((LevelAndGainContext)args[0]);
		}

		public ILevelAndGainGenerator Generator
		{
			get
			{
				return this.generator;
			}
		}

		public ILevelAndGainSettlingParametersCollection Settling
		{
			get
			{
				return this.settling;
			}
		}

		public IMeterGraph Level
		{
			get
			{
				// Level, Gain, PeakLevel and AverageJitterLevel index ResultCollection directly.
				// Only RmsLevelAcPlusDc goes through GetGraphObject.
				return (IMeterGraph)ResultCollection[MeasurementResultType.LevelMeter];
			}
		}

		public IMeterGraph RmsLevelAcPlusDc
		{
			get
			{
				return (IMeterGraph)GetGraphObject(MeasurementResultType.RmsLevelAcPlusDcMeter);
			}
		}

		public IMeterGraph Gain
		{
			get
			{
				return (IMeterGraph)ResultCollection[MeasurementResultType.GainMeter];
			}
		}

		public IMeterGraph PeakLevel
		{
			get
			{
				return (IMeterGraph)ResultCollection[MeasurementResultType.PeakLevelMeter];
			}
		}

		public IMeterGraph AverageJitterLevel
		{
			get
			{
				return (IMeterGraph)ResultCollection[MeasurementResultType.AverageJitterLevelMeter];
			}
		}

		/// <summary>
		/// Reads the type from the context record inside a delegate passed to
		/// InvokeServices.DoInvoke. CurrentGeneratorTypeIndex reads it from the generator object
		/// instead.
		/// </summary>
		public SquarewaveGeneratorType GeneratorType
		{
			get
			{
				return InvokeServices.DoInvoke<SquarewaveGeneratorType>(delegate
				{
					return this.ContextRecord.Generator.GeneratorType.Value;
				});
			}
		}

		public LevelAndGainContext ContextRecord
		{
			get
			{
				return (LevelAndGainContext)((BaseMeasurement)this).ContextRecord;
			}
		}

		public override GenericBaseGenerator BaseGenerator
		{
			get
			{
				return this.generator;
			}
		}

		public override SettlingParametersCollection SettlingParameters
		{
			get
			{
				return this.settling;
			}
		}

		protected override WaveformFileSettings WaveformFileSettings
		{
			get
			{
				// Comes from the generator, so it throws NullReferenceException once Dispose has
				// nulled the generator.
				return this.generator.InternalWaveformSettings;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A second Dispose(true) skips this block, because both fields are already null.
				// The base is called every time.
				if (!this.disposed)
				{
					this.generator.Dispose();
					this.generator = null;
					this.settling.Dispose();
					this.settling = null;
				}
				this.disposed = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The generator's type, converted to its underlying int value.
		/// </summary>
		public int CurrentGeneratorTypeIndex
		{
			get
			{
				return (int)this.generator.GeneratorType;
			}
		}

		/// <summary>
		/// Adds no members of its own. It only binds the base generator to the context's Generator
		/// state and to the given parent.
		/// </summary>
		private class LevelAndGainGenerator : SquareWithArbGenerator, DalleVex.API.ILevelAndGainGenerator, DalleVex.API.ISquareWithArbGenerator, DalleVex.API.ISineGenerator, DalleVex.API.IGenerator, DalleVex.API.IArbitraryGenerator, DalleVex.API.IWaveformGenerator, DalleVex.API.ISplitSineGenerator
		{
			public LevelAndGainGenerator(LevelAndGainContext context, IGeneratorOnOff parent)
				: base(context, context.Generator, parent)
			{
			}
		}
	}
}
