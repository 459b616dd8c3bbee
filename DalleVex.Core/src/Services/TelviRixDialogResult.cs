namespace DalleVex.Core.Services
{
    /// <summary>The button a prompt shown by the program was closed with.</summary>
    public enum TelviRixDialogResult
    {
        None,
        OK,
        Cancel,
        Abort,
        Retry,
        Ignore,
        Yes,
        No
    }
}
