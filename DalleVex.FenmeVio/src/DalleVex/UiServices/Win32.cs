using System;
using System.Runtime.InteropServices;

namespace DalleVex.UiServices
{
	/// <summary>
	/// Header sent with every common control notification; code says which notification this is.
	/// </summary>
	public struct NMHDR 
	{ 
		public IntPtr hwndFrom;
		public IntPtr idFrom;
		public int code;
	};

	/// <summary>
	/// List view custom draw data; nmcd must come first, so the pointer in a notification can be
	/// read as either struct.
	/// </summary>
	public struct NMLVCUSTOMDRAW 
	{ 
		public NMCUSTOMDRAW nmcd;
		public int clrText;
		public int clrTextBk;
		public int iSubItem;
		public UInt32 dwItemType;
		public int clrFace;
		public int iIconEffect;
		public int iIconPhase;
		public int iPartId;
		public int iStateId;
		public RECT rcText;
		public UInt32 uAlign;
	};
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
	/// <summary>
	/// Field order and sizes must match the native struct, because notification pointers are read
	/// as this struct.
	/// </summary>
	public struct NMCUSTOMDRAW 
	{ 
		public NMHDR hdr;
		public int dwDrawStage;
		public IntPtr hdc;
		public RECT rc;
		/// <summary>
		/// IntPtr follows the pointer size, so the layout holds for both 32-bit and 64-bit
		/// processes.
		/// </summary>
		public IntPtr dwItemSpec;		// this is a special case, dwItemSpec is CDWORD in the SDK
		public int uItemState;
		public IntPtr lItemlParam;
	};

	/// <summary>
	/// Tree view custom draw data; iLevel is the item's depth in the tree.
	/// </summary>
	public struct NMTVCUSTOMDRAW 
    { 
		public NMCUSTOMDRAW nmcd; 
		public int clrText; 
        public int clrTextBk;
        public int iLevel;
    };

	/// <summary>
	/// Base values to which offsets are added to form control message and notification codes;
	/// notifications count down from negative bases.
	/// </summary>
	public enum BaseCodes 
	{
		LVM_FIRST = 0x1000,      // ListView messages
		TV_FIRST  = 0x1100,      // TreeView messages
		HDM_FIRST = 0x1200,      // Header messages
		TCM_FIRST = 0x1300,      // Tab control messages
		PGM_FIRST = 0x1400,      // Pager control messages
		ECM_FIRST = 0x1500,      // Edit control messages
		BCM_FIRST = 0x1600,      // Button control messages
		CBM_FIRST = 0x1700,      // Combobox control messages
		CCM_FIRST = 0x2000,      // Common control shared messages
		NM_FIRST  = 0,
		LVN_FIRST = -100,        // listview
		HDN_FIRST = -300,        // header
	};

	/// <summary>
	/// List view messages, as offsets from LVM_FIRST (a message number, so an int constant).
	/// </summary>
	public static class LVM
	{
		public const int LVM_SETITEMA = (int)BaseCodes.LVM_FIRST + 6;
	}

    /// <summary>
    /// Header item; the mask says which fields are valid, and the fields are marked by the common
    /// control version that needs them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct HDITEM 
	{
		public W32_HDI mask;
		public int cxy;
        /// <summary>
        /// Marshaled as ANSI whatever the CharSet setting, so the text must be sent with the ANSI
        /// message form.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string pszText;
		public IntPtr hbm;
		public int cchTextMax;
		public W32_HDF fmt;
		public int lParam;
        // _WIN32_IE >= 0x0300 
		public int iImage;	
		public int iOrder;	
        // _WIN32_IE >= 0x0500
		public UInt32 type;	
		public IntPtr pvFilter;	
    }

	/// <summary>
	/// Header notification data; pitem points at an HDITEM that may be zero.
	/// </summary>
	public struct NMHEADER 
	{ 
		public NMHDR hdr;		// INTERNAL
		public int iItem;		// INTERNAL
		public int iButton;		// INTERNAL
		public IntPtr pitem;	// INTERNAL
	};

	/// <summary>
	/// Text filter for header filter items; cchTextMax gives the buffer size in characters.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct HDTEXTFILTER 
    {
		[MarshalAs(UnmanagedType.LPTStr)]
        public string    pszText;
        public int     cchTextMax;
    };

	/// <summary>
	/// Both fields are native pointers, to a rectangle and to a window position.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct HDLAYOUT 
    {
        public IntPtr prc;
        public IntPtr pwpos;
    };

	/// <summary>
	/// List view item; only the fields named in mask are read or written.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LVITEM 
	{
		public W32_LVIF mask;
		public int  iItem;
		public int  iSubItem;
		public UInt32 state;
		public UInt32 stateMask;
        [MarshalAs(UnmanagedType.LPTStr)]
		public string pszText;
		public int  cchTextMax;
		public int  iImage;
		public int  lParam;
        // _WIN32_IE >= 0x0300 
		public int iIndent;
	}
	/// <summary>
	/// Coordinates are 32-bit ints here, so this layout matches a native hit test struct made
	/// of 32-bit ints.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct HDHITTESTINFO
	{
		public int x;
		public int y;
		public UInt32 flags;
		public int iItem;
	}


}
