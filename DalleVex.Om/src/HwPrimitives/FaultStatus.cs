using System;

namespace DalleVex.Om.HwPrimitives.CoronaDown
{
    /// <summary>A module's fault report: one bit a fault, as the module raises them.</summary>
    public abstract class FaultStatusEventArgs : EventArgs
    {
        protected FaultStatusEventArgs(uint bits)
        {
            Bits = bits;
        }

        public uint Bits { get; }

        protected bool Bit(int index) => (Bits & (1u << index)) != 0;

        /// <summary>Whether any fault is raised.</summary>
        public bool Any => Bits != 0;
    }

    /// <summary>The status of the TelviRix1701 accessory (ATA): whether it answers, and its faults.</summary>
    public class AtaStatusEventArgs : FaultStatusEventArgs
    {
        public AtaStatusEventArgs(bool onLine, uint bits) : base(bits)
        {
            OnLine = onLine;
        }

        public bool OnLine { get; }
        public bool OverHeated => Bit(0);
        public bool VoltageFault => Bit(1);
        public bool OverloadA => Bit(2);
        public bool OverloadB => Bit(3);
    }

    /// <summary>Faults of the generator amplifiers of the TelviRix517 (Torus): power amplifier and headphone amplifier.</summary>
    public class TorusGenGetFaultsStatusEventArgs : FaultStatusEventArgs
    {
        public TorusGenGetFaultsStatusEventArgs(uint bits) : base(bits)
        {
        }

        public bool DriverOverload => Bit(0);
        public bool DriverProtect => Bit(1);
        public bool DriverOverTemperature => Bit(2);
        public bool HeadphoneOverload => Bit(3);
        public bool HeadphoneProtect => Bit(4);
        public bool HeadphoneLeftOverTemperature => Bit(5);
        public bool HeadphoneRightOverTemperature => Bit(6);
    }

    /// <summary>Faults of the microphone inputs of the TelviRix517 (Torus).</summary>
    public class TorusMicGetFaultsStatusEventArgs : FaultStatusEventArgs
    {
        public TorusMicGetFaultsStatusEventArgs(uint bits) : base(bits)
        {
        }

        public bool MicInputCh1Fault => Bit(0);
        public bool MicInputCh2Fault => Bit(1);
    }

    /// <summary>Output overloads of the generator of the TelviRix516 (Veles).</summary>
    public class VelesGenGetFaultsStatusEventArgs : FaultStatusEventArgs
    {
        public VelesGenGetFaultsStatusEventArgs(uint bits) : base(bits)
        {
        }

        public bool Ch1OutputOvl => Bit(0);
        public bool Ch2OutputOvl => Bit(1);
    }

    /// <summary>Input protection of the analyzer of the TelviRix516 (Veles), per channel and connector.</summary>
    public class VelesAnlGetFaultsStatusEventArgs : FaultStatusEventArgs
    {
        public VelesAnlGetFaultsStatusEventArgs(uint bits) : base(bits)
        {
        }

        public bool Ch1BncInputProtect => Bit(0);
        public bool Ch1XlrInputProtect => Bit(1);
        public bool Ch2BncInputProtect => Bit(2);
        public bool Ch2XlrInputProtect => Bit(3);
    }
}
