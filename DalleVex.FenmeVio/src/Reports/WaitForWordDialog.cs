using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// Stands over the program while Word edits a report layout: once shown it runs StartFunction
    /// (which returns when Word is closed and keeps the program painting meanwhile), then closes.
    /// What StartFunction throws is kept in Exception for the caller.
    /// </summary>
    internal class WaitForWordDialog : Form
    {
        public WaitForWordDialog()
        {
            Text = System.Windows.Forms.Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 80);
            Controls.Add(new Label { Text = Resources.WaitForWordMessage, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        public Action StartFunction { get; set; }

        public Exception Exception { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                StartFunction?.Invoke();
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
            Close();
        }
    }
}
