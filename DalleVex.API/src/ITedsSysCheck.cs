using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS system check settings. Inherits from <see cref="ITedsConnectionSettings"/>.
    /// </summary>
    public interface ITedsSysCheck : ITedsConnectionSettings
    {
        /// <summary>
        /// Measured input channel.
        /// </summary>
        InputChannelIndex MeasuredChannel
        {
            get;
            // The channel whose measurement is compared against the stored reference values.
            set;
        }

        /// <summary>
        /// Acceptance level of the system check.
        /// </summary>
        TedsSysCheckAcceptanceLevel AcceptanceLevel
        {
            get;
            // Decides how far measured values may stray from the references before Passed is
            // false.
            set;
        }

        /// <summary>
        /// Sets the reference values.
        /// </summary>
        void SetReferenceValues();

        /// <summary>
        /// Gets the reference values.
        /// </summary>
        /// <returns>Reference values.</returns>
        ITedsSysCheckReferenceValues GetReferenceValues();

        /// <summary>
        /// Performs the system check.
        /// </summary>
        /// <returns>System check results.</returns>
        ITedsSysCheckResults PerformSysCheck();
    }
}
