namespace DalleVex.API
{
    /// <summary>
    /// PSIO Output Settings
    /// </summary>
    public interface IPsioTxSettings : IPsioBaseSettings
    {
        /// <summary>
        /// Sets whether to add filtered dither noise at the LSB bit to mimic 24-bit resolution
        /// </summary>
        bool Dither { get; set; }
    }
}
