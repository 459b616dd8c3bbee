/*
 * Hosts a control taken from its parent in a small tool window, with a toolstrip showing the
 * control's text. AddControl moves the control in and sizes it: through AutoSize when the border
 * is the FixedToolWindow style set in InitializeComponent, otherwise through GetPreferredSize.
 * OnLoad caps the height to the screen's working area and then restores saved window preferences,
 * which OnFormClosed saves again. Closing asks the stored host to activate the control, and
 * removing any child control restores its AutoSize and drops both references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Components.Themes;
using DalleVex.Core;

namespace DalleVex.Components
{
    internal class FloatingTabWindow : Form
    {
        private IControlHost _host;
        private Control _control;
        /// <summary>
        /// AutoSize value captured in AddControl so OnControlRemoved can put it back after this
        /// window forced it to true.
        /// </summary>
        private bool _wasAutoSize;
        private IContainer components;
        private APToolStrip toolStripActiveControl;
        private ToolStripLabel toolStripLabelActiveControl;
        private ToolStripButton toolStripButtonDock;
        private Panel panel1;
        private HelpContextProvider helpContextProvider1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;

        public FloatingTabWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control must already have a parent, since it is removed from that parent's
        /// collection first; call this before the form loads so OnLoad sizes around it.
        /// </summary>
        public void AddControl(IControlHost host, Control control)
        {
            _host = host;
            _control = control;
            _wasAutoSize = control.AutoSize;
            _control.Parent.Controls.Remove(control);
            
            // If window has variable-size, have control just size itself, and window resize to fit
            // Otherwise have control and window be constant size, with window's initial size fit control's initial size
            if (FormBorderStyle == FormBorderStyle.FixedToolWindow)
            {
                _control.AutoSize = true;
                Controls.Add(control);
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
            }
            else
            {
                _control.Dock = DockStyle.Fill;
                Controls.Add(control);
                ClientSize = GetPreferredSize(Size.Empty);
            }
            
            toolStripLabelActiveControl.Text = control.Text;
            Text = control.Text;
            // Raised in z-order so the hosted control sits above panel1, which was added earlier.
            control.BringToFront();
        }

        /// <summary>
        /// Example: a 200-wide toolstrip 25 high, a 300x400 control, a 17-pixel scrollbar, a
        /// 6-pixel horizontal margin and a 23-pixel caption give width max(200,300)+17+6=323 and
        /// height 25+2+46+400=473.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var width = toolStripActiveControl.GetPreferredSize(proposedSize).Width;

            var controlPref = _control != null ? _control.GetPreferredSize(proposedSize) : Size.Empty;
            // Without a control only the toolstrip width counts, with no scrollbar or margin
            // allowance.
            if (_control != null)
                width = Math.Max(width, controlPref.Width) + SystemInformation.VerticalScrollBarWidth +
                        _control.Margin.Horizontal;

            var height = toolStripActiveControl.Height + 2 + SystemInformation.CaptionHeight * 2;
            if (_control != null)
                height += controlPref.Height;
            return new Size(width, height);
        }

        private void toolStripButtonDock_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs for any child removal; after the first one _control is null, so OnFormClosing no
        /// longer hands the control back to the host.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (_control != null)
            {
                _control.AutoSize = _wasAutoSize;
                _control = null;
            }
            _host = null;
            base.OnControlRemoved(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_control != null)
            {
                // Returns the control to the host while it is still held here, which is also what
                // the dock button's Close triggers.
                _host.ActivateControl(_control, true);
            }
            base.OnFormClosing(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var screenSize = Screen.FromControl(this).WorkingArea.Size;

            // Shrinking the working area by 10 pixels keeps a margin when the height is capped.
            screenSize.Width -= 10;
            screenSize.Height -= 10;

            // If our height, as we set it, exceeds the size of our screen,
            // then set a max size for our window as the screen size and
            // add enough to our width to account for the scroll bar we'll add
            if (Height > screenSize.Height)
            {
                // Widened for the vertical scrollbar that appears once the height is capped;
                // AutoSize goes off before Height is set so GrowAndShrink doesn't resize the
                // window back to its content.
                Width += SystemInformation.VerticalScrollBarWidth + 3;
                AutoSize = false;
                Height = screenSize.Height;
                MaximumSize = screenSize;

                // Scroll to the top of our control once the window has been shown
                InvokeServices.BeginInvoke(new InvokeServices.NoArgumentDelegate(ScrollToTop));
            }

            // Applied last, so saved preferences can override the sizing done above.
            ComponentUtilities.RestoreWindowPreferences(this, Name);
        }

        private void ScrollToTop()
        {
            // Acts only on a scrollable control with a visible vertical scrollbar and at least one
            // child, and brings its first child into view.
            var scrollable = _control as ScrollableControl; 
            if (scrollable != null && scrollable.VerticalScroll.Visible && scrollable.Controls.Count > 0)
                scrollable.ScrollControlIntoView(scrollable.Controls[0]);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved under the same Name that OnLoad restores from, so the two calls pair up.
            ComponentUtilities.SaveWindowPreferences(this, Name, PreferencesType.Window);
            base.OnFormClosed(e);
        }

        public void ApplyTheme(UiThemeBase theme)
        {
            BackColor = theme.ControlBackColor;
            toolStripActiveControl.BackColor = theme.HeaderBackColor;
            toolStripActiveControl.ForeColor = theme.HeaderForeColor;
            toolStripActiveControl.SelectedGradientStartColor = theme.HeaderSelectedColor;
            toolStripActiveControl.SelectedGradientEndColor = theme.HeaderSelectedColor;
        }
        
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(_control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The border style set here is FixedToolWindow, so AddControl takes its autosize branch
        /// unless a caller changes the border before adding.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FloatingTabWindow));
            panel1 = new Panel();
            toolStripActiveControl = new APToolStrip();
            toolStripLabelActiveControl = new ToolStripLabel();
            toolStripButtonDock = new ToolStripButton();
            helpContextProvider1 = new HelpContextProvider(components);
            contextMenuStrip1 = new ContextMenuStrip(components);
            helpToolStripMenuItem = new ToolStripMenuItem();
            toolStripActiveControl.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();

            // panel1
            panel1.BackColor = SystemColors.AppWorkspace;
            helpContextProvider1.SetContextId(panel1, default(HelpContextId));
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";

            // toolStripActiveControl
            toolStripActiveControl.BackColor = Color.Silver;
            toolStripActiveControl.CheckedGradientEndColor = Color.Empty;
            toolStripActiveControl.CheckedGradientStartColor = Color.Empty;
            toolStripActiveControl.ClickThrough = true;
            toolStripActiveControl.ColorMode = APColorMode.Custom;
            helpContextProvider1.SetContextId(toolStripActiveControl, default(HelpContextId));
            toolStripActiveControl.CustomImageList = null;
            resources.ApplyResources(toolStripActiveControl, "toolStripActiveControl");
            toolStripActiveControl.GradientEndColor = Color.FromArgb(166, 193, 211);
            toolStripActiveControl.GradientStartColor = Color.FromArgb(225, 234, 240);
            toolStripActiveControl.GripStyle = ToolStripGripStyle.Hidden;
            toolStripActiveControl.Items.AddRange(new ToolStripItem[] { toolStripLabelActiveControl, toolStripButtonDock });
            toolStripActiveControl.Name = "toolStripActiveControl";
            toolStripActiveControl.SelectedGradientEndColor = Color.FromArgb(194, 224, 255);
            toolStripActiveControl.SelectedGradientStartColor = Color.FromArgb(194, 224, 255);
            toolStripActiveControl.SetImageIndex(toolStripLabelActiveControl, -1);

            // toolStripLabelActiveControl
            toolStripLabelActiveControl.Name = "toolStripLabelActiveControl";
            resources.ApplyResources(toolStripLabelActiveControl, "toolStripLabelActiveControl");

            // toolStripButtonDock
            toolStripButtonDock.Alignment = ToolStripItemAlignment.Right;
            toolStripButtonDock.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonDock, "toolStripButtonDock");
            toolStripButtonDock.ForeColor = Color.Black;
            toolStripActiveControl.SetImageIndex(toolStripButtonDock, 176);
            toolStripButtonDock.Name = "toolStripButtonDock";
            toolStripButtonDock.Click += toolStripButtonDock_Click;

            // contextMenuStrip1
            helpContextProvider1.SetContextId(contextMenuStrip1, default(HelpContextId));
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { helpToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");

            // helpToolStripMenuItem
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
            helpToolStripMenuItem.Click += helpToolStripMenuItem_Click;

            // FloatingTabWindow
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, default(HelpContextId));
            Controls.Add(panel1);
            Controls.Add(toolStripActiveControl);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FloatingTabWindow";
            ShowIcon = false;
            ShowInTaskbar = false;
            toolStripActiveControl.ResumeLayout(false);
            toolStripActiveControl.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
