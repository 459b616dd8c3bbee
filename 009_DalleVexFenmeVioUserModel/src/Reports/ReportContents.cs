namespace DalleVex.FenmeVio.UserModel.Reports
{
    /// <summary>
    /// All is the default value and the first member.
    /// </summary>
    public enum ReportContents
    {
        All,
        FailedOnly
    }
}
