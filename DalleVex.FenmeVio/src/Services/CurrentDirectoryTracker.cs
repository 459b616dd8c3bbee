namespace DalleVex.FenmeVio
{
    /// <summary>
    /// The folder the user last took a file from or saved one to in the program's file dialogs
    /// (limits, limit data, data import and export steps): the next of these dialogs starts there.
    /// Kept for the session.
    /// </summary>
    internal static class CurrentDirectoryTracker
    {
        /// <summary>The last folder used; null until a dialog has set one.</summary>
        public static string CurrentDirectory { get; set; }
    }
}
