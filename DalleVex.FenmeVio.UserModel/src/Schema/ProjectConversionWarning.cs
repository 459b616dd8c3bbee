namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Warnings a schema upgrade gives about a project file it changed; the text of each is in
    /// ProjectConversionWarnings.resx, with the place it names as {0}.
    /// </summary>
    internal enum ProjectConversionWarning
    {
        ReferenceLevelParamsMerged
    }
}
