/*
 * Enumerable set of derived data traces that reports its Count and removes entries by integer
 * index.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDerivedDataTraceCollection  : IEnumerable
	{
		int Count  { get; }
		
		void Remove ( int index );
	}
}
