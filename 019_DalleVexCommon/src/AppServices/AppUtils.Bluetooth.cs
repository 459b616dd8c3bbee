using System.Windows.Forms;
using DalleVex.Common;

namespace DalleVex.AppServices
{
    public static partial class AppUtils
    {
        public static void CopyAddressToClipboard(BTDeviceInfo device)
        {
            Clipboard.SetText(device.Addr.ToString());
        }

        public static void CopyLinkKeyToClipboard(BTDeviceInfo device)
        {
            Clipboard.SetText(device.LinkKey);
        }

        public static void CopyNameToClipboard(BTDeviceInfo device)
        {
            Clipboard.SetText(device.FriendlyName);
        }
    }
}
