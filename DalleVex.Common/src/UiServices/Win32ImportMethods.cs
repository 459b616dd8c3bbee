/*
 * Declares P/Invoke signatures for user32 and shell32, plus one helper. The SendMessage overloads
 * differ only in how wParam and lParam are marshalled, so callers pick the one that matches the
 * message. SetParent and UpdateWindow are private and can only be reached together through
 * SetParentAndUpdateWindow.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.UiServices
{
    /// <summary>
    /// The user32 and shell32 calls that the program's windows make. It lives here, below the
    /// program and the report viewer, because both of them call it.
    /// </summary>
    public static class Win32ImportMethods
    {
        /// <summary>
        /// This index is passed to GetWindowLong or SetWindowLong to read or write the window
        /// style, and WS_MAXIMIZE is a bit tested within that style value.
        /// </summary>
        public const int GWL_STYLE = -16;
        public const int WS_MAXIMIZE = 0x01000000;
        /// <summary>
        /// For this message, lParam points to a COPYDATASTRUCT.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
        public const int SHCNE_ASSOCCHANGED = 0x08000000;

        /// <summary>The data of a WM_COPYDATA message.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// Sequential layout keeps the fields in native order. cbData is the byte count of the
            /// block that lpData points to, and dwData is a value the sender chooses.
            /// </summary>
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// The string lParam is marshalled as a pointer to a null-terminated string in the
        /// CharSet.Auto encoding.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// The new value is taken as uint, so style masks with the high bit set need no cast to
        /// int.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, uint dwNewLong);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool UpdateWindow(IntPtr hWnd);

        /// <summary>
        /// Used with SHCNE_ASSOCCHANGED to tell the shell that file associations have changed.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern void SHChangeNotify(int wEventId, uint uFlags, int dwItem1, int dwItem2);

        /// <summary>Moves the window into the new parent and repaints it there.</summary>
        public static void SetParentAndUpdateWindow(IntPtr hWndChild, IntPtr hWndNewParent)
        {
            // Both return values are ignored. UpdateWindow repaints the child straight away if it
            // has an invalid region.
            SetParent(hWndChild, hWndNewParent);
            UpdateWindow(hWndChild);
        }
    }
}
