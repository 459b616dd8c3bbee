/*
 * Exposes the user-facing settings of a serial digital receiver, wrapping the SerialRxVars from
 * the context and per-setting wrappers created once in the constructor. Public properties read and
 * write through these wrappers. The selected data line is stored as an integer index and mapped to
 * a SerialDataLine. Change notifications come from the serial vars and two settings. Dispose
 * releases the wrappers and then defers to the base class.
 */
namespace DalleVex.FenmeVio.UserModel.SignalPathSetup {
	using System;

	using FenmeVio.UserModelServices;

	using DalleVex.API;

	using Common;
	using FenmeVio.State.Statebase.Statevars.Concrete;
	using API = DalleVex.API;
	using Om.Common;
	using FenmeVio.UserModel.Reports;
	using FenmeVio.UserModel.Serialization;
	using FenmeVio.UserModel.Properties;

	using static Common.InvokeServices;

	public class SerialRxModuleSettings : SerialBaseModuleSettings, API.ISerialDigitalReceiverSettings, ICommonDigitalInputSettings {

		SerialRxVars serialVars;
		IntSetting selectedDataLineSetting;
		public EnumSetting<MeasureJitterInputSignal> MeasureJitterSetting { get; private set; }
		public EnumSetting<InputFrequencyScalingType> InputFrequencyScalingTypeSetting { get; private set; }
		public DoubleSetting FixedInputSampleRateSetting { get; private set; }
		ReportSettingsSerializer reportSerializer;

		internal SerialRxModuleSettings(SignalPathSetupContext context)
			: base(context.SerialRx, context.UnitReferences, isInput: true) {

			serialVars = context.SerialRx;
			this.reportSerializer = new ReportSettingsSerializer();
			this.selectedDataLineSetting = new IntSetting(context.SerialRx.SelectedDataLine);
			// Jitter measurement is bound to the first entry of the context's input settings, not
			// to a serial-specific variable.
			this.MeasureJitterSetting = new EnumSetting<MeasureJitterInputSignal>(context.InputSettings[0].MeasureJitter);
			this.InputFrequencyScalingTypeSetting = new EnumSetting<InputFrequencyScalingType>(context.InputFrequencyScalingType, context.IncludeInputFrequencyScalingType);
			// The fixed input sample rate shares the context's unit references with the base class
			// and is flagged as a sample rate.
			this.FixedInputSampleRateSetting = new DoubleSetting(context.FixedInputSampleRate, context.UnitReferences) {IsSampleRate = true };
		}

		/// <summary>
		/// Each handler is attached to three sources: the serial vars, the master clock source
		/// setting and the data line setting. The jitter, scaling and sample-rate settings are not
		/// wired into this event.
		/// </summary>
		public override event EventHandler ValuesChanged {
			add {
				serialVars.ValuesChanged += value;
				MasterClockSourceSetting.ValueChanged += value;
				selectedDataLineSetting.ValueChanged += value;
			}
			remove {
				serialVars.ValuesChanged -= value;
				MasterClockSourceSetting.ValueChanged -= value;
				selectedDataLineSetting.ValueChanged -= value;
			}
		}


		public SerialDataLine SelectedDataLine {
			get {
				MethodInvoke<SerialDataLine> method = () => {
					// The stored index is zero-based, so 0 gives DataLine1 and 2 gives DataLine3.
					// Any value outside 0 to 3 throws ArgumentException inside the DoInvoke call.
					switch (selectedDataLineSetting.Value) {
						case 0:
							return SerialDataLine.DataLine1;
						case 1:
							return SerialDataLine.DataLine2;
						case 2:
							return SerialDataLine.DataLine3;
						case 3:
							return SerialDataLine.DataLine4;
						default:
							throw new System.ArgumentException("DataLine");
					}
				};
				return DoInvoke<SerialDataLine>(method);
			}
			set {
				// Stores the enum's ToInt() value through DoInvoke, so the getter's mapping must
				// match that conversion.
				DoInvoke<int>(() =>
				selectedDataLineSetting.Value = value.ToInt());
			}
		}

		public MeasureJitterInputSignal MeasureInputSignalType {
			get => MeasureJitterSetting.Value;
			set => MeasureJitterSetting.Value = value;
		}

		public IIntSetting SelectedDataLineSetting => selectedDataLineSetting;
		public DalleVex.Om.Common.IBoolKind_ReadOnly SingleDataLineActive => serialVars.SingleDataLine;

		public override void SerializeReportSettings(ReportSection section) {
			base.SerializeReportSettings(section);
			this.reportSerializer.SerializeReportSettings(section);
		}

		protected override SaveFile GetFile() => new SerialRxFile(serialVars);

		bool disposed;
		/// <summary>
		/// A receiver settings object never reports itself as a data output.
		/// </summary>
		public override bool IsDataOutput => false;

		public DalleVex.API.InputFrequencyScalingType ScaleFreqBy {
			get {
				return this.InputFrequencyScalingTypeSetting.Value;
			}
			set {
				this.InputFrequencyScalingTypeSetting.Value = value;
			}
		}
		public double FixedInputSampleRate {
			get {
				return this.FixedInputSampleRateSetting.Value;
			}
			set {
				this.FixedInputSampleRateSetting.Value = value;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The disposed flag lets a repeated Dispose(true) skip releasing the wrappers a
				// second time. Nulling them makes any later use of these properties fail.
				if (!this.disposed) {
					this.selectedDataLineSetting.Dispose();
					this.selectedDataLineSetting = null;
					this.MeasureJitterSetting.Dispose();
					this.MeasureJitterSetting = null;
					this.InputFrequencyScalingTypeSetting.Dispose();
					this.InputFrequencyScalingTypeSetting = null;
					this.FixedInputSampleRateSetting.Dispose();
					this.FixedInputSampleRateSetting = null;
					this.reportSerializer.Dispose();
					this.reportSerializer = null;
				}
				this.disposed = true;
			}

			// The base class is disposed on every call, whether or not disposing is true.
			base.Dispose(disposing);
		}

		public override string[] GetDataLineLabels() {
			// In single-line mode one label is built from the one-based line number, so index 2
			// yields the Data text followed by 3. Otherwise all four fixed labels are returned.
			return SingleDataLine
				? new[] { $"{UserModelResources.Data}{selectedDataLineSetting.Value + 1}" }
				: new[] { UserModelResources.Data1, UserModelResources.Data2, UserModelResources.Data3, UserModelResources.Data4 };

		}
	}
}
