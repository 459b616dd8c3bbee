using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Identifies the Mic Power to a transducer (MIC 2) measurement object.
	/// </summary>
	[ComVisible(true)]
	public enum TransducerMic2
	{
		/// <summary>
		/// Values differ from the members of the same name in TransducerMic1.
		/// </summary>
		Mic2Balanced,

		Mic2Unbalanced,

		Mic2UnabalancedCcpSelftest,
	}
}
