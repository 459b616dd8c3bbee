namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The CEC opcodes of the audio return channel messages, as the HDMI specification numbers them.</summary>
    public enum SwitchLogicalCecOpcode : byte
    {
        InitiateArc = 0xC0,
        ReportArcInitiated = 0xC1,
        ReportArcTerminated = 0xC2,
        RequestArcInitiation = 0xC3,
        RequestArcTermination = 0xC4,
        TerminateArc = 0xC5
    }
}
