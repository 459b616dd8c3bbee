namespace FenmeVio.UiModel.Commands
{
    /// <summary>Which change of an observed state variable re-queries a command.</summary>
    public enum ScalarObservationType
    {
        ValueChanged,
        ActiveChanged
    }
}
