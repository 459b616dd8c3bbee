namespace DalleVex.UiServices
{
    /// <summary>Window style values (winuser.h) for GetWindowLong/SetWindowLong.</summary>
    public static class Win32Constants
    {
        public const int GWL_STYLE = -16;
        public const int WS_VSCROLL = 0x00200000;
        public const int WS_HSCROLL = 0x00100000;
    }
}
