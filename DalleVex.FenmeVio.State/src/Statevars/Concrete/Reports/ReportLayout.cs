namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The Word layout a report of the MsWord style is made with: the default one, or one the user gave.</summary>
    public enum ReportLayout
    {
        Default,
        UserDefined,

        /// <summary>The name project files of older versions have for <see cref="Default"/>.</summary>
        DefaultWord = Default,
    }
}
