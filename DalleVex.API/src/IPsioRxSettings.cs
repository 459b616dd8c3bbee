using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// PSIO Input Settings
    /// </summary>
    public interface IPsioRxSettings : IPsioBaseSettings
    {
        /// <summary>
        /// What signal to measure for jitter
        /// </summary>
        MeasureJitterInputSignal MeasureInputSignalType { get; set; }
        /// <summary>
        /// If true, the PSIO will force Sync Rx Mode To Tx Mode.  If false, the PSIO will allow independent clocking of the Rx interface to be different than the Tx interface.
        /// </summary>
        bool SyncRxToTx { get; set; }
    }
}
