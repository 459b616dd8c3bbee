/*
 * Wraps the burst state variables of a SquareGeneratorKind as user-model settings: the length
 * type, cycles on and between bursts, seconds on and between bursts, and the low level. The
 * constructor builds each setting from its state variable and adds all of them except the length
 * type to the report. The typed properties read and write through these settings. Dispose releases
 * every setting before the base class runs. The second namespace block declares ExtraSweepParam, a
 * plain data holder.
 */
namespace DalleVex.FenmeVio.UserModel.Generators {
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.Common;
	using DalleVex.FenmeVio.Reports;

	public class BurstWfmGenerator : UserModelSettingsContainer, ISineBurstGeneratorSettings  {
		/// <summary>
		/// Built from the kind's burst low level and handed out only as IDoubleSetting through
		/// LowHighRatio.
		/// </summary>
		DoubleSetting _lowHighRatioSetting;

		/// <summary>
		/// unitRefs goes only to the double settings; the int and enum settings are built from
		/// their state variable alone.
		/// </summary>
		internal BurstWfmGenerator(SquareGeneratorKind gen, Om.Common.ICustomKind_ReadOnly<Core.ReferencedValues> unitRefs) {
			// This is the only setting the constructor leaves out of the report.
			LengthTypeSetting = new EnumSetting<SineBurstLengthType>(gen.BurstLengthType);
			CyclesSetting = new IntSetting(gen.BurstCyclesOn);
			AddSettingToReport(ReportLabel.CyclesOn, CyclesSetting);
			SecondsOnSetting = new DoubleSetting(gen.BurstSecondsOn, unitRefs);
			AddSettingToReport(ReportLabel.CyclesOn, SecondsOnSetting);
			SecondsIntervalSetting = new DoubleSetting(gen.BurstSecondsInterval, unitRefs);
			AddSettingToReport(ReportLabel.CyclesInterval, SecondsIntervalSetting);
			IntervalSetting = new IntSetting(gen.BurstCylesInterval);
			AddSettingToReport(ReportLabel.CyclesInterval, IntervalSetting);
			_lowHighRatioSetting= new DoubleSetting(gen.BurstLowLevel, unitRefs);
			AddSettingToReport(ReportLabel.LowLevel, _lowHighRatioSetting);
		}

		#region ISineBurstGeneratorSettings
		public IntSetting CyclesSetting {get; private set;}
		public IntSetting IntervalSetting {get; private set;}
		public EnumSetting<SineBurstLengthType> LengthTypeSetting {get; private set;}
		public DoubleSetting SecondsOnSetting {get; private set;}
		public DoubleSetting SecondsIntervalSetting {get; private set;}
		#endregion

		#region IBurstSetup Members
		/// <summary>
		/// Gets or sets the burst length type
		/// </summary>
		public SineBurstLengthType LengthType { get { return LengthTypeSetting.Value; } set { LengthTypeSetting.Value = value; } }
		/// <summary>
		/// Gets or sets the number of cycles for the high portion
		/// </summary>
		public int HighTimeCycles { get { return CyclesSetting.Value; } set { CyclesSetting.Value = value; } }
		/// <summary>
		/// Gets or sets the number of cycles between bursts
		/// </summary>
		public int IntervalCycles { get { return IntervalSetting.Value; } set { IntervalSetting.Value = value; } }
		/// <summary>Gets or sets the number of seconds for the high portion</summary>
		public double HighTimeSeconds { get { return SecondsOnSetting.Value;} set {SecondsOnSetting.Value = value; } }
		/// <summary>
		/// Gets or sets the number of seconds between bursts
		/// </summary>
		public double IntervalSeconds { get { return SecondsIntervalSetting.Value; } set {SecondsIntervalSetting.Value = value; } }
		/// <summary>
		/// Sets the low level of the burst
		/// </summary>
		public IDoubleSetting LowHighRatio{get { return _lowHighRatioSetting; }	}
		#endregion

		/// <summary>
		/// Disposes and clears each of the six settings the constructor created, then lets the base
		/// class finish.
		/// </summary>
		protected override void Dispose(bool disposing) {
			this.CyclesSetting.Dispose();
			this.CyclesSetting = null;
			this.IntervalSetting.Dispose();
			this.IntervalSetting = null;
			this._lowHighRatioSetting.Dispose();
			this._lowHighRatioSetting = null;
			this.LengthTypeSetting.Dispose();
			this.LengthTypeSetting = null;
			this.SecondsIntervalSetting.Dispose();
			this.SecondsIntervalSetting = null;
			this.SecondsOnSetting.Dispose();
			this.SecondsOnSetting = null;
			base.Dispose(disposing);
		}
	}
}



namespace DalleVex.FenmeVio.UserModel.Generators {

	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

	/// <summary>
	/// Public fields only, with no behavior: a label, a setting, a HideInactive flag and a
	/// read-only warning setting.
	/// </summary>
	public class ExtraSweepParam {
		public string Label;
		public ISetting Setting;
		public bool HideInactive;
		public IReadOnlySetting Warning;
	}
}
