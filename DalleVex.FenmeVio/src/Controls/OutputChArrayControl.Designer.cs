namespace DalleVex.FenmeVio.Controls
{
    partial class OutputChArrayControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputChArrayControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.bitCheckBox1 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox16 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox2 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox15 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox3 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox14 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox4 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox13 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox5 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox12 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox6 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox11 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox7 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox10 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox8 = new DalleVex.Components.ChOnOffCheckbox();
            this.bitCheckBox9 = new DalleVex.Components.ChOnOffCheckbox();
            this.apToolStrip2 = new DalleVex.Components.APToolStrip();
            this.toolStripLabelGeneratorChannels = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButtonChannelAssignment = new System.Windows.Forms.ToolStripDropDownButton();
            this.aBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allChToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.apToolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.bitCheckBox1);
            this.panel1.Controls.Add(this.bitCheckBox16);
            this.panel1.Controls.Add(this.bitCheckBox2);
            this.panel1.Controls.Add(this.bitCheckBox15);
            this.panel1.Controls.Add(this.bitCheckBox3);
            this.panel1.Controls.Add(this.bitCheckBox14);
            this.panel1.Controls.Add(this.bitCheckBox4);
            this.panel1.Controls.Add(this.bitCheckBox13);
            this.panel1.Controls.Add(this.bitCheckBox5);
            this.panel1.Controls.Add(this.bitCheckBox12);
            this.panel1.Controls.Add(this.bitCheckBox6);
            this.panel1.Controls.Add(this.bitCheckBox11);
            this.panel1.Controls.Add(this.bitCheckBox7);
            this.panel1.Controls.Add(this.bitCheckBox10);
            this.panel1.Controls.Add(this.bitCheckBox8);
            this.panel1.Controls.Add(this.bitCheckBox9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 22);
            this.panel1.TabIndex = 17;
            // 
            // bitCheckBox1
            // 
            this.bitCheckBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox1.Channel = 0;
            this.bitCheckBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox1.Checked = true;
            this.bitCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox1.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._1_on;
            this.bitCheckBox1.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._1_off;
            this.bitCheckBox1.Location = new System.Drawing.Point(0, 3);
            this.bitCheckBox1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox1.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox1.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox1.Name = "bitCheckBox1";
            this.bitCheckBox1.Setting = null;
            this.bitCheckBox1.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox1.TabIndex = 0;
            this.bitCheckBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox1.UseVisualStyleBackColor = false;
            // 
            // bitCheckBox16
            // 
            this.bitCheckBox16.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox16.Channel = 0;
            this.bitCheckBox16.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox16.Checked = true;
            this.bitCheckBox16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox16.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._16_on;
            this.bitCheckBox16.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._16_off;
            this.bitCheckBox16.Location = new System.Drawing.Point(225, 3);
            this.bitCheckBox16.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox16.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox16.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox16.Name = "bitCheckBox16";
            this.bitCheckBox16.Setting = null;
            this.bitCheckBox16.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox16.TabIndex = 15;
            this.bitCheckBox16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox16.UseVisualStyleBackColor = false;
            // 
            // bitCheckBox2
            // 
            this.bitCheckBox2.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox2.Channel = 0;
            this.bitCheckBox2.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox2.Checked = true;
            this.bitCheckBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox2.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._2_on;
            this.bitCheckBox2.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._2_off;
            this.bitCheckBox2.Location = new System.Drawing.Point(15, 3);
            this.bitCheckBox2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox2.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox2.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox2.Name = "bitCheckBox2";
            this.bitCheckBox2.Setting = null;
            this.bitCheckBox2.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox2.TabIndex = 1;
            this.bitCheckBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox2.UseVisualStyleBackColor = false;
            // 
            // bitCheckBox15
            // 
            this.bitCheckBox15.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox15.Channel = 0;
            this.bitCheckBox15.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox15.Checked = true;
            this.bitCheckBox15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox15.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._15_on;
            this.bitCheckBox15.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._15_off;
            this.bitCheckBox15.Location = new System.Drawing.Point(210, 3);
            this.bitCheckBox15.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox15.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox15.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox15.Name = "bitCheckBox15";
            this.bitCheckBox15.Setting = null;
            this.bitCheckBox15.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox15.TabIndex = 14;
            this.bitCheckBox15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox15.UseVisualStyleBackColor = false;
            // 
            // bitCheckBox3
            // 
            this.bitCheckBox3.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox3.Channel = 0;
            this.bitCheckBox3.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox3.Checked = true;
            this.bitCheckBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox3.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._3_on;
            this.bitCheckBox3.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._3_off;
            this.bitCheckBox3.Location = new System.Drawing.Point(30, 3);
            this.bitCheckBox3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox3.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox3.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox3.Name = "bitCheckBox3";
            this.bitCheckBox3.Setting = null;
            this.bitCheckBox3.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox3.TabIndex = 2;
            this.bitCheckBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox3.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox14
            // 
            this.bitCheckBox14.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox14.Channel = 0;
            this.bitCheckBox14.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox14.Checked = true;
            this.bitCheckBox14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox14.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._14_on;
            this.bitCheckBox14.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._14_off;
            this.bitCheckBox14.Location = new System.Drawing.Point(195, 3);
            this.bitCheckBox14.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox14.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox14.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox14.Name = "bitCheckBox14";
            this.bitCheckBox14.Setting = null;
            this.bitCheckBox14.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox14.TabIndex = 13;
            this.bitCheckBox14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox14.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox4
            // 
            this.bitCheckBox4.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox4.Channel = 0;
            this.bitCheckBox4.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox4.Checked = true;
            this.bitCheckBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox4.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._4_on;
            this.bitCheckBox4.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._4_off;
            this.bitCheckBox4.Location = new System.Drawing.Point(45, 3);
            this.bitCheckBox4.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox4.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox4.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox4.Name = "bitCheckBox4";
            this.bitCheckBox4.Setting = null;
            this.bitCheckBox4.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox4.TabIndex = 3;
            this.bitCheckBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox4.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox13
            // 
            this.bitCheckBox13.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox13.Channel = 0;
            this.bitCheckBox13.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox13.Checked = true;
            this.bitCheckBox13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox13.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._13_on;
            this.bitCheckBox13.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._13_off;
            this.bitCheckBox13.Location = new System.Drawing.Point(180, 3);
            this.bitCheckBox13.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox13.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox13.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox13.Name = "bitCheckBox13";
            this.bitCheckBox13.Setting = null;
            this.bitCheckBox13.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox13.TabIndex = 12;
            this.bitCheckBox13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox13.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox5
            // 
            this.bitCheckBox5.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox5.Channel = 0;
            this.bitCheckBox5.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox5.Checked = true;
            this.bitCheckBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox5.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._5_on;
            this.bitCheckBox5.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._5_off;
            this.bitCheckBox5.Location = new System.Drawing.Point(60, 3);
            this.bitCheckBox5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox5.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox5.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox5.Name = "bitCheckBox5";
            this.bitCheckBox5.Setting = null;
            this.bitCheckBox5.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox5.TabIndex = 4;
            this.bitCheckBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox5.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox12
            // 
            this.bitCheckBox12.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox12.Channel = 0;
            this.bitCheckBox12.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox12.Checked = true;
            this.bitCheckBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox12.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._12_on;
            this.bitCheckBox12.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._12_off;
            this.bitCheckBox12.Location = new System.Drawing.Point(165, 3);
            this.bitCheckBox12.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox12.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox12.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox12.Name = "bitCheckBox12";
            this.bitCheckBox12.Setting = null;
            this.bitCheckBox12.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox12.TabIndex = 11;
            this.bitCheckBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox12.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox6
            // 
            this.bitCheckBox6.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox6.Channel = 0;
            this.bitCheckBox6.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox6.Checked = true;
            this.bitCheckBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox6.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._6_on;
            this.bitCheckBox6.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._6_off;
            this.bitCheckBox6.Location = new System.Drawing.Point(75, 3);
            this.bitCheckBox6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox6.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox6.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox6.Name = "bitCheckBox6";
            this.bitCheckBox6.Setting = null;
            this.bitCheckBox6.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox6.TabIndex = 5;
            this.bitCheckBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox6.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox11
            // 
            this.bitCheckBox11.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox11.Channel = 0;
            this.bitCheckBox11.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox11.Checked = true;
            this.bitCheckBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox11.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._11_on;
            this.bitCheckBox11.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._11_off;
            this.bitCheckBox11.Location = new System.Drawing.Point(150, 3);
            this.bitCheckBox11.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox11.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox11.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox11.Name = "bitCheckBox11";
            this.bitCheckBox11.Setting = null;
            this.bitCheckBox11.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox11.TabIndex = 10;
            this.bitCheckBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox11.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox7
            // 
            this.bitCheckBox7.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox7.Channel = 0;
            this.bitCheckBox7.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox7.Checked = true;
            this.bitCheckBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox7.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._7_on;
            this.bitCheckBox7.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._7_off;
            this.bitCheckBox7.Location = new System.Drawing.Point(90, 3);
            this.bitCheckBox7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox7.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox7.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox7.Name = "bitCheckBox7";
            this.bitCheckBox7.Setting = null;
            this.bitCheckBox7.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox7.TabIndex = 6;
            this.bitCheckBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox7.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox10
            // 
            this.bitCheckBox10.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox10.Channel = 0;
            this.bitCheckBox10.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox10.Checked = true;
            this.bitCheckBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox10.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._10_on;
            this.bitCheckBox10.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._10_off;
            this.bitCheckBox10.Location = new System.Drawing.Point(135, 3);
            this.bitCheckBox10.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox10.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox10.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox10.Name = "bitCheckBox10";
            this.bitCheckBox10.Setting = null;
            this.bitCheckBox10.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox10.TabIndex = 9;
            this.bitCheckBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox10.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox8
            // 
            this.bitCheckBox8.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox8.Channel = 0;
            this.bitCheckBox8.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox8.Checked = true;
            this.bitCheckBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox8.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._8_on;
            this.bitCheckBox8.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._8_off;
            this.bitCheckBox8.Location = new System.Drawing.Point(105, 3);
            this.bitCheckBox8.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox8.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox8.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox8.Name = "bitCheckBox8";
            this.bitCheckBox8.Setting = null;
            this.bitCheckBox8.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox8.TabIndex = 7;
            this.bitCheckBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox8.UseVisualStyleBackColor = true;
            // 
            // bitCheckBox9
            // 
            this.bitCheckBox9.Appearance = System.Windows.Forms.Appearance.Button;
            this.bitCheckBox9.Channel = 0;
            this.bitCheckBox9.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox9.Checked = true;
            this.bitCheckBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bitCheckBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bitCheckBox9.ImageChecked = global::DalleVex.FenmeVio.Properties.Resources._9_on;
            this.bitCheckBox9.ImageUnchecked = global::DalleVex.FenmeVio.Properties.Resources._9_off;
            this.bitCheckBox9.Location = new System.Drawing.Point(120, 3);
            this.bitCheckBox9.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.bitCheckBox9.MaximumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox9.MinimumSize = new System.Drawing.Size(15, 16);
            this.bitCheckBox9.Name = "bitCheckBox9";
            this.bitCheckBox9.Setting = null;
            this.bitCheckBox9.Size = new System.Drawing.Size(15, 16);
            this.bitCheckBox9.TabIndex = 8;
            this.bitCheckBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bitCheckBox9.UseVisualStyleBackColor = true;
            // 
            // apToolStrip2
            // 
            this.apToolStrip2.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.apToolStrip2.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.apToolStrip2.ClickThrough = true;
            this.apToolStrip2.ColorMode = DalleVex.Components.APColorMode.Out;
            this.apToolStrip2.CustomImageList = null;
            this.apToolStrip2.GradientEndColor = System.Drawing.Color.Transparent;
            this.apToolStrip2.GradientStartColor = System.Drawing.Color.Transparent;
            this.apToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelGeneratorChannels,
            this.toolStripDropDownButtonChannelAssignment});
            this.apToolStrip2.Location = new System.Drawing.Point(0, 0);
            this.apToolStrip2.Name = "apToolStrip2";
            this.apToolStrip2.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStrip2.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.apToolStrip2.Size = new System.Drawing.Size(240, 25);
            this.apToolStrip2.TabIndex = 224;
            this.apToolStrip2.Text = "apToolStrip2";
            // 
            // toolStripLabelGeneratorChannels
            // 
            this.toolStripLabelGeneratorChannels.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip2.SetImageIndex(this.toolStripLabelGeneratorChannels, -1);
            this.toolStripLabelGeneratorChannels.Name = "toolStripLabelGeneratorChannels";
            this.toolStripLabelGeneratorChannels.Size = new System.Drawing.Size(120, 22);
            this.toolStripLabelGeneratorChannels.Text = "Channel Assignment:";
            // 
            // toolStripDropDownButtonChannelAssignment
            // 
            this.toolStripDropDownButtonChannelAssignment.BackColor = System.Drawing.Color.White;
            this.toolStripDropDownButtonChannelAssignment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonChannelAssignment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aBToolStripMenuItem,
            this.bAToolStripMenuItem,
            this.allAToolStripMenuItem,
            this.allBToolStripMenuItem,
            this.allChToolStripMenuItem,
            this.toolStripSeparator1,
            this.customToolStripMenuItem});
            this.toolStripDropDownButtonChannelAssignment.ForeColor = System.Drawing.Color.Black;
            this.toolStripDropDownButtonChannelAssignment.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonChannelAssignment.Image")));
            this.apToolStrip2.SetImageIndex(this.toolStripDropDownButtonChannelAssignment, -1);
            this.toolStripDropDownButtonChannelAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonChannelAssignment.Name = "toolStripDropDownButtonChannelAssignment";
            this.toolStripDropDownButtonChannelAssignment.Size = new System.Drawing.Size(40, 22);
            this.toolStripDropDownButtonChannelAssignment.Text = "A/B";
            this.toolStripDropDownButtonChannelAssignment.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonChannelAssignment_DropDownOpening);
            // 
            // aBToolStripMenuItem
            // 
            this.apToolStrip2.SetImageIndex(this.aBToolStripMenuItem, -1);
            this.aBToolStripMenuItem.Name = "aBToolStripMenuItem";
            this.aBToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.aBToolStripMenuItem.Text = "A/B";
            this.aBToolStripMenuItem.Click += new System.EventHandler(this.aBToolStripMenuItem_Click);
            // 
            // bAToolStripMenuItem
            // 
            this.apToolStrip2.SetImageIndex(this.bAToolStripMenuItem, -1);
            this.bAToolStripMenuItem.Name = "bAToolStripMenuItem";
            this.bAToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.bAToolStripMenuItem.Text = "B/A";
            this.bAToolStripMenuItem.Click += new System.EventHandler(this.bAToolStripMenuItem_Click);
            // 
            // allAToolStripMenuItem
            // 
            this.apToolStrip2.SetImageIndex(this.allAToolStripMenuItem, -1);
            this.allAToolStripMenuItem.Name = "allAToolStripMenuItem";
            this.allAToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.allAToolStripMenuItem.Text = "All A";
            this.allAToolStripMenuItem.Click += new System.EventHandler(this.allAToolStripMenuItem_Click);
            // 
            // allBToolStripMenuItem
            // 
            this.apToolStrip2.SetImageIndex(this.allBToolStripMenuItem, -1);
            this.allBToolStripMenuItem.Name = "allBToolStripMenuItem";
            this.allBToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.allBToolStripMenuItem.Text = "All B";
            this.allBToolStripMenuItem.Click += new System.EventHandler(this.allBToolStripMenuItem_Click);
            // 
            // allChToolStripMenuItem
            // 
            this.apToolStrip2.SetImageIndex(this.allChToolStripMenuItem, -1);
            this.allChToolStripMenuItem.Name = "allChToolStripMenuItem";
            this.allChToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.allChToolStripMenuItem.Text = "All Ch#";
            this.allChToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.allChToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip2.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(122, 6);
            // 
            // customToolStripMenuItem
            // 
            this.apToolStrip2.SetImageIndex(this.customToolStripMenuItem, -1);
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.customToolStripMenuItem.Text = "Custom...";
            this.customToolStripMenuItem.Click += new System.EventHandler(this.customToolStripMenuItem_Click);
            // 
            // OutputChArrayControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.apToolStrip2);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OutputChArrayControl";
            this.Size = new System.Drawing.Size(240, 47);
            this.panel1.ResumeLayout(false);
            this.apToolStrip2.ResumeLayout(false);
            this.apToolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox1;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox2;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox3;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox4;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox5;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox6;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox7;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox8;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox9;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox10;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox11;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox12;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox13;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox14;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox15;
        private global::DalleVex.Components.ChOnOffCheckbox bitCheckBox16;
        private System.Windows.Forms.Panel panel1;
        private global::DalleVex.Components.APToolStrip apToolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelGeneratorChannels;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonChannelAssignment;
        private System.Windows.Forms.ToolStripMenuItem aBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allChToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
    }
}
