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
        Summary,
        // The inputs the user gave in a sequence's prompt steps (name, label, value), written like a summary.
        UserInputs
    }
}
