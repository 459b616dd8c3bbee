namespace DalleVex.Core.Services
{
    /// <summary>What counts as filling a cell when looking for the last non-empty row.</summary>
    public enum NonEmptyItemFlag
    {
        Data,
        Note
    }
}
