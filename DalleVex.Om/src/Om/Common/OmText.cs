namespace DalleVex.Om.Common
{
    /// <summary>Keys of the texts that the Om data types show (Properties/Strings.resx).</summary>
    internal enum OmText
    {
        AllDataSets,
        NoDataSet,
        ShortChannelName,
        ShortTraceName,
    }
}
