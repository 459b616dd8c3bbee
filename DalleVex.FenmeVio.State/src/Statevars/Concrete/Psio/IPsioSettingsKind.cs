using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings that the programmable serial (PSIO) receiver and transmitter share, with what
    /// follows from them: the rates the interface runs at and whether they are within its limits.
    /// </summary>
    public interface IPsioSettingsKind
    {
        DoubleKind SampleRate { get; }

        IntKind WordWidth { get; }

        IntKind BitDepth { get; }

        EnumKind<PsioFormat> Format { get; }

        EnumKind<PsioJustification> Justification { get; }

        BoolKind IsMsbFirst { get; }

        EnumKind<FrameShift> FrameShift { get; }

        IntKind FrameDelay { get; }

        BoolKind FrameDelayEnabled { get; }

        EnumKind<FrameDutyCycle> FrameDutyCycle { get; }

        IntKind FrameDutyCycleNumBits { get; }

        BoolKind FrameDutyCycleNumBitsEnabled { get; }

        BoolKind IsFrameInverted { get; }

        EnumKind<BitClockEdgeSync> BitClockEdgeSyncIns { get; }

        EnumKind<BitClockEdgeSync> BitClockEdgeSyncOuts { get; }

        IntKind NumDataLines { get; }

        IntKind NumChsPerDataLine { get; }

        EnumKind<BitClockAndFrameDir> BitClkAndFrameDir { get; }

        EnumKind<PSIOMasterClockSource> MasterClockSource { get; }

        BoolKind IsMckInverted { get; }

        IntKind MasterClockFrameClockRatio { get; }

        DoubleKind MasterClockRate { get; }

        EnumKind<PsioVoltage> Voltage { get; }

        DoubleKind CustomVoltage { get; }

        BoolKind EnableOutputs { get; }

        DoubleKind CalculatedSampleRate { get; }

        DoubleKind CalculatedMasterClockRate { get; }

        DoubleKind CalculatedMasterClockFrameClockRatio { get; }

        DoubleKind CalculatedBitRate { get; }

        BoolKind IsClockRateValid { get; }

        BoolKind IsMasterClockFrameClockRatioValid { get; }

        BoolKind IsDataThroughputValid { get; }

        /// <summary>The warning to show while the data throughput is past the interface's limit, else empty.</summary>
        string GetDataThroughputWarning();
    }
}
