/*
 * Wraps a level ratio context as a meter measurement that reports a ratio meter against a chosen
 * reference channel. The private constructor, reached through Create, first builds the generator
 * with this measurement as its parent. It then builds the reference channel setting, which is
 * registered for reports, and the settling collection. ReferenceChannel converts between
 * InputChannelIndex and the setting's int Value. Dispose releases the generator, the channel
 * setting and the settling collection once.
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
    public class LevelRatioMeasurement : MeterBaseMeasurement, DalleVex.API.ILevelRatioMeasurement, DalleVex.API.IMeasurement, DalleVex.API.IMeasurementBase
    {
		private InputChannelSetting refChannelSetting;

		private LevelRatioSettlingParametersCollection settling;

		private bool disposed;

		/// <summary>
		/// Internal, so code in the same assembly can reach the concrete generator. Its setter is
		/// private, and Dispose sets it to null.
		/// </summary>
		internal LevelRatioGenerator generator { get; private set; }

		/// <summary>
		/// Private, so instances come only from Create in this class.
		/// </summary>
		private LevelRatioMeasurement(LevelRatioContext context) : base(context)
		{
			this.generator = new LevelRatioGenerator(context, this);
			// Bound to the setup context's GetInputVars, and created before AddSettingToReport
			// receives it.
			this.refChannelSetting = new InputChannelSetting(context.Settings.RefChannel, new Func<int, ISignalPathSetupInputVars>(context.SetupContext.GetInputVars), 0, SpecialInputChannel.LGenerator);
			base.AddSettingToReport(ReportLabel.RefChn, this.refChannelSetting, false);
			this.settling = new LevelRatioSettlingParametersCollection(context);
		}

		public static MeasurementType MeasurementType
		{
			get
			{
				return MeasurementType.LevelRatioMeasurement;
			}
		}

		/// <summary>
		/// Only args[0] is used. An empty array throws IndexOutOfRangeException, and an argument of
		/// the wrong type throws InvalidCastException.
		/// </summary>
		public new static LevelRatioMeasurement Create(params object[] args)
		{
			return new LevelRatioMeasurement((LevelRatioContext)args[0]);
		}

		public InputChannelSetting RefChannelSetting
		{
			get
			{
				return this.refChannelSetting;
			}
		}

		public InputChannelIndex ReferenceChannel
		{
			get
			{
				return (InputChannelIndex)this.refChannelSetting.Value;
			}
			set
			{
				this.refChannelSetting.Value = (int)value;
			}
		}

		public ILevelRatioGenerator Generator
		{
			get
			{
				return this.generator;
			}
		}

		public override GenericBaseGenerator BaseGenerator
		{
			get
			{
				return this.generator;
			}
		}

		/// <summary>
		/// Uses as instead of a cast, so a context of another type gives null here rather than an
		/// exception.
		/// </summary>
		public LevelRatioContext ContextRecord
		{
			get
			{
				return ((BaseMeasurement)this).ContextRecord as LevelRatioContext;
			}
		}

		public IMeterGraph Ratio
		{
			get
			{
				return (IMeterGraph)ResultCollection[MeasurementResultType.LevelRatioMeter];
			}
		}

		public ILevelRatioSettlingParametersCollection Settling
		{
			get
			{
				return this.settling;
			}
		}

		public override SettlingParametersCollection SettlingParameters
		{
			get
			{
				return this.settling;
			}
		}

		/// <summary>
		/// Read from the generator, so after Dispose has nulled it this throws
		/// NullReferenceException.
		/// </summary>
		protected override WaveformFileSettings WaveformFileSettings
		{
			get
			{
				return this.generator.InternalWaveformSettings;
			}
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected override void Dispose(bool disposing)
		{
			// The disposed flag is set only inside this block, so a call with disposing false
			// never marks the object disposed. The base runs on every call.
			if (disposing && !this.disposed)
			{
				this.generator.Dispose();
				this.generator = null;
				this.refChannelSetting.Dispose();
				this.refChannelSetting = null;
				this.settling.Dispose();
				this.settling = null;
				this.disposed = true;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A public nested generator that adds no members. It binds the base generator to the
		/// context's Generator state and the parent.
		/// </summary>
		public class LevelRatioGenerator : SquareWithArbGenerator, DalleVex.API.ILevelRatioGenerator, DalleVex.API.ISineWithArbGenerator, DalleVex.API.ISineGenerator, DalleVex.API.IGenerator, DalleVex.API.IArbitraryGenerator, DalleVex.API.IWaveformGenerator, DalleVex.API.ISplitSineGenerator
		{
			public LevelRatioGenerator(LevelRatioContext context, IGeneratorOnOff parent)
				: base(context, context.Generator, parent)
			{
			}
		}

		/// <summary>
		/// Exposes a single entry of the base indexer, SettlingParametersType.LevelRatio.
		/// </summary>
		private class LevelRatioSettlingParametersCollection : SettlingParametersCollection, DalleVex.API.ILevelRatioSettlingParametersCollection
		{
			public ISettlingParameters LevelRatio
			{
				get
				{
					return base[SettlingParametersType.LevelRatio];
				}
			}

			public LevelRatioSettlingParametersCollection(ISettlingInfo settling)
				: base(settling)
			{
			}
		}
	}
}
