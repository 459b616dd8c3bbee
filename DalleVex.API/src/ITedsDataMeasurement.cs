using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// TEDS data measurement. Inherits from <see cref="IBatchMeasurement"/>.
    /// </summary>
    public interface ITedsDataMeasurement : IBatchMeasurement
    {
        /// <summary>
        /// TEDS interface type.
        /// </summary>
        TedsInterfaceType TedsInterface
        {
            get;
            // Same role as ITedsConnectionSettings.Interface, but this type does not inherit that
            // interface, so the two are kept separately.
            set;
        }

        /// <summary>
        /// TEDS microphone ID.
        /// </summary>
        int TedsMicrophoneId
        {
            get;
            set;
        }

        /// <summary>
        /// TEDS source channel.
        /// </summary>
        TransducerTedsChannel TedsSource
        {
            get;
            set;
        }

        /// <summary>
        /// TEDS tabular result.
        /// </summary>
        ITedsTabularResult TedsTabularData
        {
            // Read-only: the result object is owned by the measurement.
            get;
        }
    }
}
