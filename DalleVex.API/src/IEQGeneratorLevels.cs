/*
 * Generator levels extended with EQ settings; the whole interface is obsolete with error set, so
 * any reference to it fails to compile.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	[Obsolete( "This interface is obsolete", true )]
	[DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.4" )]
	public interface IEQGeneratorLevels  : IGeneratorLevels, IGeneratorChannelLevels
	{
		IGenEqSettings EQSettings { get; }

	}
}
