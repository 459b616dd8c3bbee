namespace FenmeVio.UiModel.Results
{
    /// <summary>The kind of custom result the results list adds for data read from a file: an XY graph or a bar (meter).</summary>
    public enum CustomResultType
    {
        XY,
        Bar
    }
}
