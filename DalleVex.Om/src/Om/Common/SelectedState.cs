namespace DalleVex.Om.Common
{
    /// <summary>How a trace or item is drawn with respect to the selection.</summary>
    public enum SelectedState
    {
        Unselected,
        Selected,
        Highlighted,
        Faded,
        FadedSelected,
        Inactive,
    }
}
