/*
 * Writable counterpart of the read-only double setting: the same unit-based reads, but Value also
 * has a setter.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDoubleSetting : ISettingUnit, IUnitSettings, ISetting, IBaseSetting
	{
		double Value { get; set; }

		double GetValue ( string Unit );

		string GetText ( string Unit );

		string[] ValuesWithReferenceValue  { get; }

	}
}
