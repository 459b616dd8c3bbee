/*
 * Derived XY result with limits, export and import support, whose Traces collection holds EQ data
 * traces.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEqXyResult  : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
	{
		IEqXyResultDataTraceCollection Traces { get; }

	}
}
