namespace DalleVex.API
{
	/// <summary>
	/// Intermodulation distortion test type.
	/// </summary>
	public enum IMDType
	{
		/// <summary>
		/// Numeric values are set explicitly, so reordering members does not change them.
		/// </summary>
		SMPTE = 0,
		DFD = 1,
		CCIF = 2,
		MOD = 3,
	}
}
