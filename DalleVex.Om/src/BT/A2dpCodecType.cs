namespace DalleVex.BT
{
    /// <summary>The A2DP codecs the Bluetooth module knows, as its commands name them (upper case names are the same codecs).</summary>
    public enum a2dp_codec_type
    {
        sbc,
        aac,
        aptx,
        aptx_hd,
        aptx_ll,

        SBC = sbc,
        AAC = aac,
        APTX = aptx,
        APTX_HD = aptx_hd,
        APTX_LL = aptx_ll,
    }
}
