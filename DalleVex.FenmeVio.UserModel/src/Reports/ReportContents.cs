namespace DalleVex.FenmeVio.UserModel.Reports
{
    /// <summary>
    /// All is the default value and the first member.
    /// </summary>
    public enum ReportContents
    {
        All,
        FailedOnly,
        // The results that have a verdict.
        Overview,
        // Everything, for the report of one result's data.
        Data
    }
}
