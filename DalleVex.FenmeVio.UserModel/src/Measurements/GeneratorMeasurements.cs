/*
 * Models a Vdd ramp measurement: VddRampMeasurement builds a VddRampGenerator from the same
 * context and exposes the generator's start level, stop level and ramp time settings as plain
 * double properties, plus its own extra acquisition time setting. Both classes wrap values from
 * the context in DoubleSetting objects and register each one for the report under its own label.
 * When a report is written, the generator's settings go into the section before the base
 * measurement's. Disposal releases the generator and the measurement's own setting before the base
 * class runs.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;
using System;


namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class VddRampMeasurement : BatchMeasurement, IVddRampMeasurement
	{
		public DoubleSetting ExtraAcquisitionTimeSetting { get; private set; }

		public VddRampGenerator InternalGenerator { get; private set; }

		/// <summary>
		/// The base constructor runs first; the generator is then built from the same context, so
		/// InternalGenerator, and BaseGenerator with it, is set by the end of construction.
		/// </summary>
		internal VddRampMeasurement(VddRampContext context) : base(context)
		{
			this.InternalGenerator = new VddRampGenerator(context);
			this.ExtraAcquisitionTimeSetting = new DoubleSetting(context.Settings.ExtraAcquisitionTime, context.UnitReferences);
			this.AddSettingToReport(ReportLabel.Sett_AdditionalAcqTime, this.ExtraAcquisitionTimeSetting);
		}


		#region Factory

		public static MeasurementType MeasurementType => MeasurementType.VddRamp;

		/// <summary>
		/// Only args[0] is used: an empty array throws IndexOutOfRangeException, and an argument of
		/// another type throws InvalidCastException.
		/// </summary>
		public static VddRampMeasurement Create(params object[] args)
		{
			return new VddRampMeasurement((VddRampContext)args[0]);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Hides the base property and casts the base record back to the context type.
		/// </summary>
		public new VddRampContext ContextRecord => (VddRampContext)base.ContextRecord;

		public override GenericBaseGenerator BaseGenerator => this.InternalGenerator;

		/// <summary>
		/// This measurement supplies neither settling parameters nor waveform file settings, so
		/// both return null.
		/// </summary>
		public override SettlingParametersCollection SettlingParameters => null;

		protected override WaveformFileSettings WaveformFileSettings => null;

		#endregion

		#region Serialization

		public override void SerializeReportSettings(ReportSection section)
		{
			this.InternalGenerator.SerializeReportSettings(section);
			base.SerializeReportSettings(section);
		}

		#endregion

		#region Settings Interface

		/// <summary>
		/// The ramp properties store nothing here; each reads and writes the matching setting on
		/// the generator.
		/// </summary>
		public double StartLevel
		{
			get => this.InternalGenerator.StartLevelSetting.Value;
			set => this.InternalGenerator.StartLevelSetting.Value = value;
		}

		public double StopLevel
		{
			get => this.InternalGenerator.StopLevelSetting.Value;
			set => this.InternalGenerator.StopLevelSetting.Value = value;
		}

		public double RampTime
		{
			get => this.InternalGenerator.RampTimeSetting.Value;
			set => this.InternalGenerator.RampTimeSetting.Value = value;
		}

		public double ExtraAcquisitionTime
		{
			get => this.ExtraAcquisitionTimeSetting.Value;
			set => this.ExtraAcquisitionTimeSetting.Value = value;
		}

		/// <summary>
		/// A graph object of another type throws InvalidCastException; null passes through as null.
		/// </summary>
		public ITimeDomainXYGraph Acquisition => (ITimeDomainXYGraph)this.GetGraphObject(MeasurementResultType.AcquiredWaveform);

		#endregion

		#region IDisposable

		/// <summary>
		/// The disposing flag is not checked, and each reference is nulled after it is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			this.InternalGenerator.Dispose();
			this.InternalGenerator = null;

			this.ExtraAcquisitionTimeSetting.Dispose();
			this.ExtraAcquisitionTimeSetting = null;

			base.Dispose(disposing);
		}

		#endregion
	}

	public class VddRampGenerator : GenericBaseGenerator
	{
		public DoubleSetting StartLevelSetting { get; }

		public DoubleSetting StopLevelSetting { get; }

		public DoubleSetting RampTimeSetting { get; }

		/// <summary>
		/// Only the setup context goes to the base class; each setting is registered for the report
		/// right after it is created.
		/// </summary>
		public VddRampGenerator(VddRampContext context) : base(context.SetupContext)
		{
			this.StartLevelSetting = new DoubleSetting(context.Settings.StartLevel, context.UnitReferences);
			this.AddSettingToReport(ReportLabel.Vdd_StartLevel, this.StartLevelSetting);
			this.StopLevelSetting = new DoubleSetting(context.Settings.StopLevel, context.UnitReferences);
			this.AddSettingToReport(ReportLabel.Vdd_StopLevel, this.StopLevelSetting);
			this.RampTimeSetting = new DoubleSetting(context.Settings.RampTime, context.UnitReferences);
			this.AddSettingToReport(ReportLabel.Vdd_RampTime, this.RampTimeSetting);
		}

		#region IDisposable

		/// <summary>
		/// The settings are disposed only when disposing is true, with null-conditional calls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.StartLevelSetting?.Dispose();
				this.StopLevelSetting?.Dispose();
				this.RampTimeSetting?.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
