/*
 * Holds the single dBrG reference level of a digital output as a unit-aware setting.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using Microsoft.Win32;

namespace DalleVex.API
{
	public interface IDigitalOutputReferences 
	{
		IDoubleSetting dBrG { get; }
		
	}
}
