namespace DalleVex.API
{
	///  <summary>
	///	Interface of the collection of statistics meter data traces.
	///  </summary>
	public interface IStatisticsMeterDataTraceCollection : IDerivedDataTraceCollection
	{
		///  <summary>
		///	Returns the statistics meter data trace object in the collection at the specified zero-based index.  Valid index values are 0 through the Count property less one.
		///  </summary>
		IStatisticsMeterDataTrace this[int index] { get; }

		///  <summary>
		///	Inserts a statistics meter data trace in the collection.
		///  </summary>
		IStatisticsMeterDataTrace Add();
	}
}
