namespace FenmeVio.UiModel.Results
{
    /// <summary>Where the selected results of the results list move: one place up or down.</summary>
    public enum Direction
    {
        Up,
        Down
    }
}
