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
        SequenceWarning,
        Error,
        Cancel,
        Pending,
        Skipped,
        BitsResult,
        BitsOpen,
        BitsClosed,

        // The report shows a pass or fail mark for these; they are the sequence marks.
        Ok = SequencePass,
        Fail = SequenceFail,
        ResultPass = SequencePass,
        ResultFail = SequenceFail
    }
}
