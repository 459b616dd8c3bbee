/*
 * Dockable signal monitor window that also sets a reference clock output's enable flag and rate.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalSerialMonitor  : ISignalMonitorWindow, IDockableWindow, IDockableWindowBase
	{
		bool RefClockOutputEnabled { get; set; }

		double RefClockRate { get; set; }

	}
}
