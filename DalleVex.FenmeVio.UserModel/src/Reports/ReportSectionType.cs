namespace DalleVex.FenmeVio.UserModel.Reports
{
    /// <summary>
    /// Values are implicit, as the 0 and 5 markers show; inserting a member renumbers every section
    /// after it.
    /// </summary>
    public enum ReportSectionType
    {
        SignalPath,             // 0
        Measurement,
        Notes,
        SequenceStatus,
        InstrumentInfo,                 // Not currently populated (or even listed) in the report creation dialog.
        Summary,                        // 5
        Title,
        DeviceId,
        PreSequenceInputs,
        PostSequenceInputs
    }
}
