using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.AppServices
{
    /// <summary>Small helpers for the program's windows and controls.</summary>
    public static class AppUtils
    {
        /// <summary>
        /// Makes the combo box as wide as its widest item (and its drop-down button); a positive
        /// maxWidth caps that width.
        /// </summary>
        public static void SetComboBoxAutoSize(this ComboBox comboBox, int maxWidth = -1)
        {
            var textWidth = 0;
            foreach (var item in comboBox.Items)
            {
                var text = comboBox.GetItemText(item);
                textWidth = Math.Max(textWidth, TextRenderer.MeasureText(text, comboBox.Font).Width);
            }
            var width = textWidth + SystemInformation.VerticalScrollBarWidth + 2 * SystemInformation.Border3DSize.Width + comboBox.Padding.Horizontal;
            if (maxWidth > 0)
            {
                width = Math.Min(width, maxWidth);
            }
            comboBox.Width = width;
            comboBox.DropDownWidth = Math.Max(width, textWidth + SystemInformation.VerticalScrollBarWidth);
        }

        /// <summary>Keeps the button at the height that its text needs, whatever its layout asks for.</summary>
        public static void SetButtonFixedHeight(Button button)
        {
            var height = button.GetPreferredSize(Size.Empty).Height;
            button.AutoSize = false;
            button.MinimumSize = new Size(button.MinimumSize.Width, height);
            button.MaximumSize = new Size(button.MaximumSize.Width, height);
            button.Height = height;
        }

        /// <summary>The color as a Win32 COLORREF (0x00BBGGRR).</summary>
        public static int MakeRGB(Color color)
        {
            return color.R | (color.G << 8) | (color.B << 16);
        }

        /// <summary>An image read from the stream that no longer needs the stream.</summary>
        public static Image ImageFromStream(Stream stream)
        {
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        /// <summary>The image that the project's blob store holds under the handle; null for no handle.</summary>
        public static Image ImageFromBlobHandle(BlobHandle handle)
        {
            if (handle == null || BlobStore.Instance == null)
            {
                return null;
            }
            using (var stream = BlobStore.Instance.GetBlob(handle))
            {
                return ImageFromStream(stream);
            }
        }

        /// <summary>Places the window where no screen shows it (it stays open and usable by code).</summary>
        public static void MoveWindowOffscreen(Form form)
        {
            var desktop = Screen.AllScreens.Select(s => s.Bounds).Aggregate(Rectangle.Union);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(desktop.Left - form.Width - 100, desktop.Top - form.Height - 100);
        }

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
