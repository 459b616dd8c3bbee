namespace DalleVex.API
{
	///	<summary>
	///	Statistics XY result derived from XY results.
	///	</summary>
	public interface IStatisticsXYResult : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
	{
		///	<summary>
		///	Sets/Gets the statistics function used to calculate the XY values.
		///	</summary>
		XYStatisticsFunctionType Function { set; get; }

		///	<summary>
		///	Returns the collection of source traces.
		///	</summary>
		IXYDataTraceCollection Traces { get; }
	}
}
