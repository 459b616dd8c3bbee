namespace FenmeVio.UiModel.Common
{
    /// <summary>
    /// Where the ui models find the program's dialogs: the program sets DialogService to its
    /// implementation when it starts (the ui models cannot see the program's windows).
    /// </summary>
    public static class DialogUtilities
    {
        public static IDialogService DialogService { get; set; }
    }
}
