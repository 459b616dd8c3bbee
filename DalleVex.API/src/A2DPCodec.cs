/*
 * Lists the A2DP audio codecs as enum values.
 */
namespace DalleVex.API
{
	public enum A2DPCodec
	{
		SBC,
		AAC,
		APTx,
		APTxHD,
		APTxLL,
	}
}
