/*
 * Read-only numeric setting whose value is read as a double or, for a named unit, as a number or
 * as text.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDoubleReadOnlySetting : IReadOnlySettingUnit, IUnitSettings, IReadOnlySetting, IBaseSetting
	{
		double Value { get; }

		double GetValue ( string Unit );

		string GetText ( string Unit );

		string[] ValuesWithReferenceValue  { get; }

	}
}
