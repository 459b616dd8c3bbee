/*
 * Builds and runs a context menu that edits one cursor model in place. ShowCursor binds the
 * cursor, colours the preview submenus, rebuilds the attach-to-channel submenu from the result and
 * then shows the menu. OnOpening then copies the cursor's label, line width, style, colour, shape
 * and label flag into the items, and enables Reset only for a cursor that differs from its
 * defaults. Each item handler writes the user's choice straight back to the bound cursor, so every
 * handler relies on ShowCursor having run first. Dispose unhooks every handler the constructor
 * attached and drops the references to the cursor and submenus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Components;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// This class adds functionality to the ContextMenu which contains references to lines widths.
    /// </summary>
    public class CursorItemMenu : APContextMenuStrip
    {		
        /// <summary>
        /// The cursor being edited. ShowCursor sets it on each show, every handler reads or writes
        /// it, and Dispose clears it.
        /// </summary>
        private CursorModel _cursor;

        #region Components

        private ToolStripTextBox nameMenu;
        private ColorMenu colorMenu;
        /// <summary>
        /// Submenu of graph channels. ShowCursor rebuilds its items for the current result, and
        /// each leaf item carries its GraphChannel in Tag.
        /// </summary>
        private readonly ToolStripMenuItem attachedMenu = new ToolStripMenuItem(Resources.AttachCursor);

        private LineStyleMenu lineStyleMenu;
        private LineWidthMenu lineWidthMenu;
        private readonly ToolStripSeparator seperator;
        private readonly ToolStripMenuItem centerMenu;
        private readonly ToolStripMenuItem showLabelMenu;
        private readonly ToolStripMenuItem gradiculeMenu;
        private readonly GraticuleMenu horizGradiculeMenu;
        private readonly GraticuleMenu vertGradiculeMenu;
        private readonly ToolStripMenuItem resetMenu;
        private readonly CursorShapeMenu shapeMenu;
        
        #endregion

        public CursorItemMenu()
        {
            // Creates the components container first so that Dispose has something to release.
            InitializeComponent();

            lineStyleMenu = new LineStyleMenu(Resources.LineStyle);
            lineWidthMenu = new LineWidthMenu(Resources.LineWidth);

            lineStyleMenu.LineStyleChanged += lineStyleMenu_LineStyleChanged;
            lineWidthMenu.LineWidthChanged += lineWidthMenu_LineWidthChanged;

            centerMenu = new ToolStripMenuItem(Resources.Center);
            centerMenu.Click += CenterClick;

            seperator = new ToolStripSeparator();

            nameMenu = new ToolStripTextBox();
            nameMenu.KeyDown += nameMenu_KeyDown;
            nameMenu.LostFocus += nameMenu_LostFocus;

            showLabelMenu = new ToolStripMenuItem(Resources.ShowLabel);
            showLabelMenu.Click += showLabelMenu_Click;

            colorMenu = new ColorMenu(Resources.Color, true);
            colorMenu.ColorMenuClick += ColorMenu_Click;

            gradiculeMenu = new ToolStripMenuItem(Resources.Graticule);
            horizGradiculeMenu = new GraticuleMenu(Resources.Horizontal);
            horizGradiculeMenu.GraticuleChanged += HorizGraticuleChanged;
            vertGradiculeMenu = new GraticuleMenu(Resources.Vertical);
            vertGradiculeMenu.GraticuleChanged += VertGraticuleChanged;
            gradiculeMenu.DropDownItems.Add(horizGradiculeMenu);
            gradiculeMenu.DropDownItems.Add(vertGradiculeMenu);

            shapeMenu = new CursorShapeMenu(Resources.Shape);
            shapeMenu.CursorShapeChanged += shapeMenu_CursorShapeChanged;
            
			resetMenu = new ToolStripMenuItem(Resources.ResetToDefaults);
            resetMenu.Click += ResetMenu_Click;

            // Items appear in the order they are added here, with the name box at the top and
            // Reset last below its own separator.
            Items.Add(nameMenu);
            Items.Add(attachedMenu);
            Items.Add(centerMenu);
            Items.Add(seperator);
            Items.Add(showLabelMenu);
            Items.Add(colorMenu);
            Items.Add(lineStyleMenu);
            Items.Add(lineWidthMenu);
            Items.Add(gradiculeMenu);
            Items.Add(shapeMenu);
            Items.Add(new ToolStripSeparator());
            Items.Add(resetMenu);

            // Check marks in the attach submenu are refreshed each time it drops down, so they
            // show the cursor's attachment at that moment.
            attachedMenu.DropDownOpening += attachedMenu_DropDownOpening;
        }

        private void ColorMenu_Click(object sender, ColorEventArgs e)
        {
            // More opens the extended colour dialog and passes it the two dialog events so owners
            // of this menu can react while it is open. After the dialog returns, the same event
            // args still go through the Auto/Color branch below.
            if (e.More)
            {
                Common.Controls.Utility.ShowMoreColorsDialog(this, e, ColorDialogOpening, ColorDialogClosing);
            }

            // Auto toggles automatic colouring instead of setting a fixed colour; any other choice
            // stores e.Color.
            if (e.Auto)
            {
                _cursor.AutoColor = !_cursor.AutoColor;
            }
            else
            {
                _cursor.Color = e.Color;
            }
        }

        void VertGraticuleChanged(object sender, EventArgs e)
        {
            // The graticule menu reports the chosen value through sender, which is cast straight
            // to Graticule.
            _cursor.VerticalGraticule = (Graticule) sender;
        }

        void HorizGraticuleChanged(object sender, EventArgs e)
        {
            _cursor.HorizontalGraticule = (Graticule)sender;
        }

        private void showLabelMenu_Click(object sender, EventArgs e)
        {
            // The check mark is flipped by hand and then copied to ShowLabel, so the menu and the
            // cursor stay in step.
            showLabelMenu.Checked = !showLabelMenu.Checked;
            _cursor.ShowLabel = showLabelMenu.Checked;
        }

        private void attachedMenu_DropDownOpening(object sender, EventArgs e)
        {
            CheckActiveMenuItem(attachedMenu);
        }

        /// <summary>
        /// Walks the attach submenu recursively. Items with their own dropdowns are descended into,
        /// and each leaf is checked when the cursor is attached to the GraphChannel in its Tag; a
        /// Tag that is not a GraphChannel becomes null.
        /// </summary>
        private void CheckActiveMenuItem(ToolStripMenuItem menu)
        {
            foreach (ToolStripMenuItem item in menu.DropDownItems)
            {
                if (item.HasDropDownItems)
                {
                    CheckActiveMenuItem(item);
                    continue;
                }

                GraphChannel gc = item.Tag as GraphChannel;
                item.Checked = _cursor.IsAttachedToGraphChannel(gc);
            }
        }

		void CenterClick(object sender, EventArgs e)
		{
		    // Centering is delegated entirely to the cursor model.
		    _cursor.Center();
		}

        /// <summary>
        /// Raised around the more-colours dialog that is opened from the colour submenu.
        /// </summary>
        public event EventHandler ColorDialogOpening;
        public event EventHandler ColorDialogClosing;

        void nameMenu_LostFocus(object sender, EventArgs e)
        {
            // The typed label is committed only here, when the text box loses focus.
            _cursor.Label = nameMenu.Text;
        }

        void nameMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Tab ends editing by closing the whole menu.
            if (e.KeyData == Keys.Enter || e.KeyData == Keys.Tab)
            {
                Close();
            }
        }

        /// <summary>
        /// Width and style picks from the submenus are copied straight to the cursor.
        /// </summary>
        void lineWidthMenu_LineWidthChanged(int width)
        {
            _cursor.LineWidth = width;
        }

        void lineStyleMenu_LineStyleChanged(System.Drawing.Drawing2D.DashStyle style)
        {
            _cursor.LineStyle = style;
        }

		void shapeMenu_CursorShapeChanged(CursorShape shape)
		{
			_cursor.Shape = shape;
		}


        /// <summary>
        /// Shows the cursor.
        /// </summary>
        internal void ShowCursor(Control control, CursorModel graphCursor, ResultBase result, Point position)
        {
            if (graphCursor == null)
            {
                return;
            }

            _cursor = graphCursor;

            // The preview submenus draw their samples in the cursor's current colour.
            lineStyleMenu.LineColor = _cursor.Color;
            lineWidthMenu.LineColor = _cursor.Color;
            shapeMenu.LineColor = _cursor.Color;
            
            // Fill in attachedMenu which contains references to all available 
            // result.GraphChannels
            Common.Controls.Utility.BuildCursorChannelMenu(result, attachedMenu, item_Click);

            // Display the cursor's horizontal and vertical graticule settings.
            horizGradiculeMenu.CheckSelected(_cursor.HorizontalGraticule);
            vertGradiculeMenu.CheckSelected(_cursor.VerticalGraticule);

            // Display the menu
            Show(control, position);
        }

        /// <summary>
        /// Passed to BuildCursorChannelMenu as the click handler for channel items. It attaches the
        /// cursor to the GraphChannel stored in the clicked item's Tag.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            GraphChannel gc = menu.Tag as GraphChannel;
            _cursor.AttachToDataInfo(gc);
        }

        /// <summary>
        /// Displays checks on (or next to) each menu item that corresponds to the 
        /// test's settings.
        /// </summary>
        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            // Base opening runs first. Every item is then synced from the cursor bound by
            // ShowCursor, so the menu shows current values even if the cursor changed since the
            // last show.
            base.OnOpening(e);

            nameMenu.Text = _cursor.Label;

            lineWidthMenu.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            lineWidthMenu.CheckSelected(_cursor.LineWidth);
            lineStyleMenu.CheckSelected(_cursor.LineStyle);
            
            colorMenu.CheckSelected(_cursor.Color, _cursor.SelectedColors, _cursor.AutoColor);

            shapeMenu.CheckSelected(_cursor.Shape);

            showLabelMenu.Checked = _cursor.ShowLabel;

            // Reset is offered only when IsCustomCursor finds a setting that differs from the
            // defaults.
            resetMenu.Enabled = IsCustomCursor();
        }

        /// <summary>
        /// Returns true at the first non-default setting it finds. These are a custom name, a shape
        /// other than Standard, a horizontal or vertical graticule other than OnNone, a custom
        /// trace style, or data info other than DataChannelInfo(0). Only when none of these apply
        /// is the cursor treated as default.
        /// </summary>
        private bool IsCustomCursor()
        {
            if (_cursor.HasCustomName())
                return true;

            if (_cursor.Shape != CursorShape.Standard)
                return true;

            if (_cursor.HorizontalGraticule != Graticule.OnNone)
                return true;

            if (_cursor.VerticalGraticule != Graticule.OnNone)
                return true;

            if (_cursor.HasCustomTraceStyle())
                return true;

            if (!_cursor.DataInfo.Equals(new DataChannelInfo(0)))
                return true;

            return false;
        }

        private void ResetMenu_Click(object sender, EventArgs e)
        {
            _cursor.ResetToDefaults();
        }

        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal is the container released, the constructor's handlers
            // detached and the cursor and submenu references cleared; base disposal always runs
            // last.
            if (disposing)
            {
               if (components != null) components.Dispose();

               centerMenu.Click -= CenterClick;
               nameMenu.KeyDown -= nameMenu_KeyDown;
               nameMenu.LostFocus -= nameMenu_LostFocus;
               showLabelMenu.Click -= showLabelMenu_Click;

               horizGradiculeMenu.GraticuleChanged -= HorizGraticuleChanged;
               vertGradiculeMenu.GraticuleChanged -= VertGraticuleChanged;

               shapeMenu.CursorShapeChanged -= shapeMenu_CursorShapeChanged;

               resetMenu.Click -= ResetMenu_Click;

               attachedMenu.DropDownOpening -= attachedMenu_DropDownOpening;

               lineStyleMenu.LineStyleChanged -= lineStyleMenu_LineStyleChanged;
               lineStyleMenu = null;

               lineWidthMenu.LineWidthChanged -= lineWidthMenu_LineWidthChanged;
               lineWidthMenu = null;

               colorMenu.ColorMenuClick -= ColorMenu_Click;
               colorMenu = null;

               _cursor = null;

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
