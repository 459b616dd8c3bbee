namespace DalleVex.API
{
	///	<summary>
	///	Statistics meter result derived from meter results.
	///	</summary>
	public interface IStatisticsMeterFromMeterResult : IDerivedResult, IMeterGraph
	{
		///	<summary>
		///	Sets/Gets the statistics function used to calculate the meter value.
		///	</summary>
		MeterStatisticsFunctionType Function { set; get; }

		///	<summary>
		///	Returns the collection of source traces.
		///	</summary>
		IStatisticsMeterDataTraceCollection Traces { get; }
	}
}
