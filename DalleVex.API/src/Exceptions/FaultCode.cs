namespace DalleVex.API.Exceptions
{
	/// <summary>
	/// How severe the fault behind an <see cref="APException"/> is. A fatal fault
	/// (<see cref="FatalAPException"/>) means the program cannot go on.
	/// </summary>
	public enum FaultCode
	{
		/// <summary>An error the caller can handle; the program goes on.</summary>
		Error,
		/// <summary>A fault the program cannot recover from.</summary>
		Fatal
	}
}
