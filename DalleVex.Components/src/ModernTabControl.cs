/*
 * Hosts a set of named panels that are created on first use, shows one at a time in panelControls,
 * and lets the active one be moved into a floating window. AddTab registers a factory plus a tab
 * button and a drop-down item, and every click on them goes through ControlLabellOnClick, which
 * builds the control with CreateControl when needed and then calls ActivateControl. Shared state
 * is kept in name-keyed dictionaries (_controls, _createControlFunctions, _canResizeWhenUndocked),
 * in _floatingWindows while a control floats, and in the current and previous active control.
 * Undocking hands the active control to a FloatingTabWindow and activates the next docked tab;
 * closing that window puts the control back into panelControls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Components.Properties;
using DalleVex.Components.Themes;
using DalleVex.Core;

namespace DalleVex.Components
{
    public partial class ModernTabControl : UserControl, IControlHost
    {
        /// <summary>
        /// When true, every tab button gets one shared size (see toolStrip1_ItemAdded and
        /// UpdateButtonLayout); when false, buttons size to their text.
        /// </summary>
        private bool _fixedSizedItems;
        /// <summary>
        /// A non-empty title overrides the header label; when null or empty the label follows the
        /// active control's Text.
        /// </summary>
        private string _title;
        private APColorMode _colorMode;
        private Control _activeControl;
        /// <summary>
        /// Read by GetOrCreateNextDockedTabControl so that undocking returns to the tab that was
        /// active before.
        /// </summary>
        private Control _prevActiveControl;
        /// <summary>
        /// Holds an entry only while a control sits in a floating form; FloatingWindowOnFormClosed
        /// removes the entry when that form closes.
        /// </summary>
        private readonly Dictionary<Control, Form> _floatingWindows = new Dictionary<Control, Form>();
        /// <summary>
        /// These three dictionaries are keyed by the name given to AddTab and are looked up with a
        /// tab item's Text, so lookups are case-sensitive and need an exact match. _controls holds
        /// only controls created so far.
        /// </summary>
        private readonly Dictionary<string, bool> _canResizeWhenUndocked = new Dictionary<string, bool>();
        private readonly Dictionary<string, Func<Control>> _createControlFunctions = new Dictionary<string, Func<Control>>();
        private readonly Dictionary<string,Control> _controls = new Dictionary<string, Control>();

        public ModernTabControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Read in OnLoad and when a window is undocked, so changing it after load only changes the
        /// theme of floating windows opened later.
        /// </summary>
        public APColorMode ColorMode
        {
            get { return _colorMode; }
            set { _colorMode = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The theme is applied only when ColorMode.IsAP() is true. Only tab buttons that
            // already exist at load time get the header colour.
            if(ColorMode.IsAP())
            {
                var theme = ColorMode.GetTheme();
                panelControls.BackColor = theme.BackColor;
                toolStripActiveControl.ColorMode = APColorMode.Custom;
                toolStripActiveControl.GradientStartColor = theme.HeaderBackColor;
                toolStripActiveControl.GradientEndColor = theme.HeaderBackColor;
                toolStripActiveControl.BackColor = theme.HeaderBackColor;
                toolStripActiveControl.ForeColor = theme.HeaderForeColor;
                toolStripDropDownButtonActiveTab.BackColor = Color.White;
                toolStripDropDownButtonActiveTab.ForeColor = theme.HeaderBackColor;
                toolStripActiveControl.ColorMode = APColorMode.Custom;
                foreach (var tsi in toolStripTabs.Items)
                {
                    var ts = tsi as ToolStripButton;
                    if(ts!=null)
                    {
                        ts.ForeColor = theme.HeaderBackColor;
                    }    
                }
            }            

            base.OnLoad(e);
            // If no tab has been created yet but tabs exist, the first tab is created and
            // activated so the panel doesn't start empty.
            if (_controls.Count == 0 && toolStripTabs.Items.Count > 0)
            {
                var item = toolStripTabs.Items[0];
                Control control;
                if(!_controls.TryGetValue(item.Text, out control))
                {
                    control = CreateControl(item);
                }
                ActivateControl(control, true);
            }
            // Fixes the drop-down button at the width of its widest menu item so it doesn't resize
            // as the active tab's text changes. The cast holds because AddTab only adds
            // ToolStripMenuItems here.
            if (toolStripDropDownButtonActiveTab.DropDownItems.Count > 0)
            {
                toolStripDropDownButtonActiveTab.AutoSize = false;
                var width = 0;
                foreach(ToolStripMenuItem item in toolStripDropDownButtonActiveTab.DropDownItems)
                {
                    width = Math.Max(width, item.Width);
                }
                toolStripDropDownButtonActiveTab.Width = width;
            }
        }

        /// <summary>
        /// Calling this twice with the same name replaces the factory and resize flag but adds a
        /// second button and menu item. A non-empty validText only sets a tooltip and the
        /// unavailable image and doesn't disable the tab. The optional external menu item shares
        /// the click handler, so its Text must equal name, or CreateControl can't find a factory.
        /// </summary>
        public void AddTab(string name, Func<Control> createFunc, bool isResizableWhenUndocked, string validText = null, ToolStripMenuItem toolStripMenuItem = null)
        {
            _canResizeWhenUndocked[name] = isResizableWhenUndocked;
            _createControlFunctions[name] = createFunc;
            var img = string.IsNullOrEmpty(validText)? null : Resources.unavailable_small_blue;
            var tab = new ToolStripButton
            {
                   Text = name,
                   AutoSize = true,
                   ToolTipText = validText,
                   Image = img
            };
            tab.Click += ControlLabellOnClick;
            toolStripTabs.Items.Add(tab);
            var item = new ToolStripMenuItem
            {
                   Text = name,
                   AutoSize = true,
                   ToolTipText = validText,
                   Image = img              
            };

            item.Click += ControlLabellOnClick;
            toolStripDropDownButtonActiveTab.DropDownItems.Add(item);
            if(toolStripMenuItem!=null)
            {
                toolStripMenuItem.Click += ControlLabellOnClick;              
            }
            
        }

        /// <summary>
        /// For a control that already exists, setting Enabled raises EnabledChanged, and
        /// ControlOnEnabledChanged then syncs the tab button. Before creation only the tab button
        /// is changed; drop-down items are never touched.
        /// </summary>
        public void EnableControl(string controlName, bool enabled)
        {
            Control control;
            if (_controls.TryGetValue(controlName, out control))
            {
                control.Enabled = enabled;
                return;
            }
            foreach (ToolStripItem item in toolStripTabs.Items)
            {
                if (item.Text == controlName)
                {
                    item.Enabled = enabled;                 
                }
            }
        }

        /// <summary>
        /// Finds the tab whose created control raised the event and copies that control's Enabled
        /// state to the tab button; it stops at the first match.
        /// </summary>
        void ControlOnEnabledChanged(object sender, EventArgs eventArgs)
        {
            foreach (ToolStripItem item in toolStripTabs.Items)
            {
                Control control;
                if (_controls.TryGetValue(item.Text, out control) && control == sender)
                {
                    item.Enabled = (((Control)sender).Enabled);
                    return;
                }
            }
        }

        /// <summary>
        /// Shared handler for tab buttons, drop-down items and external menu items; each is
        /// resolved by its Text.
        /// </summary>
        void ControlLabellOnClick(object sender, EventArgs eventArgs)
        {
            var item = (ToolStripItem)sender;

            Control control;
            if (!_controls.TryGetValue(item.Text, out control))
            {
                control = CreateControl(item); 
            }
            ActivateControl(control, true);
        }

        /// <summary>
        /// Throws KeyNotFoundException when no factory was registered under the item's text. The
        /// new control fills the panel, gets the shared context menu, reports Enabled changes back
        /// to its tab, and is cached under the item text.
        /// </summary>
        internal Control CreateControl(ToolStripItem item)
        {
            var control = _createControlFunctions[item.Text]();
            control.Dock = DockStyle.Fill;
            control.ContextMenuStrip = contextMenuStrip1;
            control.EnabledChanged += ControlOnEnabledChanged;
            panelControls.Controls.Add(control);
            _controls[item.Text] = control;
            return control;
        }

        /// <summary>
        /// Lists whatever is docked in panelControls right now: labelAllUndocked is included,
        /// floating controls are not.
        /// </summary>
        public IEnumerable<Control> TabbedControls { get { return panelControls.Controls.Cast<Control>(); } }

        /// <summary>
        /// proposedSize is ignored. Width is the widest docked child plus the largest horizontal
        /// margin, but at least each header strip's preferred width plus 10. Example: children 200
        /// and 300 wide with margin 6 give 306; if the header strip prefers 350, the result is 360.
        /// Height is the tallest child only, with no header strip height added.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var width = 0;
            var height = 0;
            var margin = 0;
            foreach (var control in TabbedControls)
            {
                var preferred = control.GetPreferredSize(Size.Empty);
                var spaceForScrollBar = 0;
                width = Math.Max(width, preferred.Width + spaceForScrollBar);
                height = Math.Max(height, preferred.Height );
                margin = Math.Max(margin, control.Margin.Horizontal);
            }
            width = Math.Max(width + margin, Math.Max(toolStripActiveControl.GetPreferredSize(Size.Empty).Width + 10, apToolStripSelector.GetPreferredSize(Size.Empty).Width + 10));

            return new Size(width, height);
        }

        public event EventHandler ActiveControlChanged;

        private void OnActiveControlChanged()
        {
            if (ActiveControlChanged != null) ActiveControlChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Matches by the control's Text, ignoring case, not by tab name. Closed windows are
        /// removed from the dictionary, so an entry that is found means the control is still
        /// floating.
        /// </summary>
        public bool IsUndocked(string controlName)
        {
            foreach (var control in _floatingWindows.Keys)
            {
                if (string.Compare(control.Text, controlName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    return _floatingWindows[control] != null;
                }
            }
            return false;
        }

        /// <summary>
        /// Lookup order: docked controls by Text ignoring case (skipping the placeholder label),
        /// then created controls by tab name (this also finds floating ones), then a click on the
        /// matching tab, which creates the control.
        /// </summary>
        public void ActivateControl(string controlName, bool dockControlIfUndocked)
        {
            foreach (Control control in panelControls.Controls)
            {
                if (control != labelAllUndocked && string.Compare(control.Text, controlName, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    ActivateControl(control, dockControlIfUndocked);
                    return;
                }
            }
            Control c;
            if (_controls.TryGetValue(controlName, out c))
            {
                ActivateControl(c, dockControlIfUndocked);
                return;
            }

            foreach (ToolStripItem item in toolStripTabs.Items)
            {
                if (item.Text == controlName)
                {
                    item.PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// Backing field for ShowDropDown.
        /// </summary>
        bool showDropDown = true;

        public Control GetActiveControl()
        {
            return _activeControl;
        }

        /// <summary>
        /// Returns at once while Blocker.IsBlocked reports this control's Name, and the using block
        /// blocks that Name itself. This keeps activations caused by the nested steps below, or by
        /// CloseAllTabs, from running.
        /// </summary>
        public void ActivateControl(Control activeControl, bool dockControlIfUndocked = true)
        {
            if(Blocker.IsBlocked(this.Name))
            {
                return;
            }
            using (new Blocker(this.Name))
            {
                if (string.IsNullOrEmpty(_title)) toolStripLabelActiveControl.Text = activeControl.Text;
                Form floatingForm;
                // For a floating control with dockControlIfUndocked false, nothing more happens
                // beyond the label update above. Otherwise closing the form runs
                // FloatingWindowOnFormClosed, which adds the control back to the panel before it
                // is brought to front.
                if (_floatingWindows.TryGetValue(activeControl, out floatingForm))
                {
                    if (!dockControlIfUndocked)
                    {
                        return;
                    }
                    floatingForm.Close();
                }
			
                _prevActiveControl = _activeControl;
                _activeControl = activeControl;
			
                _activeControl.Dock = DockStyle.Fill;
                _activeControl.BringToFront();
                _activeControl.Focus();
			
                // A created tab's button is enabled only if it isn't the active tab and its
                // control is enabled, and only the active tab is checked. Tabs that aren't created
                // yet keep their state. The cast expects only buttons added by AddTab.
                foreach (
                    ToolStripItem item in toolStripTabs.Items)
                {
                    Control c;
                    if(_controls.TryGetValue(item.Text,out c))
                    {
                        bool isResizableWhenUndocked = c != activeControl && c.Enabled;
                        item.Enabled = isResizableWhenUndocked;
                        ((ToolStripButton)item).Checked = c == _activeControl;
                    }
                }

                toolStripDropDownButtonActiveTab.Text = activeControl.Text;
                // A docked control is active again, so undocking is possible.
                toolStripButtonUndock.Enabled = true;
                OnActiveControlChanged();
            }
        }

        public string ActiveControlName
        {
            get
            {
                if (_activeControl == null) return string.Empty;
                return _activeControl.Text;
            }
        }

        /// <summary>
        /// Finds the tab by matching Text; returns -1 for null or when no tab matches.
        /// </summary>
        int GetTabIndex(Control c)
        {
            if (c == null) return -1; 
            for (var i = 0; i < toolStripTabs.Items.Count; i++)
            {
                if (toolStripTabs.Items[i].Text == c.Text) return i;
            }
            return -1;
        }

        /// <summary>
        /// The resize flag is looked up by the active control's Text, so that Text must equal the
        /// tab name. A sizable entry gives a resizable window with minimize and maximize buttons;
        /// otherwise the window is a fixed tool window.
        /// </summary>
        private void toolStripButtonUndock_Click(object sender, EventArgs e)
        {
            var index = GetTabIndex(_activeControl);
            var sizable = _canResizeWhenUndocked[_activeControl.Text];
            var floatingTabWindow = new FloatingTabWindow
                                        {
                                                Text = _activeControl.Text,
                                                FormBorderStyle = (sizable)? FormBorderStyle.Sizable : FormBorderStyle.FixedToolWindow,
                                                MaximizeBox = sizable,
                                                MinimizeBox = sizable,
                                                Font = Font
                                        };
            floatingTabWindow.SuspendLayout();
            floatingTabWindow.FormClosed += FloatingWindowOnFormClosed;
            floatingTabWindow.ApplyTheme(ColorMode.GetTheme());
            floatingTabWindow.AddControl(this, _activeControl);
            _floatingWindows[_activeControl] = floatingTabWindow;
            floatingTabWindow.ResumeLayout(false);

            // Runs after AddControl, so the undocked control is no longer in panelControls and the
            // search skips it.
            var control = GetOrCreateNextDockedTabControl(index);
            if (control!=null)
            {
                ActivateControl(control, true);
            }
            // With no docked control left, the placeholder label is shown and undocking is
            // disabled until ActivateControl runs again.
            labelAllUndocked.Visible = control == null;
            toolStripButtonUndock.Enabled = control!=null;
            floatingTabWindow.Show(this);
            Refresh();
        }

        /// <summary>
        /// Prefers the previously active control if it is still docked. Otherwise it walks the tabs
        /// in a circle from index, at most Count steps; a last-tab index starts at 0. Example with
        /// 3 tabs and index 1: it checks 1 (just undocked, so skipped), then 2, then wraps to 0. A
        /// tab that isn't created yet is clicked, which creates and activates it through
        /// ControlLabellOnClick.
        /// </summary>
        Control GetOrCreateNextDockedTabControl(int index)
        {
            if (_prevActiveControl != null & panelControls.Controls.Contains(_prevActiveControl))
            {
                return _prevActiveControl;
            }

            Control control = null;

            //loop through the tabs starting at index, wrapping around to the beginning at the end, until we find one that is visible and docked 
            if (index == toolStripTabs.Items.Count -1 ) index = 0;
            for (var i = toolStripTabs.Items.Count; control == null && i > 0; i--)
            {
                var text = toolStripTabs.Items[index].Text;

                if (_controls.TryGetValue(text, out control))
                {
                    //the control was created, but make sure it isn't undocked
                    if (!panelControls.Controls.Contains(control))
                    {
                        control = null;
                    }
                }
                else
                {
                    //need to create the control if the window is docked and doesn't exist
                    toolStripTabs.Items[index].PerformClick();
                    _controls.TryGetValue(text, out control);
                }

                if (index == toolStripTabs.Items.Count-1)
                {
                    index = -1;
                }
                index++;
            }
            return control;
        }

        /// <summary>
        /// Returns straight after Remove, because continuing the foreach over a modified dictionary
        /// would throw. The control is docked back into the panel but isn't activated.
        /// </summary>
        void FloatingWindowOnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            foreach (var floatingWindow in _floatingWindows)
            {
                if(floatingWindow.Value == sender)
                {
                    _floatingWindows.Remove(floatingWindow.Key);
                    floatingWindow.Key.SuspendLayout();
                    panelControls.Controls.Add(floatingWindow.Key);
                    floatingWindow.Key.ResumeLayout(false);
                    return;
                }
            }
        }

        /// <summary>
        /// Only raised here; hiding is left to the subscriber.
        /// </summary>
        public event EventHandler HideRequested;
        private void toolStripButtonHide_Click(object sender, EventArgs e)
        {
            if (HideRequested != null) HideRequested(this, EventArgs.Empty);
        }

        public bool ShowHideButton
        {
            get { return toolStripButtonHide.Visible; }
            set { toolStripButtonHide.Visible = value; }
        }

        public bool ShowUndockButton
        {
            get { return toolStripButtonUndock.Visible; }
            set { toolStripButtonUndock.Visible = value; }
        }

        public bool ShowBackButton
        {
            get { return toolStripButtonBack.Visible; }
            set { toolStripButtonBack.Visible = value; }
        }

        

        /// <summary>
        /// Also called from Dispose. Forms are collected first because each Close raises
        /// FormClosed, which removes entries from _floatingWindows while it is being enumerated.
        /// Only forms with a created handle are closed, and the Blocker stops activations while
        /// they close.
        /// </summary>
        public void CloseAllTabs()
        {
	        using(new Blocker(this.Name))
	        {
                var floatingWindows = new List<Form>();
                foreach (var kvp in _floatingWindows)
                {
                    if (kvp.Value.IsHandleCreated)
                    {
                        floatingWindows.Add(kvp.Value);
                    }
                }

                foreach (var form in floatingWindows)
                {
                    form.Close();
                }
            }
        }
        
        /// <summary>
        /// index counts from the header strip's existing items, which start as the hide button, the
        /// back button and the label.
        /// </summary>
        public void InsertToolstripItem(int index, ToolStripItem item)
        {
            toolStripActiveControl.Items.Insert(index, item);
        }

        public bool FixedSizedItems
        {
            get { return _fixedSizedItems; }
            set
            {
                // Relays out the existing tab buttons at once.
                _fixedSizedItems = value;
                UpdateButtonLayout();
            }
        }

        public bool TitleVisible
        {
            get { return toolStripActiveControl.Visible; }
            set { toolStripActiveControl.Visible = value; }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;

                // BringToFront in ActivateControl puts the active control first in the collection,
                // so the first visible child is usually the active tab.
                if (string.IsNullOrEmpty(value))
                {
                    foreach (Control control in panelControls.Controls)
                    {
                        if (control.Visible)
                        {
                            toolStripLabelActiveControl.Text = control.Text;
                            return;
                        }
                    }
                }
                else
                {
                    toolStripLabelActiveControl.Text = _title;
                }
            }
        }

        /// <summary>
        /// The first tab is left alone. With fixed sizes, the new item is measured at its natural
        /// size and compared with the first item, which holds the current shared size. Example:
        /// existing 80x25 and a new 95x25 make all 95x25; a new 60-wide item is set to 80x25
        /// instead.
        /// </summary>
        private void toolStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            if (toolStripTabs.Items.Count > 1)
            {
                e.Item.AutoSize = !FixedSizedItems;
                if (FixedSizedItems)
                {
                    e.Item.AutoSize = true;
                    var itemSize = e.Item.Size;
                    e.Item.AutoSize = false;

                    var biggestItemSize = toolStripTabs.Items[0].Size;
                    if (itemSize.Width > biggestItemSize.Width)
                    {
                        biggestItemSize = itemSize;
                    }
                    
                    foreach (ToolStripItem item in toolStripTabs.Items)
                    {
                        item.AutoSize = false;
                        item.Size = biggestItemSize;
                    }
                }
            }
        }

        /// <summary>
        /// Width and height are maximised separately. Example: 80x25 and 60x30 give every button
        /// 80x30.
        /// </summary>
        private void UpdateButtonLayout()
        {
            if (FixedSizedItems)
            {
                var biggestItemSize = Size.Empty;
                foreach (ToolStripItem item in toolStripTabs.Items)
                {
                    biggestItemSize.Width = Math.Max(biggestItemSize.Width, item.Width);
                    biggestItemSize.Height = Math.Max(biggestItemSize.Height, item.Height);
                }

                foreach (ToolStripItem item in toolStripTabs.Items)
                {
                    item.AutoSize = false;
                    item.Size = biggestItemSize;
                }
            }
            else
            {
                foreach (var item in toolStripTabs.Items)
                {
                    ((ToolStripItem) item).AutoSize = true;
                }
            }
        }

        /// <summary>
        /// Opens the menu on a click anywhere on the button, not only on its arrow.
        /// </summary>
        private void toolStripDropDownButtonActiveTab_Click(object sender, EventArgs e)
        {
            toolStripDropDownButtonActiveTab.ShowDropDown();
        }

        /// <summary>
        /// True shows the selector strip (drop-down and undock button); false shows the row of tab
        /// buttons. The two are never visible together, so hiding the selector also hides undock.
        /// </summary>
        public bool ShowDropDown
        {
            get
            {
                return showDropDown;
            }
            set
            {
                showDropDown = value;
                apToolStripSelector.Visible = showDropDown;
                toolStripTabs.Visible = !showDropDown;
            }
        }

        public event EventHandler BackRequested;

        private void toolStripButtonBack_Click(object sender, EventArgs e)
        {
            if (BackRequested != null) BackRequested(this, EventArgs.Empty);
        }

        public bool BackButtonEnabled
        {
            get { return toolStripButtonBack.Enabled; }
            set { toolStripButtonBack.Enabled = value; }
        }

        public string BackButtonToolTipText
        {
            get { return toolStripButtonBack.ToolTipText; }
            set { toolStripButtonBack.ToolTipText = value; }
        }

        public int TitleHeight
        {
            get { return toolStripActiveControl.Height; }
        }

        public int ControlHeight
        {
            get { return panelControls.Height; }
        }

        /// <summary>
        /// Forwards to the header strip's SizeChanged, so handlers receive that strip as sender,
        /// not this control.
        /// </summary>
        public event EventHandler TitleHeightChanged
        {
            add { toolStripActiveControl.SizeChanged += value; }
            remove { toolStripActiveControl.SizeChanged -= value; }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // _activeControl is null until some tab has been activated.
            this.helpContextProvider1.ShowHelp(_activeControl, null);
        }

        /// <summary>
        /// Starts at the cursor's screen position and descends through visible children to the
        /// deepest one under it; if that control implements IDontShowContextMenu, the menu is
        /// cancelled.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var mousePosition = Cursor.Position;
            var control = GetChildAtPoint(this.PointToClient(mousePosition), GetChildAtPointSkip.Invisible);
            var targetControl = control;

            while (control != null)
            {
                var child = control.GetChildAtPoint(control.PointToClient(mousePosition), GetChildAtPointSkip.Invisible);
                control = child;

                if(child != null)
                {
                    targetControl = child;
                }
            }

            var noContextMenu = targetControl as IDontShowContextMenu;
            if(noContextMenu != null)
            {
                e.Cancel = true;
            }
        }
    }
}
