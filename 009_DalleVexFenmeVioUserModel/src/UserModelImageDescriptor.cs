namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Underlying values follow member order, and None is the default value.
    /// </summary>
    public enum UserModelImageDescriptor
    {
        None,
        Invalid,
        Folder,
        NoSequenceResults,
        SequencePass,
        SequenceFail,
        SequenceWarning
    }
}
