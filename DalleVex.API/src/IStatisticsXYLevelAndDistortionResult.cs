namespace DalleVex.API
{
	///	<summary>
	///	Statistics XY result derived from level and distortion results.
	///	</summary>
	public interface IStatisticsXYLevelAndDistortionResult : IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
	{
		///	<summary>
		///	Sets/Gets the statistics function used to calculate the XY values.
		///	</summary>
		XYStatisticsFunctionType Function { set; get; }

		///	<summary>
		///	Returns the collection of source traces.
		///	</summary>
		IXYLevelAndDistortionDataTraceCollection Traces { get; }
	}
}
