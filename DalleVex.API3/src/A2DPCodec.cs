using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Enum that controls what codec to use when generating/analyzing for A2DP streams
	/// </summary>
	[ComVisible(true)]
	public enum A2DPCodec : int
	{
		///<summary>
		///SBC
		///</summary>
		SBC = 0,
		///<summary>
		///AAC
		///</summary>
		AAC = 1,
		///<summary>
		///Qualcomm aptX
		///</summary>
		APTx = 2,
		///<summary>
		///Qualcomm aptX-HD
		///</summary>
		APTxHD = 3,
		///<summary>
		///Qualcomm aptX-LL
		///</summary>
		APTxLL = 4,
	}
}
