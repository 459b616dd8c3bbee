using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Interface describing a collection of bench mode signal monitors displaying a continuous visualization of the indicated signal.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BenchModeMonitorCollection {
		/// <summary>
		/// use when cast from IBenchModeMonitorCollection is not possible
		/// </summary>
		/// <param name="instance">wrapped implementation instance</param>
		internal BenchModeMonitorCollection(DalleVex.API.IBenchModeMonitorCollection instance) {
			// The wrapped instance is stored without a null check. The Scope, Fft and
			// XyMonitorsVisible members will fail on first use if it is null.
			Instance = instance;
		}
		/// <summary>
		/// wrapped implementation instance
		/// </summary>
		internal DalleVex.API.IBenchModeMonitorCollection Instance {
			// Scope and Fft build a fresh wrapper on every read, so two reads give two distinct
			// wrapper objects over whatever the instance returns. Compare the wrapped values, not
			// the wrappers.
			get;
			// The private setter keeps the wrapped collection fixed for the life of this object.
			private set;
		}
		/// <summary>
		/// Indicates the Scope monitor.
		/// Only valid to use if AddScopeMonitor was used to create the monitor.
		/// </summary>
		public ScopeSignalMonitorWindow Scope { get { return new ScopeSignalMonitorWindow(Instance.Scope); } }
		/// <summary>
		/// Indicates the FFT Spectrum monitor.
		/// Only valid to use if AddFFTSpectrumMonitor was used to create the monitor.
		/// </summary>
		public FFTSpectrumSignalMonitorWindow Fft { get { return new FFTSpectrumSignalMonitorWindow(Instance.Fft); } }
		/// <summary>
		/// Turns all the XY signal monitors on or off.
		/// This affects the visibility of all the XY monitors which are connected to the
		/// instrument.
		/// </summary>
		public Boolean XyMonitorsVisible { get { return Instance.XyMonitorsVisible; } set { Instance.XyMonitorsVisible = value; } }
	}
}
