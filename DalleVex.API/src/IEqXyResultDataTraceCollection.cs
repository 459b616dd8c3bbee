/*
 * Narrows the derived trace collection so its indexer and Add return EQ data traces; Count and
 * Remove come from the base.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEqXyResultDataTraceCollection  : IDerivedDataTraceCollection, IEnumerable
	{
		IEqXyDataTrace this[ int index ] { get; }

		IEqXyDataTrace Add (  );
	}
}
