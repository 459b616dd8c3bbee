using DalleVex.API;

namespace DalleVex.Om.Csm
{
    /// <summary>
    /// The instrument options that the command line gives: demo mode and its hardware model, and the
    /// switches for the connection and its modules.
    /// </summary>
    public class DeviceOptions
    {
        /// <summary>Run without an instrument, on a stand-in of <see cref="DemoModel"/>.</summary>
        public bool IsDemoMode { get; set; }

        /// <summary>The hardware model that demo mode runs as.</summary>
        public HwModel DemoModel { get; set; } = HwModel.AP2722;

        /// <summary>The version of the demo instrument's main module (0 for the current one); a field, as the command line reader fills it as an out argument.</summary>
        public int DemoSolexVersion;

        public bool ExchangeCastorBoards { get; set; }
        public bool RunPowerPCUnitTests { get; set; }
        public bool AllowVersion0BoardRev { get; set; }
        public bool Force511 { get; set; }
        public bool Force515 { get; set; }
        public bool NoSwitcher { get; set; }
        public bool NoApib { get; set; }
        public bool FactoryMode { get; set; }
        public bool Debug { get; set; }
        public bool NoPdmClkLimits { get; set; }
        public bool IgnoreB4SG { get; set; }
        public bool EnableBluetoothDebugMessages { get; set; }
        public bool BluetoothPts { get; set; }
        public bool BypassBluetoothInitialization { get; set; }
        public bool AllowAacOverDigital { get; set; }

        /// <summary>Ignore the instrument's stored adjustment (calibration) data.</summary>
        public bool IgnoreCal { get; set; }
    }
}
