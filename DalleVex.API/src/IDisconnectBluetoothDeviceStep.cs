/*
 * Sequence step whose only own member is an Enabled flag.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDisconnectBluetoothDeviceStep  : ISequenceStep
	{
		bool Enabled { get; set; }

	}
}
