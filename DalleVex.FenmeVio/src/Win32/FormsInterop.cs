/*
 * Interop declarations for the Windows taskbar button: progress flags, thumbnail toolbar button
 * masks, flags and struct, the ITaskbarList3 COM interface, and a RECT layout. To use them, create
 * the TaskbarList object and cast it to ITaskbarList. Call HrInit first, then set progress or
 * manage thumbnail buttons, overlay, tooltip and clip for a window handle. Window handles are
 * IntPtr through the NativeWindowType alias.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NativeWindowType = System.IntPtr;

namespace DalleVex.FenmeVio.Win32
{
    #region Declarations
    
    
    /// <summary>
    /// Progress states for SetProgressState, using the shell's TBPF bit values. NoProgress is zero,
    /// meaning no flag is set, so HasFlag(NoProgress) is true for any value; test it by equality.
    /// </summary>
    [Flags]
    public enum TbpFlag : UInt32
    {
	    NoProgress      = 0,
	    Indeterminate   = 0x1,
	    Normal          = 0x2,
	    Error           = 0x4,
	    Paused          = 0x8,
	    // The shell's names for the same flags, as the bench view writes them.
	    TBPF_NOPROGRESS = NoProgress,
	    TBPF_NORMAL     = Normal,
    }

    /// <summary>
    /// Bits for ThumbButton.dwMask that tell the shell which fields to read. For example, Icon |
    /// ToolTip | Flags (0xE) uses hIcon, szTip and dwFlags and ignores iBitmap.
    /// </summary>
    [Flags]
    public enum ThumbButtonMask : uint
    {
	    Bitmap          = 0x1,
	    Icon            = 0x2,
	    ToolTip         = 0x4,
	    Flags           = 0x8
    }

    /// <summary>
    /// Behaviour bits for ThumbButton.dwFlags. Enabled is zero, so an enabled button is simply one
    /// with none of the other bits set.
    /// </summary>
    [Flags]
    public enum ThumbButtonFlags : uint
    {
	    Enabled				= 0,
	    Disabled			= 0x1,
	    DisMissonClick      = 0x2,
	    NoBackground        = 0x4,
	    Hidden				= 0x8,
	    NonInterActive      = 0x10
    }

    //	THUMBBUTTON
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ThumbButton
    {
	    /// <summary>
	    /// Says which of the following fields are valid; see ThumbButtonMask.
	    /// </summary>
	    public ThumbButtonMask dwMask;
	    /// <summary>
	    /// The button's id within the window's thumbnail toolbar.
	    /// </summary>
	    public uint iID;
	    /// <summary>
	    /// An index into the image list set with ThumbBarSetImageList, read only when the mask has
	    /// Bitmap.
	    /// </summary>
	    public uint iBitmap;
	    /// <summary>
	    /// An icon handle, read only when the mask has Icon.
	    /// </summary>
	    public IntPtr hIcon;
	    /// <summary>
	    /// Marshaled as an inline buffer of 260 UTF-16 characters, matching the native fixed array
	    /// so the struct's size and the offset of dwFlags line up.
	    /// </summary>
	    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	    public string szTip;
	    /// <summary>
	    /// Read only when the mask has Flags.
	    /// </summary>
	    public ThumbButtonFlags dwFlags;
    }
    #endregion

    #region Interfaces

    /// <summary>
    /// Method order matters: ITaskbarList, ITaskbarList2 and ITaskbarList3 are flattened here in
    /// native vtable order, so moving or dropping a method would send calls to the wrong slot.
    /// </summary>
    [ComImport()]
    [Guid("EA1AFB91-9E28-4B86-90E9-9E9F8A5EEFAF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface ITaskbarList
    {
        /// <summary>
        /// Must be called once on a new object before any other method.
        /// </summary>
        void HrInit();
	    void AddTab(NativeWindowType hWnd);		
        void DeleteTab(NativeWindowType hWnd);	
        void ActivateTab(NativeWindowType hWnd);

        void SetActiveAlt([In]NativeWindowType hWnd);

        /// <summary>
        /// PreserveSig returns the raw HRESULT instead of throwing, so the caller must check it.
        /// The other methods here turn a failing HRESULT into an exception.
        /// </summary>
        [PreserveSig]
	    UInt32 /*HRESULT */ MarkFullscreenWindow([In]NativeWindowType hWnd, [In, MarshalAs(UnmanagedType.Bool)]bool fFullscreen);
		
        //ITaskbarList3
	    void SetProgressValue([In]NativeWindowType hWnd, [In]UInt64 Completed, [In]UInt64 Total);
	    /// <summary>
	    /// Pairs with SetProgressValue above, whose Completed and Total set the fill; for example,
	    /// 25 of 100 shows a quarter.
	    /// </summary>
	    void SetProgressState([In]NativeWindowType hWnd, [In]TbpFlag Flags);
		
	    /// <summary>
	    /// Ties a tab window to an MDI host window so the tab gets its own taskbar thumbnail.
	    /// </summary>
	    void RegisterTab([In]NativeWindowType hWndTab, [In]NativeWindowType hWndMDI);
        void UnregisterTab([In]NativeWindowType hWndTab);
	    void SetTabOrder([In]NativeWindowType hWndTab, [In]NativeWindowType hwndInsertBefore);
        void SetTabActive([In]NativeWindowType hWndTab, [In]NativeWindowType hWndMDI,[In] uint dwReserved);
	    /// <summary>
	    /// cButtons must equal pButtons.Length, because the array is marshaled as a plain C array
	    /// of ThumbButton.
	    /// </summary>
	    void ThumbBarAddButtons([In]NativeWindowType hWnd, [In]UInt32 cButtons, [MarshalAs(UnmanagedType.LPArray), In]ThumbButton[] pButtons);
	    /// <summary>
	    /// Updates buttons that were already added, matched by iID.
	    /// </summary>
	    void ThumbBarUpdateButtons([In]NativeWindowType hWnd, [In]UInt32 cButtons, [MarshalAs(UnmanagedType.LPArray), In]ThumbButton[] pButtons);
	    void ThumbBarSetImageList([In]NativeWindowType hWnd,[In] IntPtr himl);
	    void SetOverlayIcon([In]NativeWindowType hWnd, [In]IntPtr hIcon, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDescription);
	    void SetThumbnailTooltip([In]NativeWindowType hWnd, [In, MarshalAs(UnmanagedType.LPWStr)]string pszTip);
	    /// <summary>
	    /// The clip rectangle is passed by reference in client coordinates of hWnd.
	    /// </summary>
	    void SetThumbnailClip([In]NativeWindowType hWnd, [In] ref tagRECT prcClip);
    }
    
    /// <summary>
    /// The shell's taskbar object (CLSID_TaskbarList); created and cast to <see cref="ITaskbarList"/>
    /// to show the measurement's progress on the program's taskbar button.
    /// </summary>
    [ComImport()]
    [Guid("56FDF344-FD6D-11d0-958A-006097C9A090")]
    [ClassInterface(ClassInterfaceType.None)]
    class TaskbarList
    {
    }

    #endregion

    #region Native Structs

    /// <summary>
    /// Four 32-bit ints in native RECT order. Width is right minus left; for example, left 10 and
    /// right 110 give 100.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
    #endregion
}
