/*
 * Models a noise measurement. It owns a noise generator and two timing settings, acquisition time
 * and delay time, all built from the NoiseContext it is given. Its results are meter graphs looked
 * up by result type. Dispose releases the generator and the settings before handing on to the base
 * class.
 */
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class NoiseMeasurement : MeterBaseMeasurement, API.INoiseMeasurement
	{
		DoubleSetting acqTimeSetting;
		DoubleSetting delayTimeSetting;

		public NoiseGenerator InternalGenerator { get; private set; }

		/// <summary>
		/// The generator is given this measurement as its IGeneratorOnOff parent.
		/// </summary>
		internal NoiseMeasurement(NoiseContext context) : base(context)
		{
			InternalGenerator = new NoiseGenerator(context, context.Generator, this);

			acqTimeSetting = new DoubleSetting(context.Settings.AcquisitionTime, context.UnitReferences);
			AddSettingToReport(ReportLabel.AcquisitionTime, acqTimeSetting);

			delayTimeSetting = new DoubleSetting(context.Settings.DelayTime, context.UnitReferences);
			AddSettingToReport(ReportLabel.DelayTime, delayTimeSetting);
		}

		/// <summary>
		/// Set after the first Dispose(true), so later calls skip releasing fields that are already
		/// null.
		/// </summary>
		bool disposed;
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!disposed)
				{
					InternalGenerator.Dispose(); InternalGenerator = null;

					acqTimeSetting.Dispose(); acqTimeSetting = null;
					delayTimeSetting.Dispose(); delayTimeSetting = null;

				}
				disposed = true;
			}

			// Base disposal runs on every call, whether disposing is true or false.
			base.Dispose(disposing);
		}

		public static new API.MeasurementType MeasurementType => API.MeasurementType.Noise;

		/// <summary>
		/// Only args[0] is read, and it must be a NoiseContext or the cast throws.
		/// </summary>
		public static NoiseMeasurement Create(params object[] args)
		{
			return new NoiseMeasurement((NoiseContext)args[0]);
		}

		public override GenericBaseGenerator BaseGenerator => InternalGenerator;
		public override SettlingParametersCollection SettlingParameters => null;

		/// <summary>
		/// Each result property fetches the graph object for its result type and casts it to
		/// IMeterGraph.
		/// </summary>
		public API.IMeterGraph Level => (API.IMeterGraph)GetGraphObject(API.MeasurementResultType.NoiseRmsLevelMeter);
		public API.IMeterGraph RmsLevelAcPlusDc => (API.IMeterGraph)GetGraphObject(API.MeasurementResultType.RmsLevelAcPlusDcMeter);

		public API.IDoubleSetting AcquisitionTime => acqTimeSetting;
		public API.IDoubleSetting DelayTime => delayTimeSetting;

		public API.INoiseGenerator Generator => InternalGenerator;

		protected override WaveformFileSettings WaveformFileSettings => InternalGenerator.InternalWaveformSettings;

		public class NoiseGenerator : SquareWithArbGenerator, API.INoiseGenerator
		{
			internal NoiseGenerator(MeasurementContextKind context, SquareGeneratorKind gen, IGeneratorOnOff parent) : base(context, gen, parent) { }
		}

	}
}
