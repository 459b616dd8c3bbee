/*
 * Monitor window that holds FFT settings itself and also returns a separate settings object for a
 * given input through Settings.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFFTSpectrumSignalMonitorWindow  : IFFTSpectrumMonitorSettings, IPerInputSignalMonitor, ISignalMonitorWindow, IDockableWindow, IDockableWindowBase
	{
		IFFTSpectrumMonitorSettings Settings (TelviRixInputSelection input);
	}
}
