/*
 * A menu strip whose renderer and item text colors follow a selected color mode, rebuilt whenever
 * the mode is set, the control is created, or the shared UiThemeManager raises ThemeChanged. It
 * starts with the shared ImageManager image list, and as an IExtenderProvider it adds an
 * ImageIndex property to every item in its menu tree. Setting an index through that property also
 * points the item's owning strip at this strip's image list. Dispose must run to unhook the
 * singleton theme event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DalleVex.Components.Themes;

namespace DalleVex.Components
{
    [ProvideProperty("ImageIndex", typeof(ToolStripItem))]
    public class APMenuStrip : MenuStrip, IExtenderProvider
    {
        #region Constructors

        /// <summary>
        /// Both constructors install the shared image list and subscribe to theme changes; the
        /// subscription keeps this strip reachable from the singleton until Dispose removes it.
        /// </summary>
        public APMenuStrip()
        {
            InitializeComponent();
            ImageList = ImageManager.Instance.ImageList;
            UiThemeManager.Instance.ThemeChanged += UiThemeManagerOnThemeChanged;
        }

        public APMenuStrip(IContainer container)
        {
            // Adding to the container first lets the container dispose this strip along with its
            // other components.
            container.Add(this);
            InitializeComponent();
            ImageList = ImageManager.Instance.ImageList;
            UiThemeManager.Instance.ThemeChanged += UiThemeManagerOnThemeChanged;
        }

        #endregion

        #region Events

        /// <summary>
        /// Any theme change rebuilds the renderer, because AP modes read their colors from the
        /// current theme.
        /// </summary>
        private void UiThemeManagerOnThemeChanged(object sender, EventArgs eventArgs)
        {
            UpdateRenderer();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Every set rebuilds the renderer at once, even when the value is unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [DefaultValue(typeof(APColorMode), "AP")]
        public APColorMode ColorMode
        {
            get
            {
                return _colorMode;
            }
            set
            {
                _colorMode = value;
                UpdateRenderer();
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Builds a renderer once the control exists, so a strip whose ColorMode was never set
        /// still gets one.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateRenderer();
        }

        /// <summary>
        /// Modes for which IsAP is true take all six gradient colors from their theme. Windows uses
        /// the stock professional table. Custom fills every slot with BackColor, giving flat menus.
        /// Any other value throws.
        /// </summary>
        private ProfessionalColorTable GetColorTable(APColorMode colorMode)
        {
            if (colorMode.IsAP())
            {
                var theme = colorMode.GetTheme();
                return new APColorTable(theme.GradientStartColor, theme.GradientEndColor,
                    theme.CheckedGradientStartColor, theme.CheckedGradientEndColor,
                    theme.SelectedGradientStartColor, theme.SelectedGradientEndColor,
                    true);
            }

            switch (colorMode)
            {
                case APColorMode.Windows:
                    return new ProfessionalColorTable();

                case APColorMode.Custom:
                    return new APColorTable(BackColor, BackColor, BackColor, BackColor, BackColor, BackColor, true);

                default:
                    throw new ArgumentOutOfRangeException("colorMode");
            }
        }

        /// <summary>
        /// Each call replaces Renderer with a new instance. In AP modes it also recolors nested
        /// menu items. Modes other than AP, Windows and Custom throw ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateRenderer()
        {
            if (ColorMode.IsAP())
            {
                var theme = ColorMode.GetTheme();
                Renderer = new APToolStrip.APToolStripProfessionalRenderer(GetColorTable(ColorMode));
                UpdateTextColor(Items, theme.TextColor);
            }

            else
            {
                switch (_colorMode)
                {
                    case APColorMode.Windows:
                        Renderer = new ToolStripProfessionalRenderer();
                        break;

                    case APColorMode.Custom:
                        Renderer = new APToolStrip.APToolStripProfessionalRenderer(GetColorTable(_colorMode));
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Walks the item tree depth first, descending into each drop-down item's children.
        /// </summary>
        private void UpdateTextColor(ToolStripItemCollection items, Color foreColor)
        {
            foreColor = Color.Black;
            foreach (ToolStripItem item in items)
            {
                // Top-level items have no OwnerItem and are skipped here; OnItemAdded colors them
                // instead.
                if (item.OwnerItem != null)
                {
                    item.ForeColor = foreColor;
                }
                var dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                {
                    UpdateTextColor(dropDownItem.DropDownItems, foreColor);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ImageList CustomImageList
        {
            get
            {
                // Returns null while the shared list is in use, so only a list the caller assigned
                // is reported.
                return ImageList != ImageManager.Instance.ImageList ? ImageList : null;
            }
            set
            {
                // Null restores the shared list. ImageScalingSize follows the list's image size,
                // so a 16x16 list gives 16x16 scaling.
                ImageList = value ?? ImageManager.Instance.ImageList;
                ImageScalingSize = ImageList.ImageSize;

                // Toggling AutoSize is necessary to have the VSDesigner apply changes to ImageScalingSize.
                AutoSize = false;
                AutoSize = true;
            }
        }

        /// <summary>
        /// Accepts items owned directly by this strip or nested at any depth beneath one. For
        /// example, a submenu entry's Owner is its drop-down, but its OwnerItem is a top-level item
        /// owned by this strip, so the loop returns true.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            var item = extendee as ToolStripItem;
            if (item == null)
            {
                return false;
            }
            if (item.Owner == this)
            {
                return true;
            }
            for (ToolStripItem parent = item.OwnerItem; parent != null; parent = parent.OwnerItem)
            {
                if (parent.Owner == this)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            // Starting in .NET 4.0, this fixes a design-time issue where fonts would be exteremely large for buttons where the font was set with a Windows accessibility mode enabled.
            // https://connect.microsoft.com/VisualStudio/feedback/details/185281/fonts-get-enlarged-when-several-dpi-accessibility-options-are-enabled
            e.Item.Font = Font;

            // Only labels, buttons and drop-down buttons get the theme text color here. A
            // ToolStripMenuItem is none of these, so it keeps its color.
            if (ColorMode.IsAP())
            {
                var color = ColorMode.GetTheme().TextColor;
                var label = e.Item as ToolStripLabel;
                if (label != null)
                {
                    label.ForeColor = color;
                }
                var button = e.Item as ToolStripButton;
                if (button != null)
                {
                    button.ForeColor = color;
                }
                var dropDownButton = e.Item as ToolStripDropDownButton;
                if (dropDownButton != null)
                {
                    dropDownButton.ForeColor = color;
                }
            }

            base.OnItemAdded(e);
        }

        /// <summary>
        /// The Get/Set pair implements the ImageIndex property declared by ProvideProperty for each
        /// extended item.
        /// </summary>
        [Category("Appearance")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor(typeof(APToolStrip.ImageIndexTypeEditor), typeof(UITypeEditor))]
        public int GetImageIndex(ToolStripItem item)
        {
            return item.ImageIndex;
        }

        [Category("Appearance")]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor(typeof(APToolStrip.ImageIndexTypeEditor), typeof(UITypeEditor))]
        public void SetImageIndex(ToolStripItem item, int imageIndex)
        {
            // Giving the item's owner this strip's list makes the index resolve against the same
            // images. An item with no owner only gets its index.
            if (item.Owner != null)
            {
                item.Owner.ImageList = ImageList; // All toolstrips in automation move can use the same image list (thus sharing handles with user interface)
            }
            item.ImageIndex = imageIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Without unsubscribing, the singleton would keep the disposed strip alive and
                // call UpdateRenderer on it.
                UiThemeManager.Instance.ThemeChanged -= UiThemeManagerOnThemeChanged;
                APToolStrip.ClearImageLists(Items);
                ImageList = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Backing field for ColorMode; only its setter and the renderer methods read or change it.
        /// </summary>
        private APColorMode _colorMode;
        private System.ComponentModel.IContainer components;
    }
}
