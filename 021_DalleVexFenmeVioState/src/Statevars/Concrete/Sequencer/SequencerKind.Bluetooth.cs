using System;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The wait after a Bluetooth connect.</summary>
    public partial class SequencerKind
    {
        /// <summary>
        /// After a Bluetooth device connected, waits the sequence's output sample rate change delay
        /// (seconds) when the signal path uses Bluetooth and audio runs on the link (the module
        /// then changes its rate), reporting the wait's progress; the wait is cut short when the
        /// audio stops running on the link.
        /// </summary>
        public static void DoBluetoothConnectDelay(SignalPathSetupContext setup, double delay, Func<BluetoothAudioRouting> audioRouting, MeasurementProgressEventHandler progress)
        {
            if (setup == null || !setup.IsBluetoothActive.Value || delay <= 0 || audioRouting() == BluetoothAudioRouting.None)
                return;
            Wait(delay, () => audioRouting() != BluetoothAudioRouting.None, progress);
        }
    }
}
