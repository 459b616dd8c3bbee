namespace DalleVex.FenmeVio.UserModel.Data
{
    /// <summary>
    /// Underlying values follow member order; adding a member in the middle shifts the values of
    /// every later member.
    /// </summary>
    public enum ExportSheetType
    {
        XyData,
        MeterData,
        Text,
        ThieleSmall,
        Summary
    }
}
