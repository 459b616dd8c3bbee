namespace DalleVex.Components
{
    /// <summary>
    /// Marks a control on which a tab host shows no context menu of its own (the control has one,
    /// e.g. a graph's legend).
    /// </summary>
    public interface IDontShowContextMenu
    {
    }
}
