using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Identifies the Mic Power to a transducer (MIC 1) measurement object.
	/// </summary>
	[ComVisible(true)]
	public enum TransducerMic1
	{
		/// <summary>
		/// Mic2Balanced is one here but zero in TransducerMic2; do not cast between the two.
		/// </summary>
		Mic1Balanced,

		Mic2Balanced,

		Mic1Unbalanced,

		Mic2Unbalanced,

		Mic1UnabalancedCcpSelftest,
	}
}
