using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// A connector's further settings: the page of the connector now selected above a Close
    /// button. The page is made again when the connector changes; a connector without a page
    /// says so.
    /// </summary>
    internal abstract class ConnectorSettingsDialog : Form
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel();
        private readonly Button _buttonClose = new Button();
        private Control _page;

        protected ConnectorSettingsDialog()
        {
            _panel.FlowDirection = FlowDirection.TopDown;
            _panel.AutoSize = true;
            _panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _panel.Dock = DockStyle.Fill;
            _buttonClose.Text = Properties.Resources.ButtonClose;
            _buttonClose.Anchor = AnchorStyles.Right;
            _buttonClose.Click += (sender, e) => Close();
            _panel.Controls.Add(_buttonClose);
            Controls.Add(_panel);
            CancelButton = _buttonClose;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>The page of the connector now selected, or null where it has no further settings.</summary>
        protected abstract Control CreatePage();

        /// <summary>The title for the connector now selected.</summary>
        protected abstract string CreateTitle();

        /// <summary>Puts the page of the connector now selected in place of the one shown.</summary>
        protected void LoadPage()
        {
            SuspendLayout();
            if (_page != null)
            {
                _panel.Controls.Remove(_page);
                _page.Dispose();
            }

            _page = CreatePage() ?? new Label { Text = Properties.Resources.NoFurtherConnectorSettings, AutoSize = true, Margin = new Padding(8) };
            _panel.Controls.Add(_page);
            _panel.Controls.SetChildIndex(_page, 0);
            Text = CreateTitle();
            ResumeLayout(true);
        }

        protected void OnConnectorChanged(object sender, EventArgs e)
        {
            LoadPage();
        }
    }
}
