using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>The image and tip of a hide/show button: the hide ones while the part is visible.</summary>
        public static void SetHideButtonImage(bool visible, ToolStripButton button, ImageDescriptor hideImage, ImageDescriptor showImage, string hideText, string showText)
        {
            button.Image = ImageManager.Instance.GetImage(visible ? hideImage : showImage);
            button.ToolTipText = visible ? hideText : showText;
        }

        /// <summary>
        /// Lets the user pick any color for the menu's choice "More colors": the color dialog
        /// starts at e.Color and leaves the picked color there. The handlers hear when the dialog
        /// opens and closes (the menu stays open meanwhile).
        /// </summary>
        public static void ShowMoreColorsDialog(ToolStrip menu, ColorEventArgs e, EventHandler opening, EventHandler closing)
        {
            opening?.Invoke(menu, EventArgs.Empty);
            try
            {
                using (var dialog = new ColorDialog { Color = e.Color, FullOpen = true })
                {
                    if (dialog.ShowDialog(menu.FindForm()) == DialogResult.OK)
                    {
                        e.Color = dialog.Color;
                    }
                }
            }
            finally
            {
                closing?.Invoke(menu, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gives the WPF content of the host the host's width and the height given (the host's
        /// own when none is given), as the content does not always follow the host's size.
        /// </summary>
        public static void ForceDispatcherSize(ElementHost host, int height = -1)
        {
            if (host.Child is FrameworkElement content)
            {
                content.Width = host.ClientSize.Width;
                content.Height = height < 0 ? host.ClientSize.Height : height;
                content.UpdateLayout();
            }
        }
    }
}
