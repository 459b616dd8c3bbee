namespace DalleVex.API
{
	/// <summary>
	/// Intermodulation distortion product mode.
	/// </summary>
	public enum IMDMode
	{
		/// <summary>
		/// Numeric values are set explicitly, so reordering members does not change them.
		/// </summary>
		d2 = 0,
		d3 = 1,
		d23 = 2,
		d25 = 3,
	}
}
