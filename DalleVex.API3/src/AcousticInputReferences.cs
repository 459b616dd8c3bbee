/*
 * Exposes a set of per-channel acoustic input references to COM clients by forwarding every call
 * to the wrapped IAcousticInputReferences. It keeps no state of its own. Reads and writes go
 * straight through, so a value set here is seen by any other wrapper that holds the same instance.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IAcousticInputReferences.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AcousticInputReferences {
		internal IAcousticInputReferences Instance { get; }
		/// <summary>
		/// Only this assembly can build the wrapper, since the constructor is internal. A null
		/// instance is not rejected here; it surfaces as a NullReferenceException on the first
		/// member use.
		/// </summary>
		internal AcousticInputReferences(IAcousticInputReferences instance) {
			Instance = instance;
		}
		public int Count {
			get {
				return Instance.Count;
			}
		}
		/// <summary>
		/// Each read makes a new DoubleSetting around the current inner setting, so two reads
		/// return distinct wrapper objects over one source.
		/// </summary>
		public DoubleSetting CalibratorLevel {
			get {
				return new DoubleSetting(Instance.CalibratorLevel);
			}
		}
		public double CalibratorFrequency {
			get {
				return Instance.CalibratorFrequency;
			}
			set {
				Instance.CalibratorFrequency = value;
			}
		}
		public double CalibratorFrequencyTolerance {
			get {
				return Instance.CalibratorFrequencyTolerance;
			}
			set {
				Instance.CalibratorFrequencyTolerance = value;
			}
		}
		public void SetSensitivity(int channel, double voltsPerPascal) {
			Instance.SetSensitivity(channel, voltsPerPascal);
		}
		/// <summary>
		/// The TEDS channel crosses namespaces by explicit cast. An enum cast carries the numeric
		/// value, not the member name, so both types must agree value by value.
		/// </summary>
		public void SetSensitivity(int channel, TransducerTedsChannel tedsChannel) {
			Instance.SetSensitivity(channel, (DalleVex.API.TransducerTedsChannel)tedsChannel);
		}
		public double GetSensitivity(int channel) {
			return Instance.GetSensitivity(channel);
		}
		public void SetExpectedSensitivity(int channel, double voltsPerPascal) {
			Instance.SetExpectedSensitivity(channel, voltsPerPascal);
		}
		public void SetExpectedSensitivity(int channel, TransducerTedsChannel tedsChannel) {
			Instance.SetExpectedSensitivity(channel, (DalleVex.API.TransducerTedsChannel)tedsChannel);
		}
		public double GetExpectedSensitivity(int channel) {
			return Instance.GetExpectedSensitivity(channel);
		}
		public void SetSensitivityTolerance(int channel, double dB) {
			Instance.SetSensitivityTolerance(channel, dB);
		}
		public double GetSensitivityTolerance(int channel) {
			return Instance.GetSensitivityTolerance(channel);
		}
		public void SetSerialNum(int channel, string serialNum) {
			Instance.SetSerialNum(channel, serialNum);
		}
		public string GetSerialNum(int channel) {
			return Instance.GetSerialNum(channel);
		}
		public void Calibrate(int channel) {
			Instance.Calibrate(channel);
		}
		public void ResetToDefault() {
			Instance.ResetToDefault();
		}
	}
}
