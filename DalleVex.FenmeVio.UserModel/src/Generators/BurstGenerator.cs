namespace DalleVex.FenmeVio.UserModel.Generators {
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.Common;
	using DalleVex.FenmeVio.Reports;
	using DalleVex.FenmeVio.UserModelServices;

	public class BurstGenerator : BaseGenerator, IBurstGenerator {
		BurstGeneratorKind _generator;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="gen"></param>
		/// <param name="startVal"></param>
		/// <param name="stopVal"></param>
		/// <param name="numSteps"></param>
		internal BurstGenerator(SignalPathSetupContext setup, BurstGeneratorKind gen,
			IDoubleSetting startVal,
			IDoubleSetting stopVal,
			IIntSetting numSteps)
			: base(setup, gen, null) {
			_generator = gen;
			// Only the signal type is added to the report; the start, stop and step settings are
			// supplied by the caller and not disposed here.
			SignalTypeSetting = new EnumSetting<BurstSignalType>(_generator.BurstSignalType);
			AddSettingToReport(ReportLabel.SignalType, SignalTypeSetting);
			StartValSetting = startVal;
			StopValSetting = stopVal;
			NumStepSetting = numSteps;
		}

		#region IGenerator Members

		/// <summary>
		/// The selection for output amplitudes
		/// </summary>
		public override GeneratorChannelCollection OutputAmplitude { get { return null; } }

		/// <summary>
		/// Get or set whether the burst waveform is bit-exact. Not supported: will always return false.
		/// </summary>
		protected override bool IsBitExact { get { return false; } }

		#endregion

		/// <summary>
		/// Gets or sets the setting that indicates the burst signal type
		/// </summary>
		public EnumSetting<BurstSignalType> SignalTypeSetting {get; private set;}
	
		/// <summary>
		/// Unlike BaseSineGenerator, the flag is set after base.Dispose, so if base disposal throws
		/// a later call runs the cleanup again.
		/// </summary>
		bool _disposed;
		protected override void Dispose(bool disposing) {
			if (!_disposed) {
				try {
					if (disposing) {
						// _generator is only dropped, not disposed, since it is passed in by the
						// caller.
						_generator = null;
						SignalTypeSetting.Dispose();
						SignalTypeSetting = null;
					}
				}
				finally {
					base.Dispose(disposing);
				}
				_disposed = true;
			}
		}

		#region IBurstGenerator
		/// <summary>
		/// Gets or sets The burst signal type
		/// </summary>
		public BurstSignalType SignalType { get { return SignalTypeSetting.Value; } set { SignalTypeSetting.Value = value; } }

		/// <summary>
		/// Gets the setting for the Start value
		/// </summary>
		public IDoubleSetting StartValSetting { get; private set; }
		/// <summary>
		/// Gets the setting for the Stop value
		/// </summary>
		public IDoubleSetting StopValSetting { get; private set; }
		/// <summary>
		/// Gets the setting for the number of steps
		/// </summary>
		public IIntSetting NumStepSetting { get; private set; }
		#endregion
	}
}
