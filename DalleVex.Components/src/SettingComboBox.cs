/*
 * Binds a combo box to an API.ISetting and keeps the two in step both ways. Assigning Setting does
 * several things in turn: it drops the old setting's events, picks a drop-down style from the new
 * setting's kind and value count, fills the items, subscribes to the setting's active, text, unit
 * and list events, and copies its text. User changes flow back through OnSelectedIndexChanged,
 * which writes the selection into the setting (or into its unit for a double setting), and through
 * OnValidating, which defers CommitTextChange with InvokeServices.BeginInvoke. Optional increment
 * and decrement StartButtons sit in the parent beside the combo and follow its size, position,
 * visibility and enabled state. While a setting is being attached, a Blocker keyed by BLOCK_STRING
 * makes selection handling return early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.Components
{
    [ToolboxBitmap(typeof(APComboBox))]
    public class SettingComboBox : APComboBox, ISettingControl, IConnectableControl
    {
        #region fields
        /// <summary>
        /// Owns errorProvider and toolTip; Dispose disposes it, which takes both with it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private ToolTip toolTip;
        /// <summary>
        /// The bound setting. While it is null the setter leaves the control empty and disabled,
        /// and most handlers return early.
        /// </summary>
        private API.ISetting setting;
        private static readonly Image floatImage;
        /// <summary>
        /// Backing flag for ShowUpownButtons. It can be true while no buttons exist yet, because
        /// CreateButtons does nothing until the control has a Parent.
        /// </summary>
        private bool showUpDownButtons;
        /// <summary>
        /// Step buttons added to Parent.Controls as siblings of this combo, placed just right of
        /// it, with the increment button above the decrement button.
        /// </summary>
        private StartButton buttonInc, buttonDec;
        private const int BUTTON_WIDTH = 17;
        #region public members
        /// <summary>
        /// Shared by every instance and used whenever CustomIncFunc is null. It receives true for
        /// increment or false for decrement, plus the bound setting.
        /// </summary>
        public static Action<bool, API.ISetting> IncOrDecFunc;
        #endregion public members
        /// <summary>
        /// Blocker key held for the whole Setting setter, so OnSelectedIndexChanged ignores the
        /// Items and SelectedItem changes the setter makes itself.
        /// </summary>
        private const string BLOCK_STRING = "SettingComboInitialize";
        #endregion fields
        #region public members
        /// <summary>
        /// Asked in OnSelectionChangeCommitted; returning false puts the selection back to the
        /// setting's text.
        /// </summary>
        public Func<bool> ConfirmSelectionChange;
        /// <summary>
        /// When true, OnSelectedIndexChanged shows an InvokeServices.WaitingCursor while it writes
        /// to the setting.
        /// </summary>
        public bool ShowWaitCursorOnIndexChange;
        /// <summary>
        /// Read in OnMouseWheel to mark wheel events as handled.
        /// </summary>
        public bool DisableMouseWheel;
        #endregion public members

        #region construction
        /// <summary>
        /// Loads the image once for all instances.
        /// </summary>
        static SettingComboBox()
        {
            floatImage = Properties.Resources.detach_icon_white;
        }
        public SettingComboBox()
        {
            InitializeComponent();
        }
        #endregion construction

        /// <summary>
        /// Setting true calls CreateButtons. Setting false clears each button's click and draw
        /// delegates before removing and disposing it, so nothing calls into this control through a
        /// disposed button.
        /// </summary>
        public bool ShowUpownButtons
        {
            get
            {
                return showUpDownButtons;
            }
            set
            {
                showUpDownButtons = value;
                if (value)
                {
                    CreateButtons();
                }
                else
                {
                    if (buttonInc != null)
                    {
                        buttonInc.ClickAction = null;
                        buttonInc.DrawButtonTextFunc = null;
                        Controls.Remove(buttonInc);
                        buttonInc.Dispose();
                        buttonInc = null;
                    }
                    if (buttonDec != null)
                    {
                        buttonDec.ClickAction = null;
                        buttonDec.DrawButtonTextFunc = null;
                        Controls.Remove(buttonDec);
                        buttonDec.Dispose();
                        buttonDec = null;
                    }
                }
            }
        }

        /// <summary>
        /// Creates only the buttons that are still missing, so repeated calls from OnCreateControl,
        /// OnParentChanged and the Setting setter are harmless. Each button is half the combo
        /// height: with Height 23, both are 11 high, the increment button starts at Top and the
        /// decrement button at Top + 12. The containing ContainerControl's AutoScaleMode is
        /// switched to None first.
        /// </summary>
        private void CreateButtons()
        {
            if (Parent == null) { return; }
            int height = Height / 2;

            if (ShowUpownButtons)
            {
                if (GetContainerControl() is ContainerControl container)
                {
                    container.AutoScaleMode = AutoScaleMode.None;
                }
                if (buttonInc == null)
                {
                    // The Tag carries the bound setting. The setter updates it later, because the
                    // buttons may be created before a setting is assigned.
                    buttonInc = new StartButton()
                    {
                        Enabled = Enabled,
                        Location = new Point(Right + 1, Top),
                        Size = new Size(BUTTON_WIDTH, height),
                        TabStop = false,
                        Tag = setting,
                        Visible = Visible,
                        ClickAction = () =>
                        {
                            ClickAction(true);
                        }
                    };
                    // The lambda reads buttonInc when it paints, so clearing DrawButtonTextFunc
                    // before disposal matters.
                    buttonInc.DrawButtonTextFunc = (g) =>
                    {
                        DrawTriangle(g, buttonInc.ClientRectangle, true);
                    };
                    Parent.Controls.Add(buttonInc);
                }
                if (buttonDec == null)
                {
                    // buttonInc is not null here because the block above has just created it or it
                    // already existed, so its Bottom can position this button.
                    buttonDec = new StartButton()
                    {
                        Enabled = Enabled,
                        Location = new Point(Right + 1, buttonInc.Bottom + 1),
                        Size = new Size(BUTTON_WIDTH, height),
                        TabStop = false,
                        Tag = setting,
                        Visible = Visible,
                        ClickAction = () =>
                        {
                            ClickAction(false);
                        }
                    };
                    buttonDec.DrawButtonTextFunc = (g) =>
                    {
                        DrawTriangle(g, buttonDec.ClientRectangle, false);
                    };
                    Parent.Controls.Add(buttonDec);
                }
            }
        }

        /// <summary>
        /// A font change can change the combo's height. Turning the buttons off and back on
        /// rebuilds them at the new half-height, and does so only if they were shown.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            bool draw = ShowUpownButtons;
            base.OnFontChanged(e);
            ShowUpownButtons = false;
            ShowUpownButtons = draw;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RepositionButtons();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            RepositionButtons();
        }

        /// <summary>
        /// Follows the combo's right edge and height. Only the increment button's Left and Height
        /// change; the decrement button is re-placed one pixel below it.
        /// </summary>
        private void RepositionButtons()
        {
            int height = Height / 2;
            int right = Right + 1;
            if (buttonInc != null)
            {
                buttonInc.Left = right;
                buttonInc.Height = height;
            }
            if (buttonDec != null)
            {
                buttonDec.Location = new Point(right, buttonInc.Bottom + 1);
                buttonDec.Height = height;
                right = buttonDec.Right + 1;
            }
        }

        public Action<bool> CustomIncFunc { get; set; }

        /// <summary>
        /// A per-instance CustomIncFunc takes priority, and the shared static IncOrDecFunc is used
        /// only without one.
        /// </summary>
        private void ClickAction(bool incr)
        {
            if (CustomIncFunc != null)
            {
                CustomIncFunc(incr);
                return;
            }
            IncOrDecFunc(incr, setting);
        }

        /// <summary>
        /// Fills a white triangle with a 3-pixel side margin. For a 17x11 rect pointing up, the
        /// base runs from x=3 to x=14 at y=8 and the apex is at (8.5, 2). Pointing down, the height
        /// first becomes 10, so the base is at y=2 and the apex at (8.5, 8).
        /// </summary>
        private static void DrawTriangle(Graphics g, Rectangle rect, bool up)
        {
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (!up)
            {
                rect.Height--;
            }
            PointF[] trianglePoints = new PointF[3];
            float x1 = rect.Left + 3;
            float x2 = rect.Right - 3;
            float y = up ? rect.Bottom - 3 : rect.Top + 2;

            trianglePoints[0] = new PointF(x2, y);
            trianglePoints[1] = new PointF(x1, y);

            if (up)
            {
                trianglePoints[2] = new PointF(rect.Left + (rect.Width / 2f), rect.Top + 2);
            }
            else
            {
                trianglePoints[2] = new PointF(rect.Left + (rect.Width / 2f), rect.Bottom - 2);
            }
            g.FillPolygon(Brushes.White, trianglePoints);
        }

        private static void DrawFloatImage(Graphics g, Rectangle rect)
        {
            g.DrawImage(floatImage, rect);
        }

        #region protected members
        /// <summary>
        /// A Simple-style combo gets its height from GetPreferredSize. Buttons requested before the
        /// control existed are created now.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (DropDownStyle == ComboBoxStyle.Simple)
            {
                Height = GetPreferredSize(Size.Empty).Height;
            }
            if (showUpDownButtons)
            {
                CreateButtons();
            }
        }

        #region event forwarders
        /// <summary>
        /// Only subscribed through SettingEvents, so the setting is cast to ISettingUnit here. With
        /// more than one unit the text is editable with a list (DropDown); otherwise the style is
        /// Simple. The current unit is then selected.
        /// </summary>
        private void Setting_UnitChanged(object sender, EventArgs e)
        {
            API.ISettingUnit unit = (API.ISettingUnit)setting;
            DropDownStyle = unit.UnitList.Length > 1 ? ComboBoxStyle.DropDown : ComboBoxStyle.Simple;
            SelectedValue = unit.Unit;
        }
        private void Setting_TextChanged(object sender, EventArgs e)
        {
            UpdateText();
        }
        /// <summary>
        /// With HideTextWhenDisabled on and the control disabled, the combo shows DisabledText, or
        /// an empty string if that is null. Otherwise it mirrors setting.Text. If the control is
        /// enabled but unbound, Text stays as it is.
        /// </summary>
        private void UpdateText()
        {
            if (HideTextWhenDisabled && !Enabled)
            {
                Text = DisabledText ?? "";
            }
            else if (setting != null)
            {
                Text = setting.Text;
            }
        }

        public bool HideTextWhenDisabled { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DisabledText { get; set; }

        /// <summary>
        /// The control is enabled only if the setting is active and, for an IActiveRuleSetting, its
        /// external condition also holds. With no setting, it is disabled.
        /// </summary>
        private void Setting_ActiveChanged(object sender, EventArgs e)
        {
            bool activeResult = setting != null && setting.Active;
            if (setting is FenmeVio.UserModelServices.IActiveRuleSetting activeCtrlSetting)
            {
                activeResult &= activeCtrlSetting.IsActiveByExternalCondition;
            }
            Enabled = activeResult;
        }


        /// <summary>
        /// Refreshes the text first, then resizes the control to the new value list.
        /// </summary>
        private void Setting_ListChanged(object sender, EventArgs e)
        {
            Setting_TextChanged(sender, e);
            SetAutoSize();
        }
        #endregion event forwarders

        #region other overrides
        /// <summary>
        ///  Workaround for bug in ComboBox which doesn't use the Font property in its GetPreferredSize
        ///  override method.  Instead we use a temporary ComboBox to get the preferred size based on the
        ///  value of the Font property.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (DropDownStyle == ComboBoxStyle.Simple)
            {
                using (ComboBox comboBox = new ComboBox() { Font = Font })
                {
                    size.Height = comboBox.PreferredHeight;
                }
            }
            return size;
        }

        #endregion other overrides
        #endregion protected members

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public API.ISetting Setting
        {
            get
            {
                return setting;
            }
            set
            {
                // The old setting is unsubscribed before the field is replaced, so events from it
                // can no longer reach this control.
                using (new Blocker(BLOCK_STRING))
                {
                    SettingEvents.ManageSubscriptions(
                            setting,
                            false,
                            Setting_ActiveChanged,
                            null,
                            Setting_TextChanged,
                            Setting_UnitChanged,
                            Setting_ListChanged
                        );

                    setting = value;

                    if (setting != null)
                    {
                        string[] values = setting.Values;
                        // List settings get a fixed list. Sorting is turned off so the item order
                        // matches setting.Values.
                        if (setting is FenmeVio.UserModelServices.IListSetting)
                        {
                            DropDownStyle = ComboBoxStyle.DropDownList;
                            Sorted = false;
                        }
                        else
                        {
                            // A single value gives the Simple style with no list. Otherwise the
                            // text stays editable with a list.
                            DropDownStyle = values.Length == 1 ? ComboBoxStyle.Simple : ComboBoxStyle.DropDown;
                        }
                        SettingEvents.ManageSubscriptions(
                                setting,
                                true,
                                Setting_ActiveChanged,
                                null,
                                Setting_TextChanged,
                                Setting_UnitChanged,
                                Setting_ListChanged
                            );
                        // Shows between 1 and 20 rows: 0 values gives 1, 7 gives 7, 45 gives 20.
                        MaxDropDownItems = Math.Min(20, Math.Max(1, setting.Values.Length));

                        if (DropDownStyle == ComboBoxStyle.DropDownList)
                        {
                            Items.Clear();
                            // An inactive list setting offers only its current text as the one
                            // item, so nothing else can be picked.
                            if (!setting.Active)
                            {
                                Items.Add(setting.Text);
                            }
                            else
                            {
                                Items.AddRange(values);
                            }
                            SelectedItem = setting.Text;

                            // Reading Handle creates the window handle if needed. DropDownWidth
                            // only ever grows to fit the widest value plus a scrollbar width; it
                            // never shrinks.
                            using (Graphics graphics = Graphics.FromHwnd(Handle))
                            {
                                foreach (string item in values)
                                {
                                    SizeF stringSize = graphics.MeasureString(item, Font);
                                    DropDownWidth = Math.Max(DropDownWidth,
                                        (int)stringSize.Width + SystemInformation.VerticalScrollBarWidth);
                                }
                            }
                        }
                        if (ShowUpownButtons)
                        {
                            CreateButtons();
                        }
                        // Brings the buttons' state and Tag up to date with the combo and the new
                        // setting.
                        if (buttonInc != null)
                        {
                            buttonInc.Enabled = Enabled;
                            buttonInc.Visible = Visible;
                            buttonInc.Tag = setting;
                        }
                        if (buttonDec != null)
                        {
                            buttonDec.Enabled = Enabled;
                            buttonDec.Visible = Visible;
                            buttonDec.Tag = setting;
                        }
                        // Runs last, so the text reflects the setting after items and style are
                        // final.
                        UpdateText();
                    }
                    else
                    {
                        // Unbound: items, selection and text are cleared, the control is disabled,
                        // and the buttons lose their setting Tag. Text is set only when the style
                        // is not DropDownList.
                        Items.Clear();
                        SelectedIndex = -1;
                        if (DropDownStyle != ComboBoxStyle.DropDownList)
                        {
                            Text = "";
                        }
                        Enabled = false;

                        if (buttonInc != null)
                        {
                            buttonInc.Tag = null;
                        }
                        if (buttonDec != null)
                        {
                            buttonDec.Tag = null;
                        }
                    }
                }
            }
        }

        #region public methods
        /// <summary>
        /// Loads all values temporarily so AppUtils.SetComboBoxAutoSize can size the control to
        /// them. DropDownList keeps them and reselects the setting's text. Other styles clear the
        /// items again, and UpdateDropdownItems refills them when the list opens.
        /// </summary>
        public void SetAutoSize()
        {
            if (setting == null)
            {
                return;
            }
            Items.Clear();
            Items.AddRange(setting.Values);
            AppServices.AppUtils.SetComboBoxAutoSize(this, -1);
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                SelectedItem = setting.Text;
            }
            else
            {
                Items.Clear();
            }
        }

        #endregion public methods

        #region protected members
        /// <summary>
        /// Unhooks the toolTip, DropDown and setting handlers that InitializeComponent and the
        /// Setting setter attached, and drops the setting reference.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                toolTip.Popup -= toolTip_Popup;
                DropDown -= SettingComboBox_DropDown;
                SettingEvents.ManageSubscriptions(
                        setting,
                        false,
                        Setting_ActiveChanged,
                        null,
                        Setting_TextChanged,
                        Setting_UnitChanged,
                        Setting_ListChanged
                    );
                setting = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// On a veto the selection goes back to the setting's text and base is skipped, so
        /// SelectionChangeCommitted is not raised.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (ConfirmSelectionChange != null && !ConfirmSelectionChange())
            {
                SelectedItem = Setting.Text;
            }
            else
            {
                base.OnSelectionChangeCommitted(e);
            }
        }
        /// <summary>
        /// Returns at once while the setter holds the Blocker, when unbound, or when nothing is
        /// selected. The finally block always disposes the wait cursor, even if writing to the
        /// setting throws.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Blocker.IsBlocked(BLOCK_STRING) || setting == null || SelectedIndex == -1)
            {
                return;
            }

            InvokeServices.WaitingCursor waitingCursor = null;
            if (ShowWaitCursorOnIndexChange)
            {
                waitingCursor = new InvokeServices.WaitingCursor();
            }
            try
            {
                if (setting.Text != Text)
                {
                    // For a double setting the selected index picks a unit from UnitList, so the
                    // item order must match UnitList. If the selected item's text then differs
                    // from Text, the items are reloaded from Values and Text is selected.
                    if (setting is API.IDoubleSetting doubleSetting)
                    {
                        doubleSetting.Unit = doubleSetting.UnitList[SelectedIndex];
                        if (SelectedItem.ToString() != Text)
                        {
                            Items.Clear();
                            Items.AddRange(setting.Values);
                            SelectedItem = Text;
                        }
                    }
                    else
                    {
                        // Any other setting takes the typed or selected text directly.
                        setting.Text = Text;
                    }
                }
                // The setting may reject or reformat what it was given. The control is re-synced
                // to setting.Text, through SelectedItem for a fixed list and through Text
                // otherwise.
                if (setting != null)
                {
                    if (Text != setting.Text)
                    {
                        if (DropDownStyle == ComboBoxStyle.DropDownList)
                        {
                            SelectedItem = setting.Text;
                        }
                        else
                        {
                            Text = setting.Text;
                        }
                    }
                }
            }
            finally
            {
                waitingCursor?.Dispose();
            }
        }


        /// <summary>
        /// Enter closes the list and validates. Tab validates only when the text differs from the
        /// setting. Shift with an arrow key moves through freshly loaded items, and a plain arrow
        /// key clicks the matching step button if one exists. Arrow keys count as handled only in
        /// DropDown style. Every key press clears the tooltip.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool validate = false;
            if (Keys.Return == e.KeyCode)
            {
                validate = true;
                DroppedDown = false;
            }
            if (Keys.Down == e.KeyCode)
            {
                if (e.Shift)
                {
                    UpdateDropdownItems();
                    // With no selection (-1) this jumps to index 1. Otherwise it moves one down,
                    // stopping at the last item: with 5 items, index 4 stays 4.
                    SelectedIndex = Math.Min(SelectedIndex == -1 ? 1 : SelectedIndex + 1, Items.Count - 1);
                }
                else if (buttonDec != null)
                {
                    buttonDec.PerformClick();
                }
                e.Handled = (DropDownStyle == ComboBoxStyle.DropDown);
            }
            else if (Keys.Up == e.KeyCode)
            {
                if (e.Shift)
                {
                    UpdateDropdownItems();
                    // Moves one up and stops at 0; no selection (-1) also becomes 0.
                    SelectedIndex = Math.Min(Math.Max(0, SelectedIndex - 1), Items.Count - 1);
                }
                else if (buttonInc != null)
                {
                    buttonInc.PerformClick();
                }
                e.Handled = (DropDownStyle == ComboBoxStyle.DropDown);
            }
            if (Keys.Tab == e.KeyCode && setting != null)
            {
                if (Text != setting.Text)
                {
                    validate = true;
                }
            }
            if (validate)
            {
                OnValidating(new CancelEventArgs(false));
            }
            toolTip.SetToolTip(this, "");
            base.OnKeyDown(e);
        }

        /// <summary>
        /// For unit settings, a double-click left of the number's measured width selects the number
        /// plus the next character; anywhere else selects the rest. For "12.5 mm" with text "12.5",
        /// the left side selects "12.5 " (0, 5) and the right side selects "mm" (5, 2).
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (setting is API.ISettingUnit settingUnit)
            {
                string textWithoutUnit = settingUnit.TextWithoutUnit;
                using (Graphics g = Graphics.FromHwnd(Handle))
                {
                    if (e.X < g.MeasureString(textWithoutUnit, Font).Width)
                    {
                        Select(0, textWithoutUnit.Length + 1);
                    }
                    else
                    {
                        Select(textWithoutUnit.Length + 1, Text.Length - textWithoutUnit.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// When unbound or disabled, only base.OnValidated runs. Otherwise the commit is queued
        /// with BeginInvoke and no base handler runs here.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            if (setting == null || !Enabled)
            {
                base.OnValidated(e);
                return;
            }
            InvokeServices.BeginInvoke(CommitTextChange);
        }
        /// <summary>
        /// Copies the field into a local so the queued call works on one reference even if Setting
        /// changes in between. After writing, it reads back setting.Text so the display matches
        /// what the setting accepted.
        /// </summary>
        private void CommitTextChange()
        {
            API.ISetting setting = this.setting;
            if (setting != null)
            {
                if (setting.Text != Text)
                {
                    setting.Text = Text;
                }
                Text = setting.Text;
            }
        }

        /// <summary>
        /// Wires the tooltip Popup and DropDown handlers that Dispose later unhooks.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            errorProvider = new ErrorProvider(components);
            toolTip = new ToolTip(components);
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            
            toolTip.Popup += toolTip_Popup;
            DropDown += SettingComboBox_DropDown;
            
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Any set while bound gives the tooltip the placeholder "tip", so the tooltip can pop up
        /// and toolTip_Popup can replace it. For a list setting in DropDownList, a null value is
        /// ignored entirely. A value not among the items triggers a reload, or makes it the sole
        /// item if the setting is inactive, before it is selected.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                if (setting != null)
                {
                    toolTip.SetToolTip(this, "tip");
                    if (DropDownStyle == ComboBoxStyle.DropDownList && 
                            setting is FenmeVio.UserModelServices.IListSetting && (string)SelectedItem != value)
                    {
                        if (value == null)
                        {
                            return;
                        }
                        if (!Items.Contains(value))
                        {
                            Items.Clear();
                            if (!setting.Active)
                            {
                                Items.Add(value);
                            }
                            else
                            {
                                Items.AddRange(setting.Values);
                            }
                        }
                        SelectedItem = value;
                    }
                }
                base.Text = value;
            }
        }
        
        /// <summary>
        /// Gives the tooltip text so it can pop up over the control; OnMouseLeave clears it again.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            toolTip.SetToolTip(this, "tip");
        }
        
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            toolTip.SetToolTip(this, "");
        }
        #region event handlers
        /// <summary>
        /// Only refills when the items are not data-bound. The previous selection is saved and
        /// restored around the reload, and the row count is clamped to 1..20 as in the setter.
        /// </summary>
        private void UpdateDropdownItems()
        {
            if (DataSource == null && setting != null)
            {
                // Update dropdown items
                object selected = SelectedItem;
                Items.Clear();
                Items.AddRange(setting.Values);
                MaxDropDownItems = Math.Min(20, Math.Max(1, Items.Count));
                SelectedItem = selected;
            }
            toolTip.SetToolTip(this, "");
        }

        /// <summary>
        /// Refills the items from the setting each time the list opens, so it shows the setting's
        /// current values.
        /// </summary>
        private void SettingComboBox_DropDown(object sender, EventArgs e)
        {
            UpdateDropdownItems();
            Refresh(); // Workaround to fix drawing issue in View Designer while dropdown is up.
        }

        /// <summary>
        /// The "TOOLTIP" Blocker stops a nested call while SetToolTip runs inside this handler.
        /// Double settings list each entry of ValuesWithReferenceValue on its own line; other
        /// settings show their text.
        /// </summary>
        private void toolTip_Popup(object sender, PopupEventArgs e)
        {
            if (Blocker.IsBlocked("TOOLTIP")) { return; }
            using (new Blocker("TOOLTIP"))
            {
                if (setting != null)
                {
                    StringBuilder tooltip = new StringBuilder("");
                    if (setting is API.IDoubleSetting doubleSetting)
                    {
                        foreach (string value in doubleSetting.ValuesWithReferenceValue)
                        {
                            if (tooltip.Length != 0)
                            {
                                tooltip.AppendLine();
                            }
                            tooltip.Append(value);
                        }
                    }
                    else
                    {
                        tooltip.Append(setting.Text);
                    }
                    toolTip.SetToolTip(this, tooltip.ToString());
                }
            }
        }
        #endregion event handlers
        #region other overrides
        /// <summary>
        /// Buttons need a parent collection to join, so any that were requested are created once a
        /// parent arrives.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && ShowUpownButtons)
            {
                CreateButtons();
            }
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (buttonInc != null)
            {
                buttonInc.Visible = Visible;
            }
            if (buttonDec != null)
            {
                buttonDec.Visible = Visible;
            }
        }
        /// <summary>
        /// Also re-runs UpdateText, because HideTextWhenDisabled depends on Enabled.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (buttonInc != null)
            {
                buttonInc.Enabled = Enabled;
            }
            if (buttonDec != null)
            {
                buttonDec.Enabled = Enabled;
            }
            UpdateText();
        }

        /// <summary>
        /// With DisableMouseWheel set, the wheel event is marked handled, so the combo does not
        /// scroll through its items.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = DisableMouseWheel;
            base.OnMouseWheel(e);
        }

        #endregion other overrides
        #endregion protected members

        #region public methods
        /// <summary>
        /// Setting null and then the same setting re-runs the whole setter: unsubscribe, reload
        /// items, resubscribe and resync the text.
        /// </summary>
        public void RefreshSetting()
        {
            API.ISetting setting = Setting;
            Setting = null;
            Setting = setting;
        }
        public void Disconnect()
        {
            Setting = null;
        }
        public Control UserControl => this;
        #endregion public methods
    }
}
