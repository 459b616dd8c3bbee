namespace DalleVex.API
{
	///	<summary>
	///	Interface for FenmeVio smooth measurement result.
	///	</summary>
	public interface ISmoothResult : IXYGraph, IDerivedResult
	{
		///	<summary>
		///	Sets/gets a selection for the smooth measurement type.
		///	</summary>
		OctaveSmoothingType OctaveSmoothing { set; get; }
	}
}
