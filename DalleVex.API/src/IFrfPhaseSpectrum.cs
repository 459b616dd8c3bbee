/*
 * XY graph with limits, export and import whose only added setting is an FrfPhaseMode.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFrfPhaseSpectrum  : IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport
	{
		FrfPhaseMode Mode { get; set; }

	}
}
