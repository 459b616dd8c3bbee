/*
 * A ToolStrip that takes its colors from a selectable color mode. In the AP modes it follows the
 * shared UiThemeManager theme; Windows uses the stock professional look; Custom uses gradient
 * colors set through the six gradient properties. The strip uses the shared ImageManager image
 * list by default and extends each owned item, including items in nested drop-downs, with a
 * designer ImageIndex property. It also includes a nested renderer with flat, text-style drop-down
 * buttons and a nested designer drop-down for picking image indices. ColorMode, the gradient
 * properties and the theme event all end up replacing Renderer, so the last of them to run decides
 * the look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DalleVex.Components.Themes;
using Plasmoid.Extensions;

namespace DalleVex.Components
{
    /// <summary>
    /// ProvideProperty together with CanExtend, GetImageIndex and SetImageIndex makes the designer
    /// show an ImageIndex entry on every item this strip owns, directly or through drop-downs.
    /// </summary>
    [ProvideProperty("ImageIndex", typeof (ToolStripItem))]
    public class APToolStrip : ToolStrip, IExtenderProvider
    {
        /// <summary>
        /// The subscription to the singleton theme manager must be undone in Dispose, because the
        /// manager's delegate keeps this strip reachable. The shared image list is assigned before
        /// any item can use an index.
        /// </summary>
        public APToolStrip()
        {
            InitializeComponent();
            UiThemeManager.Instance.ThemeChanged += UiThemeManagerOnThemeChanged;
            ImageList = ImageManager.Instance.ImageList;
            GripStyle = ToolStripGripStyle.Hidden;
        }

        /// <summary>
        /// Only AP modes follow the theme, so Windows and Custom strips keep their colors when the
        /// theme changes.
        /// </summary>
        private void UiThemeManagerOnThemeChanged(object sender, EventArgs eventArgs)
        {
            if( ColorMode.IsAP() )
            {
                UpdateRenderer();
            }
        }

        #region Color Mode

        private APColorMode _colorMode;

        /// <summary>
        /// Every assignment rebuilds the renderer, even when the value does not change. The
        /// gradient setters write _colorMode directly and switch to Custom without going through
        /// this setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category( "Appearance" )]
        [DefaultValue( typeof( APColorMode ), "AP" )]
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

        /// <summary>
        /// The renderer is rebuilt once the control exists, so a mode set during initialization is
        /// applied to the created control.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateRenderer();
        }

        /// <summary>
        /// For Custom, the table is built from the gradient properties. Those properties read the
        /// current renderer's table, so Custom keeps whatever colors are already showing. Any mode
        /// that is neither AP, Windows nor Custom throws.
        /// </summary>
        private ProfessionalColorTable GetColorTable(APColorMode colorMode)
        {
            if( colorMode.IsAP() )
            {
                var theme = colorMode.GetTheme();
                return  new APColorTable(theme.GradientStartColor, theme.GradientEndColor, theme.CheckedGradientStartColor, theme.CheckedGradientEndColor,
                                         theme.SelectedGradientStartColor, theme.SelectedGradientEndColor, false);
            }

            switch( colorMode )
            {
                case APColorMode.Windows:
                    return new ProfessionalColorTable();
                case APColorMode.Custom:
                    return new APColorTable(GradientStartColor, GradientEndColor, CheckedGradientStartColor, CheckedGradientEndColor, 
                                            SelectedGradientStartColor, SelectedGradientEndColor, false);
                default:
                    throw new ArgumentOutOfRangeException( "colorMode" );
            }
        }

        /// <summary>
        /// The AP branch installs a themed renderer and recolors only the labels, buttons and
        /// drop-down buttons already in Items. Other item types, and items inside drop-downs, keep
        /// their ForeColor. Items added later are handled in OnItemAdded.
        /// </summary>
        private void UpdateRenderer()
        {
            if( ColorMode.IsAP() )
            {
                var theme = ColorMode.GetTheme();
                Renderer = new APToolStripProfessionalRenderer(GetColorTable(ColorMode));
                var textColor = theme.TextColor;
 
                // The continue statements stop at the first matching type. A type derived from one
                // of these is colored once, by the first cast that succeeds.
                foreach (var item in Items)
                {
                    var label = item as ToolStripLabel;
                    if (label != null)
                    {
                        label.ForeColor =  textColor;
                        continue;
                    }

                    var button = item as ToolStripButton;
                    if (button != null)
                    { 
                        button.ForeColor = textColor;
                        continue;
                    }

                    var buttonDD = item as ToolStripDropDownButton;
                    if (buttonDD != null)
                    {
                        buttonDD.ForeColor = textColor;
                        continue;
                    }
                }
            }
            else
            switch( ColorMode )
            {
                case APColorMode.Windows:
                    Renderer = new ToolStripProfessionalRenderer();
                    break;
                case APColorMode.Custom:
                    Renderer = new APToolStripProfessionalRenderer( GetColorTable( ColorMode ) );
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Mirrors the recoloring in UpdateRenderer for items added after the theme was applied.
        /// Without it, new items would keep their default text color until the next theme change.
        /// </summary>
        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);

            if( ColorMode.IsAP() )
            {
                var textColor = ColorMode.GetTheme().TextColor; 
                var label = e.Item as ToolStripLabel;
                if (label != null)
                {
                    label.ForeColor = textColor;
                }

                var button = e.Item as ToolStripButton;
                if (button != null)
                {
                    button.ForeColor = textColor;
                }

                var buttonDD = e.Item as ToolStripDropDownButton;
                if (buttonDD != null)
                {
                    buttonDD.ForeColor = textColor;
                }
            }
        }
        #endregion

        #region Custom gradient colors

        /// <summary>
        /// Each gradient property reads its entry from the current renderer's
        /// ProfessionalColorTable. When Renderer is some other kind of renderer, it falls back to a
        /// system color.
        /// </summary>
        public Color GradientStartColor
        {
            get
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null )
                    return SystemColors.Control;

                return renderer.ColorTable.ToolStripGradientBegin;
            }

            set
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                // The && binds tighter than ||. Mode becomes Custom when there is no professional
                // renderer, or when the value differs from the current one and is not Color.Empty.
                // Example: a table begin of Blue and a value of Red switches to Custom; assigning
                // Blue again, or Color.Empty, leaves the mode as it was.
                if( renderer == null || renderer.ColorTable.ToolStripGradientBegin != value && !value.IsEmpty )
                {
                    _colorMode = APColorMode.Custom;
                }

                // The new table copies the other five colors through their getters, so only this
                // one entry changes. The result is a plain ToolStripProfessionalRenderer, not the
                // AP renderer subclass.
                Renderer = new ToolStripProfessionalRenderer(
                    new APColorTable( value, GradientEndColor, CheckedGradientStartColor, CheckedGradientEndColor,
                                      SelectedGradientStartColor, SelectedGradientEndColor, false ));
            }
        }

        /// <summary>
        /// Same pattern as GradientStartColor, for the ToolStripGradientEnd entry.
        /// </summary>
        public Color GradientEndColor
        {
            get
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null )
                    return SystemColors.Control;

                return renderer.ColorTable.ToolStripGradientEnd;
            }

            set
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null || renderer.ColorTable.ToolStripGradientEnd != value && !value.IsEmpty )
                {
                    _colorMode = APColorMode.Custom;
                }

                Renderer = new ToolStripProfessionalRenderer(
                    new APColorTable( GradientStartColor, value, CheckedGradientStartColor, CheckedGradientEndColor,
                                      SelectedGradientStartColor, SelectedGradientEndColor, false ));
            }
        }

        /// <summary>
        /// Same pattern, for the checked button gradient start (ButtonCheckedGradientBegin).
        /// </summary>
        public Color CheckedGradientStartColor
        {
            get
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null )
                    return SystemColors.Control;

                return renderer.ColorTable.ButtonCheckedGradientBegin;
            }

            set
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null || renderer.ColorTable.ButtonCheckedGradientBegin != value && !value.IsEmpty )
                {
                    _colorMode = APColorMode.Custom;
                }

                Renderer = new ToolStripProfessionalRenderer(
                    new APColorTable( GradientStartColor, GradientEndColor, value, CheckedGradientEndColor,
                                      SelectedGradientStartColor, SelectedGradientEndColor, false ));
            }
        }

        /// <summary>
        /// Same pattern, for ButtonCheckedGradientEnd.
        /// </summary>
        public Color CheckedGradientEndColor
        {
            get
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null )
                    return SystemColors.Control;

                return renderer.ColorTable.ButtonCheckedGradientEnd;
            }

            set
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null || renderer.ColorTable.ButtonCheckedGradientEnd != value && !value.IsEmpty )
                {
                    _colorMode = APColorMode.Custom;
                }

                Renderer = new ToolStripProfessionalRenderer(
                    new APColorTable( GradientStartColor, GradientEndColor, CheckedGradientStartColor, value,
                                      SelectedGradientStartColor, SelectedGradientEndColor, false ));
            }
        }

        /// <summary>
        /// Same pattern, except that the fallback without a professional renderer is
        /// SystemColors.ControlLight.
        /// </summary>
        public Color SelectedGradientStartColor
        {
            get
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null )
                    return SystemColors.ControlLight;

                return renderer.ColorTable.ButtonSelectedGradientBegin;
            }

            set
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null || renderer.ColorTable.ButtonSelectedGradientBegin != value && !value.IsEmpty )
                {
                    _colorMode = APColorMode.Custom;
                }

                Renderer = new ToolStripProfessionalRenderer(
                    new APColorTable( GradientStartColor, GradientEndColor, CheckedGradientStartColor,
                                      CheckedGradientEndColor, value, SelectedGradientEndColor, false ) );
            }
        }

        /// <summary>
        /// Same pattern as SelectedGradientStartColor, for ButtonSelectedGradientEnd.
        /// </summary>
        public Color SelectedGradientEndColor
        {
            get
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null )
                    return SystemColors.ControlLight;

                return renderer.ColorTable.ButtonSelectedGradientEnd;
            }

            set
            {
                var renderer = Renderer as ToolStripProfessionalRenderer;
                if( renderer == null || renderer.ColorTable.ButtonSelectedGradientEnd != value && !value.IsEmpty )
                {
                    _colorMode = APColorMode.Custom;
                }

                Renderer = new ToolStripProfessionalRenderer(
                    new APColorTable( GradientStartColor, GradientEndColor, CheckedGradientStartColor,
                                      CheckedGradientEndColor, SelectedGradientStartColor, value, false ) );
            }
        }
        #endregion

        #region Image list

        /// <summary>
        /// Shows null while the strip uses the shared ImageManager list, so the designer only
        /// serializes a list that was set explicitly. Assigning null restores the shared list.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
        public ImageList CustomImageList
        {
            get
            {
                return ImageList != ImageManager.Instance.ImageList ? ImageList : null;
            }

            set
            {
                ImageList = value ?? ImageManager.Instance.ImageList;
                // The scaling size follows the list's image size. Turning AutoSize off and back on
                // makes the strip recompute its size for the new images.
                ImageScalingSize = ImageList.ImageSize;
                AutoSize = false;
                AutoSize = true;
            }
        }
        #endregion

        #region Item extenders

        /// <summary>
        /// Returns true for items owned by this strip, and for items at any depth inside its
        /// drop-downs; it finds these by walking OwnerItem up until some ancestor's Owner is this
        /// strip. Non-items and foreign items return false.
        /// </summary>
        public bool CanExtend( object extendee )
        {
            var item = extendee as ToolStripItem;
            if( item == null )
                return false;

            if( item.Owner == this )
                return true;

            for( var parentItem = item.OwnerItem; parentItem != null; parentItem = parentItem.OwnerItem )
            {
                if( parentItem.Owner == this )
                    return true;
            }
            return false;
        }

        #endregion

        #region Activation

        /// <summary>
        /// Defaults to true, so by default a click on this strip in an inactive window both
        /// activates the window and is handled by the strip.
        /// </summary>
        bool _clickThrough = true;

        public bool ClickThrough
        {
            get
            {
                return _clickThrough;
            }

            set
            {
                _clickThrough = value;
            }
        }

        /// <summary>
        /// Runs after base processing so the result can be changed. When Windows would activate the
        /// window and discard the click (MA_ACTIVATEANDEAT), the result becomes MA_ACTIVATE, so the
        /// same click also reaches the item under the mouse.
        /// </summary>
        protected override void WndProc( ref Message m )
        {
            base.WndProc( ref m );

            if( ClickThrough )
            {
                if( m.Msg == NativeConstants.WM_MOUSEACTIVATE && m.Result == (IntPtr)NativeConstants.MA_ACTIVATEANDEAT )
                {
                    m.Result = (IntPtr)NativeConstants.MA_ACTIVATE;
                }
            }
        }
        #endregion

        #region Cleanup

        /// <summary>
        /// Walks the drop-down item tree recursively. It resets the index and image on each
        /// drop-down item, and detaches the shared ImageManager list from the owners of those
        /// items. Plain items that are not drop-down items are left unchanged.
        /// </summary>
        internal static void ClearImageLists( ToolStripItemCollection items )
        {
            foreach( ToolStripItem item in items )
            {
                var dropDownItem = item as ToolStripDropDownItem;
                if( dropDownItem != null )
                {
                    if( dropDownItem.ImageIndex != -1 )
                        dropDownItem.ImageIndex = -1;

                    dropDownItem.Image = null;

                    ClearImageLists( dropDownItem.DropDownItems );

                    // Only the shared list is detached. An image list assigned by the user stays
                    // on its owner.
                    if( item.Owner != null && item.Owner.ImageList == ImageManager.Instance.ImageList )
                        item.Owner.ImageList = null;
                }
            }
        }
        #endregion

        #region Dispose Pattern

        /// <summary>
        /// Unsubscribing first stops theme events from reaching a strip that is being torn down.
        /// The shared image list is detached rather than disposed, because other controls still use
        /// it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                UiThemeManager.Instance.ThemeChanged -= UiThemeManagerOnThemeChanged;

                ClearImageLists( Items );

                if( ImageList == ImageManager.Instance.ImageList )
                    ImageList = null;
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Provided Image Index property
        // for API symmetry

        [Category( "Appearance" )]
        [Editor( typeof( ImageIndexTypeEditor ), typeof( UITypeEditor ) )]
        [TypeConverter( typeof( ImageIndexConverter ) )]
        public int GetImageIndex( ToolStripItem item )
        {
            // GetImageIndex simply reports the item's own ImageIndex; it is the getter half of the
            // provided ImageIndex property.
            return item.ImageIndex;
        }

        /// <summary>
        /// An index of -1 is ignored while the item has an explicit Image, so clearing the index in
        /// the designer does not wipe that image. The owner, which may be a drop-down rather than
        /// this strip, is given the strip's ImageList so the index resolves against the same list.
        /// </summary>
        [Category( "Appearance" )]
        [Editor( typeof( ImageIndexTypeEditor ), typeof( UITypeEditor ) )]
        [TypeConverter( typeof( ImageIndexConverter ) )]
        public void SetImageIndex( ToolStripItem item, int imageIndex )
        {
            if( item.Image != null && imageIndex == -1 )
                return;

            if( item.Owner != null )
                item.Owner.ImageList = ImageList;

            item.ImageIndex = imageIndex;
        }
        #endregion

        #region ImageIndexTypeEditor class

        /// <summary>
        /// Designer editor for the provided ImageIndex property. It opens a list of images in a
        /// drop-down under the property grid entry. The editor service is kept in a field so the
        /// click handler can close that drop-down.
        /// </summary>
        public class ImageIndexTypeEditor : UITypeEditor
        {
            private IWindowsFormsEditorService wfeService;
            public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
            {
                return UITypeEditorEditStyle.DropDown;
            }

            public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
            {
                wfeService = provider.GetService( typeof( IWindowsFormsEditorService ) ) as IWindowsFormsEditorService;
                if( wfeService != null )
                {
                    var type = provider.GetType();
                    // The drop-down list only opens when the provider is that property grid entry
                    // type. In any other context, the value is returned unchanged.
                    if( type.FullName == "System.Windows.Forms.PropertyGridInternal.PropertyDescriptorGridEntry" )
                    {
                        var myLview = new MyList( context );
                        myLview.Click += PropertySelected;

                        wfeService.DropDownControl( myLview );
                        // Position 0 in the list is "(none)", so the position is shifted down by
                        // one. Example: picking the first row gives -1, and picking the third row
                        // gives 1. With no selection, the old value is kept.
                        if( myLview.SelectedIndices.Count > 0 )
                            value = myLview.SelectedIndices[0] - 1;
                    }
                }
                return value;
            }
            /// <summary>
            /// The list shows the image list of the edited item's owner. If the owner has none, it
            /// uses the first list found while walking up the OwnerItem chain, so items in nested
            /// drop-downs still show their strip's images.
            /// </summary>
            private class MyList : ListView
            {
                public MyList( ITypeDescriptorContext context )
                {
                    var item = ( ToolStripItem )context.Instance;
                    var owner = item.Owner;

                    var list = owner.ImageList;
                    if( list == null )
                    {
                        for( var im1 = item.OwnerItem; im1 != null; im1 = im1.OwnerItem )
                        {
                            list = im1.Owner.ImageList;
                            if( list != null )
                                break;
                        }
                    }
                    View = View.Details;
                    SmallImageList = list;
                    Sorting = SortOrder.None;
                    HeaderStyle = ColumnHeaderStyle.None;
                    Columns.Add( "Image" );
                    var imageIndex = item.ImageIndex;
                    Items.Add( "(none)" );
                    // For the shared list, the rows are the ImageDescriptor values other than
                    // None, each using its numeric value as the image index. Any other list gets
                    // one row per image, named by its key.
                    if( SmallImageList == ImageManager.Instance.ImageList )
                    {
                        foreach( ImageDescriptor descriptor in Enum.GetValues(typeof( ImageDescriptor )) )
                        {
                            if(descriptor != ImageDescriptor.None)
                                Items.Add(descriptor.ToString(), (int)descriptor).Selected = (int)descriptor == imageIndex;
                        }
                    }
                    else
                    {
                        for( var index = 0; index < SmallImageList.Images.Count; ++index )
                        {
                            Items.Add( SmallImageList.Images.Keys[index], index ).Selected = index == imageIndex;
                        }
                    }
                    // -2 is the ListView auto-size width value, so the single column sizes itself
                    // and no fixed pixel width is needed.
                    Columns[0].Width = -2;
                    BorderStyle = BorderStyle.None;
                }

                /// <summary>
                /// The selected row is scrolled into view only after the control is created,
                /// because EnsureVisible needs an existing list.
                /// </summary>
                protected override void OnCreateControl()
                {
                    base.OnCreateControl();
                    if( SelectedItems.Count > 0 )
                        SelectedItems[0].EnsureVisible();
                }
            }

            /// <summary>
            /// A click closes the editor's drop-down, which returns control to EditValue so it can
            /// read SelectedIndices.
            /// </summary>
            private void PropertySelected( object sender, EventArgs e )
            {
                wfeService.CloseDropDown();
            }
        }
        #endregion

        /// <summary>
        /// Designer-generated, with no settings of its own; it only brackets an empty block with
        /// SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // APToolStrip
            // 
            ResumeLayout(false);

        }

        #region Renderer

        /// <summary>
        /// Used for AP and Custom modes. It draws square edges, white text-style drop-down buttons,
        /// flat checked buttons, flat highlights for selected menu items, and inverted text on
        /// selected items.
        /// </summary>
        internal class APToolStripProfessionalRenderer : ToolStripProfessionalRenderer
        {
            public APToolStripProfessionalRenderer( ProfessionalColorTable colorTable ) : base( colorTable )
            {
                RoundedEdges = false;
            }

            protected override void OnRenderDropDownButtonBackground( ToolStripItemRenderEventArgs e )
            {
                // Only text-only drop-down buttons get the custom shape. Image or mixed display
                // styles use the base rendering.
                if( e.Item.DisplayStyle == ToolStripItemDisplayStyle.Text )
                {
                    var button = e.Item as ToolStripDropDownButton;
                    var borderColor = Color.White;
                    var fillColor = ColorTable.ButtonSelectedGradientBegin;
                    // While hovered and not pressed, the fill takes the item's ForeColor. In AP
                    // modes that is the theme text color, which gives an inverted look. Otherwise
                    // the fill is the selected gradient start color.
                    if( button != null && e.Item.Selected && !button.Pressed )
                        fillColor = e.Item.ForeColor;

                    using( var pen = new Pen( borderColor, 2f ) )
                    {
                        var bounds = e.Item.Bounds;
                        using( Brush brush = new SolidBrush( fillColor ) )
                        {
                            // Coordinates are relative to the item. Starting at y 1 and using
                            // height - 2 and width - 1 keeps the 2-pixel border inside the item's
                            // bounds.
                            e.Graphics.FillRoundedRectangle( brush, 0, 1, bounds.Width - 1, bounds.Height - 2, 3 );
                        }
                        e.Graphics.DrawRoundedRectangle( pen, 0, 1, bounds.Width - 1, bounds.Height - 2, 3 );
                    }
                }
                else
                {
                    base.OnRenderDropDownButtonBackground( e );
                }
            }

            protected override void OnRenderButtonBackground( ToolStripItemRenderEventArgs e )
            {
                var button = e.Item as ToolStripButton;
                // A checked ToolStripButton gets a flat fill with ButtonPressedHighlight in place
                // of the base gradient. Every other button uses the base drawing.
                if( button != null && button.Checked )
                {
                    var bounds = new Rectangle( Point.Empty, e.Item.Size );
                    using( var brush = new SolidBrush( ColorTable.ButtonPressedHighlight ) )
                    {
                        e.Graphics.FillRectangle( brush, bounds );
                    }
                }
                else
                {
                    base.OnRenderButtonBackground( e );
                }
            }

            protected override void OnRenderMenuItemBackground( ToolStripItemRenderEventArgs e )
            {
                // The base background is drawn first. A selected item that lives inside a
                // drop-down is then filled flat over it, while top-level items keep the base look.
                base.OnRenderMenuItemBackground( e );
                var ownerItem = e.Item.OwnerItem as ToolStripDropDownItem;
                if( e.Item.Selected && ownerItem != null )
                {
                    using( var brush = new SolidBrush( ColorTable.ButtonSelectedGradientBegin ) )
                    {
                        e.Graphics.FillRectangle( brush, new Rectangle( 0, 0, e.Item.Width, e.Item.Height ) );
                    }
                }
            }

            protected override void OnRenderItemText( ToolStripItemTextRenderEventArgs e )
            {
                var button = e.Item as ToolStripDropDownButton;
                var textColor = e.TextColor;
                if( button != null )
                {
                    // Drop-down buttons with images swap to BackColor on hover unless pressed.
                    // Text-only ones are always white, to contrast with the fill drawn in
                    // OnRenderDropDownButtonBackground.
                    if( e.Item.DisplayStyle != ToolStripItemDisplayStyle.Text )
                    {
                        if( e.Item.Selected && !button.Pressed )
                            textColor = e.Item.BackColor;
                    }
                    else
                    {
                        textColor = Color.White;
                    }
                }
                else if( e.Item.Selected )
                {
                    // Any other selected item also uses its BackColor as text color, inverted
                    // against the selection fill.
                    textColor = e.Item.BackColor;
                }
                e.TextColor = textColor;
                base.OnRenderItemText( e );
            }

            protected override void OnRenderArrow( ToolStripArrowRenderEventArgs e )
            {
                if( e.Item.DisplayStyle == ToolStripItemDisplayStyle.Text )
                {
                    var arrowRect = e.ArrowRectangle;
                    // The arrow box is widened evenly to use the space left up to the item's right
                    // edge. Example: an ArrowRectangle at X 40 with width 10 in a 60-pixel item
                    // inflates by (60 - 50) / 2 = 5 on each side, giving X 35 and width 20.
                    arrowRect.Inflate( ( e.Item.Bounds.Width - arrowRect.Right ) / 2, 0 );
                    e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // The triangle is as large as the box's shorter side, centered vertically
                    // using the box height only. Example: width 20 and height 16 give size 16, top
                    // 0 and bottom 16. The box is then moved 2 pixels left.
                    var size = Math.Min( arrowRect.Width, arrowRect.Height );
                    var top = arrowRect.Height / 2 - size / 2;
                    var bottom = arrowRect.Height / 2 + size / 2;
                    arrowRect.X -= 2;
                    // Arrows on drop-down buttons are white to match their text; other items keep
                    // the arrow color the base renderer supplies.
                    using( Brush brush = new SolidBrush( e.Item is ToolStripDropDownButton ? Color.White : e.ArrowColor ) )
                    {
                        e.Graphics.FillPolygon( brush, new[]
                        {
                            new Point( arrowRect.Left, top ),
                            new Point( arrowRect.Right, top ),
                            new Point( arrowRect.Left + arrowRect.Width / 2, bottom )
                        } );
                    }
                }
                else
                {
                    base.OnRenderArrow( e );
                }
            }
        }
        #endregion

        #region Native constants

        /// <summary>
        /// Win32 values used by WndProc for WM_MOUSEACTIVATE and its MA_ return codes. Only
        /// WM_MOUSEACTIVATE, MA_ACTIVATE and MA_ACTIVATEANDEAT are referenced in this class.
        /// </summary>
        internal static class NativeConstants
        {
            internal const uint WM_MOUSEACTIVATE = 33u;
            internal const uint MA_ACTIVATE = 1u;
            internal const uint MA_ACTIVATEANDEAT = 2u;
            internal const uint MA_NOACTIVATE = 3u;
            internal const uint MA_NOACTIVATEANDEAT = 4u;
        }
        #endregion
    }
}
