/*
 * Shows a sequence of messages, one per line, in a read-only rich text box under a label, with an
 * OK button that closes the dialog with DialogResult.OK. Window preferences are restored under the
 * windowPrefs key when the form loads and saved under the same key when it closes. Texts and
 * layout sizes come from the form's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Summary description for ProjectConversionDialog.
    /// </summary>
    public class ProjectConversionDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Window preferences related to the application window.
        /// </summary>
        private const string windowPrefs = "ProjectConversionDialog";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;

        /// <summary>
        /// Each message becomes one line of the text box; ToArray enumerates the sequence once, and
        /// a null sequence throws ArgumentNullException.
        /// </summary>
        public ProjectConversionDialog(IEnumerable<string> messages)
        {
            InitializeComponent();
            richTextBox1.Lines = messages.ToArray();
        }

        /// <summary>
        /// Wired to Load by InitializeComponent, so the preferences are applied after all controls
        /// exist.
        /// </summary>
        private void ProjectConversionDialog_Load(object sender, System.EventArgs e)
        {
            DalleVex.FenmeVio.Controls.WindowUtilities.
                RestoreWindowPreferences(this, windowPrefs);
        }

        /// <summary>
        /// Saves under the same key that Load restores from, so the next instance of this dialog
        /// restores what this one saved.
        /// </summary>
        private void ProjectConversionDialog_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            DalleVex.FenmeVio.Controls.WindowUtilities.SaveWindowPreferences(
                this, windowPrefs, PreferencesType.Current);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not from the finalizer;
            // the base form then disposes its child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectConversionDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.DetectUrls = false;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.richTextBox1, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.buttonOK, 0, 2);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // ProjectConversionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "ProjectConversionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProjectConversionDialog_FormClosed);
            this.Load += new System.EventHandler(this.ProjectConversionDialog_Load);
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
