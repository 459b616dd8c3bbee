using System;

namespace DalleVex.UiServices
{
    /// <summary>HDITEM.mask: which fields of a header item are valid (commctrl.h).</summary>
    [Flags]
    public enum W32_HDI : uint
    {
        HDI_WIDTH = 0x0001,
        HDI_TEXT = 0x0002,
        HDI_FORMAT = 0x0004,
        HDI_LPARAM = 0x0008,
        HDI_BITMAP = 0x0010,
        HDI_IMAGE = 0x0020,
        HDI_ORDER = 0x0080,
        HDI_FILTER = 0x0100
    }

    /// <summary>HDITEM.fmt: alignment and content of a header item (commctrl.h).</summary>
    [Flags]
    public enum W32_HDF
    {
        HDF_LEFT = 0x0000,
        HDF_RIGHT = 0x0001,
        HDF_CENTER = 0x0002,
        HDF_SORTDOWN = 0x0200,
        HDF_SORTUP = 0x0400,
        HDF_IMAGE = 0x0800,
        HDF_BITMAP = 0x2000,
        HDF_STRING = 0x4000,
        HDF_OWNERDRAW = 0x8000
    }

    /// <summary>LVITEM.mask: which fields of a list view item are valid (commctrl.h).</summary>
    [Flags]
    public enum W32_LVIF
    {
        LVIF_TEXT = 0x0001,
        LVIF_IMAGE = 0x0002,
        LVIF_PARAM = 0x0004,
        LVIF_STATE = 0x0008,
        LVIF_INDENT = 0x0010
    }

    /// <summary>NMCUSTOMDRAW.dwDrawStage: the stage of a custom draw notification (commctrl.h).</summary>
    public enum W32_CDDS
    {
        CDDS_PREPAINT = 0x00000001,
        CDDS_POSTPAINT = 0x00000002,
        CDDS_ITEMPREPAINT = 0x00010001,
        CDDS_ITEMPOSTPAINT = 0x00010002
    }

    /// <summary>What a custom draw handler answers (commctrl.h).</summary>
    [Flags]
    public enum W32_CDRF
    {
        CDRF_DODEFAULT = 0x00000000,
        CDRF_SKIPDEFAULT = 0x00000004,
        CDRF_NOTIFYPOSTPAINT = 0x00000010,
        CDRF_NOTIFYITEMDRAW = 0x00000020
    }
}
