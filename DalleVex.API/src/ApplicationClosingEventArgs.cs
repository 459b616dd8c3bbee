using System;

namespace DalleVex.API
{
	/// <summary>
	/// Sent to API clients with <see cref="ApplicationClosingEventHandler"/> when the program closes.
	/// It crosses to the client process, so it is serializable.
	/// </summary>
	[Serializable]
	public class ApplicationClosingEventArgs : EventArgs
	{
		/// <summary>
		/// The message of the last API exception before closing, or an empty string.
		/// </summary>
		public string Message { get; }

		public ApplicationClosingEventArgs(string message)
		{
			Message = message;
		}
	}
}
