namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticInputReferences {
		internal readonly IAcousticInputReferences Instance;
		internal AcousticInputReferences(IAcousticInputReferences instance) {
			Instance = instance;
		}
		public int Count {
			get {
				return Instance.Count;
			}
		}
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
		public void SetSensitivity(int channel, TransducerTedsChannel tedsChannel) {
			Instance.SetSensitivity(channel, tedsChannel);
		}
		public double GetSensitivity(int channel) {
			return Instance.GetSensitivity(channel);
		}
		public void SetExpectedSensitivity(int channel, double voltsPerPascal) {
			Instance.SetExpectedSensitivity(channel, voltsPerPascal);
		}
		public void SetExpectedSensitivity(int channel, TransducerTedsChannel tedsChannel) {
			Instance.SetExpectedSensitivity(channel, tedsChannel);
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
