/*
 * Settings of one named driver: VdrvrChannel and VsenseChannel inputs, a unit-aware amplifier gain
 * and a plain double external resistance.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDriverSettings
	{
		string Name { get; set; }

		InputChannelIndex VdrvrChannel { get; set; }

		InputChannelIndex VsenseChannel { get; set; }

		IDoubleSetting AmplifierGain { get; }

		double ExternalResistance { get; set; }

	}
}
