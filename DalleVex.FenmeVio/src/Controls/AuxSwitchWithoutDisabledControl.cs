/*
 * Shows the low eight bits of one integer variable as a row of cells under a numbered header, with
 * a hex box beside them. ControlType must be set first. Output fills the row with toggle buttons
 * and shows the editable hex SettingTextBox; Input fills it with labels and swaps in a
 * ReadingTextBox. Connect(IIntKind_ReadWrite) or Connect(IIntKind_ReadOnly) then subscribes to the
 * variable, and every ValueChanged goes through UpdateCheckBoxes, which resets cell text from the
 * bits while a named Blocker stops checkBox_CheckedChanged from writing back. A user toggle
 * rebuilds the byte from all eight buttons and writes it to the variable; Disconnect, also called
 * by Dispose, detaches everything.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using AP_Utility = DalleVex.Common.Controls.Utility;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Control that sets the auxiliary switch but does not use the Disabled state of the current AuxSwitchControl 
    /// </summary>
    /// <remarks>
    /// Use <see cref="AuxSwitchWithoutDisabledControl.Connect(IIntKind_ReadWrite)"/> to hook up to the controller. 
    /// </remarks>
    public class AuxSwitchWithoutDisabledControl : UserControl
    {
        /// <summary>
        /// Writable variable; when set, UpdateCheckBoxes takes the bits from it rather than from
        /// the reading variable.
        /// </summary>
        IIntKind_ReadWrite auxControlOutVar;
        /// <summary>
        /// Wrapper around auxControlOutVar that feeds the hex SettingTextBox and the panel's
        /// Enabled binding; Disconnect disposes it.
        /// </summary>
        IntSetting auxControlSetting;

        IIntKind_ReadOnly auxControlInputVar;
        /// <summary>
        /// Exists only in Input mode, where it takes the place and bounds of settingTextBoxHex.
        /// </summary>
        private ReadingTextBox hexReadingTextBox;

        private AuxControlType controlType;
        /// <summary>
        /// Key shared by UpdateCheckBoxes and checkBox_CheckedChanged so that programmatic Checked
        /// changes are not written back to the variable.
        /// </summary>
        private const string BLOCK_STRING = "SetAuxSwitchWithoutDisabled_UpdateCheckboxes";
        /// <summary>
        /// Creates the control.
        /// </summary>
        public AuxSwitchWithoutDisabledControl()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Hooks up the editable Auxiliary Switch control to the Auxiliary Control Variable of the UI.
        /// </summary>
        /// <param name="auxControlVar"></param>
        public void Connect(IIntKind_ReadWrite auxControlVar)
        {
            auxControlOutVar = auxControlVar;
            auxControlSetting = new IntSetting(auxControlOutVar, true, 2);
            settingTextBoxHex.Setting = auxControlSetting;
            ((IScalarKind)auxControlOutVar).ValueChanged += setting_ValueChanged;

            // Sets the row to the current value before the cells are enabled.
            UpdateCheckBoxes();

            // Relies on the ControlType setter having placed a control in every column of row 1;
            // an empty cell would return null here.
            for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
            {
                Control ctl = this.tableLayoutPanel1.GetControlFromPosition(i, 1);
                ctl.Enabled = true;
                ctl.Cursor = Cursors.Hand;
            }

            // Ties the panel's Enabled to the setting; control_Paint draws cells only while the
            // panel is enabled.
            EventBindings.Set(this.tableLayoutPanel1, auxControlSetting, EventBindings.Type.Enabled);
        }

        /// <summary>
        /// Hooks up the read-only Auxiliary Switch control  to the Auxiliary Reading Variable of the UI.
        /// </summary>
        /// <param name="auxControlReadingVar"></param>
        public void Connect(IIntKind_ReadOnly auxControlReadingVar)
        {
            auxControlInputVar = auxControlReadingVar;
            ((IScalarKind)auxControlInputVar).ValueChanged += setting_ValueChanged;

            for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
            {
                Control ctl = this.tableLayoutPanel1.GetControlFromPosition(i, 1);
                // Reading cells are display-only, so they are disabled and take no input.
                ctl.Enabled = false;
            }

            UpdateCheckBoxes();
            // Formats as two uppercase hex digits, e.g. 165 becomes "A5".
            hexReadingTextBox.Text = auxControlInputVar.Value.ToString("X2");
        }

        private void setting_ValueChanged(object sender, EventArgs e)
        {
            UpdateCheckBoxes();
            // Shared by both variables; with only an output connection there is no reading box to
            // update.
            if (auxControlInputVar != null)
                hexReadingTextBox.Text = auxControlInputVar.Value.ToString("X2");
        }

        /// <summary>
        /// Unhooks the Aux Control from the Controller.
        /// </summary>
        public void Disconnect()
        {
            // Handles either connection, both, or neither, so it is harmless to call more than
            // once.
            if (auxControlOutVar != null)
            {
                ((IScalarKind)auxControlOutVar).ValueChanged -= setting_ValueChanged;
            }
            if (auxControlInputVar != null)
            {
                ((IScalarKind)auxControlInputVar).ValueChanged -= setting_ValueChanged;
            }

            auxControlOutVar = null;
            auxControlInputVar = null;
            settingTextBoxHex.Setting = null;
            if (auxControlSetting != null)
            {
                auxControlSetting.Dispose();
                auxControlSetting = null;
            }
            EventBindings.Clear(tableLayoutPanel1);
        }

        private void UpdateCheckBoxes()
        {
            using (Blocker block = new Blocker(BLOCK_STRING))
            {
                // BitArray puts the integer's least significant bit at index 0. The output value
                // is cut to a byte, e.g. 0x1A5 becomes 0xA5; the reading value is passed whole,
                // but only bits 0 to 7 are read.
                BitArray bits = new BitArray(new int[] { auxControlOutVar != null ? (byte) auxControlOutVar.Value : auxControlInputVar.Value});
                for (int i = 7; i >= 0; i--)
                {
                    // Bit i goes to column 7 - i, so 0x81 lights columns 0 and 7.
                    Control ctl = this.tableLayoutPanel1.GetControlFromPosition(7 - i, 1);
                    CheckBox checkBox = ctl as CheckBox;
                    if (checkBox != null)
                        checkBox.Checked = bits[i];

                    // Text is set on labels and buttons alike, and control_Paint decides the fill
                    // from it.
                    ctl.Text = bits[i] ? "1" : "0";
                }
            }
        }

        private void tableLayoutPanel1_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Only header cells are painted; each label shows ColumnCount - Column, so column 0
            // reads "8" with eight columns.
            if (e.Row == 0)
            {
                Rectangle cell = new Rectangle(e.CellBounds.Left, e.CellBounds.Top,
                    e.CellBounds.Width + 1, e.CellBounds.Height + 1);
                e.Graphics.FillRectangle(SystemBrushes.Control, cell);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, cell.Left, cell.Top, cell.Left, cell.Bottom - 1);
                e.Graphics.DrawLine(SystemPens.ControlDarkDark, cell.Left, cell.Bottom - 1, cell.Right, cell.Bottom - 1);

                cell.Inflate(-1, -1);
                e.Graphics.DrawString((this.tableLayoutPanel1.ColumnCount - e.Column).ToString(),
                                      this.tableLayoutPanel1.Font,
                                      SystemBrushes.WindowText,
                                      cell, AP_Utility.CenterCenterFormat);
            }
        }

        /// <summary>Raises the <see cref="Control.Resize"/> event.</summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The hex box is the rightmost child; the reading box copies its bounds, so the width
            // fits both modes.
            this.Width = this.settingTextBoxHex.Right + 1;
            this.Height = this.tableLayoutPanel1.Bottom + 1;  
        }

        /// <summary>Raises the <see cref="Control.Paint"/> event.</summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = this.tableLayoutPanel1.Bounds;

            e.Graphics.DrawLine(SystemPens.ButtonShadow, r.Right, r.Top, r.Right, r.Bottom);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateCheckBoxes is setting Checked from the variable.
            if (!Blocker.IsBlocked(BLOCK_STRING))
            {
                Int32 newValue = 0;
                for (int i = 7; i >= 0; i--)
                {
                    // Column i contributes bit 7 - i, e.g. only column 0 checked gives 0x80 and
                    // only column 7 gives 0x01.
                    Int32 newBit = ((CheckBox)this.tableLayoutPanel1.GetControlFromPosition(i, 1)).Checked ? 1 : 0;
                    newValue |= newBit << (7 - i);
                }
                // A write happens only on a real change; the resulting ValueChanged then runs
                // UpdateCheckBoxes, which refreshes the cell text.
                if (auxControlOutVar.Value != newValue)
                {
                    auxControlOutVar.Value = newValue;
                }
            }
        }

        private void control_Paint(object sender, PaintEventArgs e)
        {
            if (this.tableLayoutPanel1.Enabled)
            {
                Control ctl = (Control)sender;
                Control focusCtl = AP_Utility.GetFocusControl();
                Rectangle r = ctl.ClientRectangle, r2;

                Brush br;
                if (ctl is CheckBox)
                {
                    r.Inflate(-3, -3);
                    // Uses Text rather than Checked, so the cell shows the last value synced from
                    // the variable.
                    if (ctl.Text == "1")
                    {
                        e.Graphics.FillRectangle(AP_Utility.AP_BLUE_BRUSH, r);
                    }
                    else
                    {
                        e.Graphics.FillRectangle(Brushes.DarkGray, r);
                    }

                    br = Brushes.White;

                    // Moves the text up a pixel, and for the focused button widens the rectangle
                    // for the focus outline.
                    r.Y -= 1;
                    r.Height += 1;
                    if (ctl == focusCtl)
                    {
                        r.X -= 1;
                        r.Width += 2;
                        r.Height += 1;
                        ControlPaint.DrawFocusRectangle(e.Graphics, r);
                    }
                }
                else
                {
                    // Reading cells show a set bit inverted: the inner rectangle is filled with
                    // the reading foreground, and the text uses the background brush.
                    if (ctl.Text == "1")
                    {
                        r2 = Rectangle.Inflate(r, -1, -1);
                        e.Graphics.FillRectangle(AP_Utility.ReadingForeBrush, r2);
                        br = AP_Utility.ReadingBackBrush;
                    }
                    else
                    {
                        e.Graphics.FillRectangle(AP_Utility.ReadingBackBrush, r);
                        br = AP_Utility.ReadingForeBrush;
                    }
                }

                e.Graphics.DrawString(ctl.Text, ctl.Font, br, r, AP_Utility.CenterCenterFormat);
            }
        }


        /// <summary>
        /// Type of Control. Input control works with readings and output control works with settings
        /// </summary>
        public AuxControlType ControlType
        {
            set
            {
                // Rebuilds row 1 from scratch; call this before Connect, which reads these cells.
                this.controlType = value;
                // remove the existing controls from the table
                for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
                {
                    Control ctl = this.tableLayoutPanel1.GetControlFromPosition(i, 1);
                    if (ctl != null)
                    {
                        // Each old cell is removed, has its handlers detached and is disposed
                        // before the new set is added.
                        this.tableLayoutPanel1.Controls.Remove(ctl);
                        ctl.Paint -= control_Paint;
                        CheckBox cb = ctl as CheckBox;
                        if (cb != null)
                            cb.CheckedChanged -= checkBox_CheckedChanged;
                        ctl.Dispose();
                    }
                }

                // add the appropriate control for the settings locations
                if (value == AuxControlType.Input)
                {
                    // use readingtextbox for hex
                    if (hexReadingTextBox != null)
                    {
                        // Replaces any reading box from an earlier Input setting rather than
                        // stacking a second one.
                        hexReadingTextBox.Parent.Controls.Remove(hexReadingTextBox);
                        hexReadingTextBox.Dispose();
                    }
                    hexReadingTextBox = new ReadingTextBox();
                    hexReadingTextBox.Location = settingTextBoxHex.Location;
                    hexReadingTextBox.Size = settingTextBoxHex.Size;
                    hexReadingTextBox.TabIndex = settingTextBoxHex.TabIndex;
                    hexReadingTextBox.TabStop = false;
                    // Added to the setting box's parent at the same location and tab index, while
                    // the setting box is hidden.
                    settingTextBoxHex.Parent.Controls.Add(hexReadingTextBox);
                    settingTextBoxHex.Visible = false;

                    for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
                    {
                        Label lbl = new Label();
                        lbl.AutoSize = false;
                        lbl.BackColor = System.Drawing.Color.Black;
                        lbl.BorderStyle = BorderStyle.Fixed3D;
                        lbl.Dock = System.Windows.Forms.DockStyle.Fill;
                        lbl.Margin = new Padding(3);
                        // Shows "X" until the first UpdateCheckBoxes writes 0 or 1.
                        lbl.Text = "X";
                        lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        lbl.Paint += control_Paint;
                        this.tableLayoutPanel1.Controls.Add(lbl, i, 1);
                    }
                }
                else
                {
                    //remove the input hex control
                    if (hexReadingTextBox!=null)
                    {
                        hexReadingTextBox.Parent.Controls.Remove(hexReadingTextBox);
                        hexReadingTextBox.Dispose();
                        hexReadingTextBox = null;
                    }

                    // Output mode shows the editable hex box again after any reading box is
                    // removed.
                    settingTextBoxHex.Visible = true;

                    for (int i = 0; i < this.tableLayoutPanel1.ColumnCount; i++)
                    {
                        CheckBox ctl1 = new CheckBox()
                        {
                            Appearance = Appearance.Button,
                            CheckAlign = System.Drawing.ContentAlignment.MiddleCenter,
                            Dock = System.Windows.Forms.DockStyle.Fill,
                            Text = "X",
                            TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                            Visible = true,
                        };
                        ctl1.CheckedChanged += checkBox_CheckedChanged;
                        ctl1.Paint += control_Paint;
                        this.tableLayoutPanel1.Controls.Add(ctl1, i, 1);
                    }
                }

            }

            get
            {
                // Returns the last value given to the setter.
                return this.controlType;
            }
 
        }

        /// <summary>
        /// Enumeration representing the kind of auxiliary switch control
        /// </summary>
        public enum AuxControlType
        {
            /// <summary>
            /// Input control is read only
            /// </summary>
            Input,
            /// <summary>
            /// Output control is for writing to the switcher
            /// </summary>
            Output,
        };


        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxSwitchWithoutDisabledControl));
            this.labelHex = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.settingTextBoxHex = new DalleVex.Components.SettingTextBox();
            this.SuspendLayout();
            // 
            // labelHex
            // 
            resources.ApplyResources(this.labelHex, "labelHex");
            this.labelHex.Name = "labelHex";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanel1_CellPaint);
            // 
            // settingTextBoxHex
            // 
            this.settingTextBoxHex.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxHex, "settingTextBoxHex");
            this.settingTextBoxHex.Name = "settingTextBoxHex";
            this.settingTextBoxHex.Setting = null;
            this.settingTextBoxHex.UseDefaultWindowEditingRules = false;
            // 
            // AuxSwitchWithoutDisabledControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelHex);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.settingTextBoxHex);
            this.Name = "AuxSwitchWithoutDisabledControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Disconnect also detaches the variable handlers and disposes the IntSetting, so
                // the variables keep no reference to this control.
                Disconnect();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label labelHex;
        private ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.Components.SettingTextBox settingTextBoxHex;

        #endregion
    }
}
