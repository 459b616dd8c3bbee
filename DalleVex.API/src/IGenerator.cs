/*
 * Base generator contract: channel levels plus per-channel enable flags, each get and set offered
 * for both OutputChannelIndex and a plain int.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IGenerator 
	{
		IGeneratorLevels Levels { get; }

		void SetChannelEnabled ( OutputChannelIndex ch, bool enabled );

		void SetChannelEnabled ( int ch, bool enabled );

		bool GetChannelEnabled ( OutputChannelIndex ch );

		bool GetChannelEnabled ( int ch );

	}
}
