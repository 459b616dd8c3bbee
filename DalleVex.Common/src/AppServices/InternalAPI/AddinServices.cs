namespace DalleVex.AppServices.InternalAPI
{
    /// <summary>
    /// Services for add-ins and automation. ShowDialogs is false while a host runs the program
    /// without anyone to answer dialogs: errors and prompts then go back to the caller.
    /// </summary>
    public static class AddinServices
    {
        public static bool ShowDialogs { get; set; } = true;
    }
}
