using System;

namespace DalleVex.FenmeVio.UserModelServices
{
    /// <summary>
    /// One tone of a multitone signal: frequency in Hz, amplitude in Vrms, and phase.
    /// </summary>
    [Serializable]
    public class ToneDefinition
    {
        public double Frequency { get; set; }

        public double Amplitude { get; set; }

        public double Phase { get; set; }
    }
}
