using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS calibration settings. Inherits from <see cref="ITedsConnectionSettings"/>.
    /// </summary>
    public interface ITedsCalibration : ITedsConnectionSettings
    {
        /// <summary>
        /// Reads the TEDS data.
        /// </summary>
        /// <returns>TEDS data.</returns>
        ITedsData Read();

        /// <summary>
        /// Applies the TEDS data to the sensitivity of the specified channel.
        /// </summary>
        /// <param name="data">TEDS data.</param>
        /// <param name="ch">Input channel.</param>
        void ApplyToSensitivity(ITedsData data, InputChannelIndex ch);

        /// <summary>
        /// Applies the TEDS data to the dBSPL references.
        /// </summary>
        /// <param name="data">TEDS data.</param>
        /// <param name="dbSpl1">Apply to dBSPL1 reference.</param>
        /// <param name="dbSpl2">Apply to dBSPL2 reference.</param>
        void ApplyToDbsplReference(ITedsData data, bool dbSpl1, bool dbSpl2);
    }
}
