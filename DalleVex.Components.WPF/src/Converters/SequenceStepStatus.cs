namespace DalleVex.Components.WPF.Converters
{
    /// <summary>Where a sequence step stands in a run, as its status icon shows it.</summary>
    public enum SequenceStepStatus
    {
        None,
        InProgress,
        Passed,
        Failed
    }
}
