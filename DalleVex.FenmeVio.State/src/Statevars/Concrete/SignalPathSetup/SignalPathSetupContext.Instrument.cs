using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.PpcLib;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the setup offers follows the instrument the program is connected to (or its demo model).</summary>
    public partial class SignalPathSetupContext
    {
        private static readonly HwInfo NoInstrument = new HwInfo(HwModel.Unrecognized, null, DateTime.MinValue, string.Empty);

        /// <summary>The connected instrument (or demo model); an unrecognized one while the program has no state engine.</summary>
        public HwInfo HardwareInfo
        {
            get { return OmManager.Instance?.HardwareInfo ?? NoInstrument; }
        }

        /// <summary>Whether the instrument's digital interface is the advanced digital I/O module.</summary>
        public bool IsADIO
        {
            get { return HardwareInfo.IsADIO; }
        }

        /// <summary>The widest bandwidth the analog inputs offer: 1 MHz on a high-bandwidth instrument, else 90 kHz (192 kHz sampling).</summary>
        public AdcBandwidth MaxAllowedInputBandwidth
        {
            get { return HardwareInfo.SupportsHighBandwidth ? AdcBandwidth.bw1M : AdcBandwidth.bw90k; }
        }
    }
}
