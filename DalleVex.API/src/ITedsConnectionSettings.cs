namespace DalleVex.API
{
    /// <summary>
    /// TEDS connection settings.
    /// </summary>
    public interface ITedsConnectionSettings
    {
        /// <summary>
        /// TEDS interface type.
        /// </summary>
        TedsInterfaceType Interface
        {
            get;
            // ITedsCalibration, ITedsSysCheck and ITransducerInputSetting all build on these three
            // connection settings.
            set;
        }

        /// <summary>
        /// TEDS source channel.
        /// </summary>
        TransducerTedsChannel Source
        {
            get;
            set;
        }

        /// <summary>
        /// Microphone ID.
        /// </summary>
        int MicrophoneId
        {
            get;
            // A plain int; this interface does not constrain its range.
            set;
        }
    }
}
