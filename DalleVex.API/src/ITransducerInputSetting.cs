namespace DalleVex.API
{
    /// <summary>
    /// Transducer input settings.
    /// </summary>
    public interface ITransducerInputSetting
    {
        /// <summary>
        /// Microphone 1 setting.
        /// </summary>
        TransducerMic1 Mic1
        {
            get;
            // Mic1, Mic2 and CurrentSense each use their own enum type.
            set;
        }

        /// <summary>
        /// Microphone 2 setting.
        /// </summary>
        TransducerMic2 Mic2
        {
            get;
            set;
        }

        /// <summary>
        /// Current sense setting.
        /// </summary>
        CurrentSense CurrentSense
        {
            get;
            set;
        }

        /// <summary>
        /// Enables phantom power.
        /// </summary>
        bool PhantomPower
        {
            get;
            // Phantom power and CCP power are separate flags; this interface does not stop both
            // being set.
            set;
        }

        /// <summary>
        /// Enables CCP power.
        /// </summary>
        bool CcpPower
        {
            get;
            set;
        }

        /// <summary>
        /// TEDS calibration settings.
        /// </summary>
        ITedsCalibration TedsCalibration
        {
            // TEDS calibration and the system check are separate objects that share connection
            // settings.
            get;
        }

        /// <summary>
        /// TEDS system check settings.
        /// </summary>
        ITedsSysCheck TedsSysCheck
        {
            get;
        }
    }
}
