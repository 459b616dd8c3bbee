namespace DalleVex.Common.Asio
{
    /// <summary>The outcome of an ASIO driver call, made from the driver's error code.</summary>
    public enum AsioResult
    {
        OK,
        Fail,
        NoHardware,
        HWMalfunction,
        InvalidParameter,
        NotPossible,
        HWBadState,
        OutOfMemory
    }
}
