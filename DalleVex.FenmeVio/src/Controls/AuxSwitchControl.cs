/*
 * Shows a row of auxiliary output bits as table columns and keeps each column in two-way sync with
 * an IEnumSetting<AuxControlState> taken from an IInternalAuxControl. Connect creates or reuses
 * two checkbox rows. Row 1 switches a bit between Disabled and an active state. Row 2 picks High
 * or Low and is repainted as a blue or gray square labeled 1, 0 or X. Column i maps to setting
 * index 7 - i, so the highest index sits at the left, and the header row numbers columns from
 * ColumnCount down to 1. Clicks write to the setting only when the value differs, and setting
 * ValueChanged events flow back into the state row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using AP_Utility = DalleVex.Common.Controls.Utility;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Control that sets the auxiliary switch (8 bit port for external control of switches)
    /// </summary>
    /// <remarks>
    /// Use <see cref="AuxSwitchControl.Connect"/> to hookup to the controller. 
    /// </remarks>
    internal class AuxSwitchControl : UserControl
    {
        /// <summary>
        /// Source of the per-bit settings, null until Connect runs; every handler reaches a bit as
        /// auxSettings[7 - column].
        /// </summary>
        private IInternalAuxControl auxSettings = null;

        /// <summary>
        /// Row 0 is the numbered header painted in tableLayoutPanel1_CellPaint; rows 1 and 2 hold
        /// the checkboxes.
        /// </summary>
        private const int ROW_ENABLED = 1;
        private const int ROW_STATE = 2;

        private System.ComponentModel.IContainer components;
        private ApTableLayoutPanel tableLayoutPanel1;

        public AuxSwitchControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void Connect(IInternalAuxControl settings)
        {
            // Detaches from the previous source so that a second Connect does not leave the old
            // settings driving this control.
            if (auxSettings != null)
            {
                for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
                {
                    ((IBaseSetting)auxSettings[7 - i]).ValueChanged -= AuxSwitchControl_ValueChanged;
                }
            }
            // Must be assigned before the loop, because setting Checked below raises the
            // CheckedChanged handlers, and they read auxSettings.
            auxSettings = settings;
            for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
            {
                IEnumSetting<AuxControlState> auxState = settings[7 - i];
                ((IBaseSetting)auxState).ValueChanged += AuxSwitchControl_ValueChanged;

                // Enabled
                CheckBox ctl = this.tableLayoutPanel1.GetControlFromPosition(i, ROW_ENABLED) as CheckBox;
                // Checkboxes are created only on the first Connect; later calls reuse them, so
                // their CheckedChanged and Paint handlers are attached once.
                if (ctl == null)
                {
                    ctl = new CheckBox()
                    {
                        CheckAlign = ContentAlignment.MiddleCenter,
                        Dock = System.Windows.Forms.DockStyle.Fill
                    };
                    ctl.CheckedChanged += checkBoxEnabled_CheckedChanged;
                    this.tableLayoutPanel1.Controls.Add(ctl, i, ROW_ENABLED);
                }

                // State
                CheckBox ctl1 = this.tableLayoutPanel1.GetControlFromPosition(i, ROW_STATE) as CheckBox;
                if (ctl1 == null)
                {
                    ctl1 = new CheckBox()
                    {
                        Appearance = Appearance.Button,
                        CheckAlign = System.Drawing.ContentAlignment.MiddleCenter,
                        Dock = System.Windows.Forms.DockStyle.Fill,
                        Text = "X",
                        TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                        Visible = true,
                    };
                    ctl1.CheckedChanged += checkBoxState_CheckedChanged;
                    ctl1.Paint += checkBoxState_Paint;
                    this.tableLayoutPanel1.Controls.Add(ctl1, i, ROW_STATE);
                    // The state checkbox's Enabled follows the setting through EventBindings, and
                    // UpdateStateCheckbox reads that flag to choose 0/1 or X.
                    EventBindings.Set(ctl1, auxState, EventBindings.Type.Enabled);
                }

                // The enabled box is checked for any state whose numeric value is nonzero.
                ctl.Checked = ((uint)auxState.Value != 0);
                // Disabled has no High/Low meaning, so the state box keeps its previous Checked
                // value; when it is set, its handler finds the setting already equal and writes
                // nothing back.
                if (auxState.Value != AuxControlState.Disabled)
                {
                    ctl1.Checked = (auxState.Value == AuxControlState.High);
                }
                UpdateStateCheckbox(ctl1);
            }
        }

        private void AuxSwitchControl_ValueChanged(object sender, EventArgs e)
        {
            IEnumSetting<AuxControlState> setting = (IEnumSetting<AuxControlState>)sender;
            // Reverses the column mapping: setting index 7 lands in column 0, index 0 in column 7.
            int column = 7 - auxSettings.IndexOf(setting);
            CheckBox ctl1 = (CheckBox)this.tableLayoutPanel1.GetControlFromPosition(column, ROW_STATE);

            if (setting.Value != AuxControlState.Disabled)
            {
                ctl1.Checked = (setting.Value == AuxControlState.High);
            }
            UpdateStateCheckbox(ctl1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The +2 and +1 leave room for the border that OnPaint draws on the panel bounds,
            // which reaches one pixel past Right and Bottom; resizing here raises OnResize again,
            // but the same values end the loop.
            this.Width = this.tableLayoutPanel1.Right + 2;
            this.Height = this.tableLayoutPanel1.Bottom + 1;
        }

        private void tableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row == 0)
            {
                Rectangle cell = new Rectangle(e.CellBounds.Left, e.CellBounds.Top,
                    e.CellBounds.Width + 1, e.CellBounds.Height + 1);
                e.Graphics.FillRectangle(SystemBrushes.Control, cell);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, cell.Left, cell.Top + 1, cell.Right - 1, cell.Top + 1);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, cell.Left, cell.Top + 1, cell.Left, cell.Bottom - 1);
                e.Graphics.DrawLine(SystemPens.ControlDarkDark, cell.Left, cell.Bottom - 1, cell.Right, cell.Bottom - 1);

                cell.Inflate(-1, -1);
                // Labels run backwards: with 8 columns, column 0 shows "8" and column 7 shows "1";
                // the text turns gray while the control is disabled.
                e.Graphics.DrawString((this.tableLayoutPanel1.ColumnCount - e.Column).ToString(),
                                      this.tableLayoutPanel1.Font,
                                      this.Enabled ? SystemBrushes.WindowText : SystemBrushes.GrayText,
                                      cell, AP_Utility.CenterCenterFormat);
            }
        }
        
        private void checkBoxState_Paint(object sender, PaintEventArgs e)
        {
            CheckBox ctl = (CheckBox)sender;
            // A disabled state box skips the custom fill and keeps the default button look with
            // its X.
            if (ctl.Enabled)
            {
                Rectangle r = ctl.ClientRectangle;
                r.Inflate(-3, -3);

                if (ctl.Checked)
                {
                    e.Graphics.FillRectangle(AP_Utility.AP_BLUE_BRUSH, r);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.DarkGray, r);
                }

                e.Graphics.DrawString(ctl.Text, ctl.Font, Brushes.White, r, AP_Utility.CenterCenterFormat);

                r.Inflate(1, 1);
            }
        }

        private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctl = (CheckBox)sender;
            int col = this.tableLayoutPanel1.GetColumn(ctl);
            IEnumSetting<AuxControlState> setting = auxSettings[7 - col];
            // The enabled/disabled checkbox is the means to turn on/off the bit.
            // If it is checked and the value is disabled, set it to low; otherwise keep the
            // current state. Unchecking it disables the bit.
            AuxControlState newValue = ctl.Checked ?
                (setting.Value == AuxControlState.Disabled ? AuxControlState.Low : setting.Value) :
                AuxControlState.Disabled;
            // Writing only on change avoids an extra ValueChanged round trip into
            // AuxSwitchControl_ValueChanged.
            if (setting.Value != newValue)
            {
                setting.Value = newValue;
            }
            // Checking or unchecking can change whether the state box is enabled, so its text is
            // refreshed to 0/1 or X.
            UpdateStateCheckbox((CheckBox)this.tableLayoutPanel1.GetControlFromPosition(col, ROW_STATE));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = this.tableLayoutPanel1.Bounds;

            e.Graphics.DrawRectangle(SystemPens.ButtonShadow, r);
        }

        private void checkBoxState_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ctl = (CheckBox)sender;
            // Example: pressing the column 0 button writes High to auxSettings[7].
            AuxControlState state = ctl.Checked ? AuxControlState.High : AuxControlState.Low;
            IEnumSetting<AuxControlState> setting = auxSettings[7 - this.tableLayoutPanel1.GetColumn(ctl)];
            if (setting.Value != state)
            {
                setting.Value = state;
            }
        }

        /// <summary>
        /// Text follows Enabled and Checked: an enabled checked box reads "1", an enabled unchecked
        /// box reads "0", and a disabled box reads "X".
        /// </summary>
        private static void UpdateStateCheckbox(CheckBox checkbox)
        {
            if (checkbox.Enabled)
            {
                checkbox.Text = checkbox.Checked ? "1" : "0";
                checkbox.ForeColor = Color.White;
            }
            else
            {
                checkbox.Text = "X";
                checkbox.ForeColor = SystemColors.WindowText;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (auxSettings != null)
                {
                    // Unhooks from indices 0 through 7 directly rather than walking the columns.
                    for (int i = 0; i < 8; i++)
                    {
                        ((IBaseSetting)auxSettings[i]).ValueChanged -= AuxSwitchControl_ValueChanged;
                    }

                    auxSettings = null;
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxSwitchControl));
            tableLayoutPanel1 = new ApTableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel1_CellPaint);
            // 
            // AuxSwitchControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AuxSwitchControl";
            this.ResumeLayout(false);

        }
        #endregion

    }

}
