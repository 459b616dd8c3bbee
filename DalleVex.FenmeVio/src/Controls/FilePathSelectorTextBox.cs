using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// A path setting as one row of a dialog: a label, the path's text box and a browse button that
    /// opens a file, save or folder dialog and writes the chosen path into the setting. Its three
    /// inner columns line up with the columns of the table it sits in (IColumnControl).
    /// With a SelectBlobInfo, the browse button also offers the project's stored files of the given
    /// types; picking one writes its name into the setting.
    /// </summary>
    internal class FilePathSelectorTextBox : UserControl, IColumnControl, IConnectableControl
    {
        public enum FileDialogType
        {
            OpenFile,
            SaveFile,
            FolderBrowser
        }

        /// <summary>The project's stored files (blobs) a path may name instead of a file on disk.</summary>
        public class SelectBlobInfo
        {
            /// <summary>The text of the browse menu's entry that lists the stored files.</summary>
            public string Label { get; set; }

            public BlobType[] BlobTypes { get; set; }

            /// <summary>Whether stored files may be picked now; null means always.</summary>
            public Func<bool> IsActive { get; set; }
        }

        private readonly TableLayoutPanel _table;
        private readonly Label _label;
        private readonly SettingTextBox _textBox;
        private readonly Button _browseButton;
        private IStringSetting _setting;
        private string _dialogTitle;
        private FileDialogType _dialogType;
        private bool _checkPathExists;
        private SelectBlobInfo _selectBlob;
        private bool _connected;
        private bool _dereferenceLinks = true;

        public FilePathSelectorTextBox()
        {
            _label = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) };
            _textBox = new SettingTextBox { Dock = DockStyle.Fill, Margin = new Padding(3) };
            _browseButton = new Button { Text = "...", AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(3, 2, 3, 2) };
            _browseButton.Click += BrowseButton_Click;

            _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1, Margin = new Padding(0) };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(_label, 0, 0);
            _table.Controls.Add(_textBox, 1, 0);
            _table.Controls.Add(_browseButton, 2, 0);
            Controls.Add(_table);
            Size = new Size(300, 29);
        }

        /// <summary>The label in front of the path.</summary>
        public string Label
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>
        /// Whether a picked shortcut (.lnk) stands for its target. Set before Connect: the dialog
        /// is set up there.
        /// </summary>
        public bool DereferenceLinks
        {
            get { return _dereferenceLinks; }
            set
            {
                if (_connected)
                    throw new InvalidOperationException("DereferenceLinks must be set before Connect.");
                _dereferenceLinks = value;
            }
        }

        /// <summary>
        /// Binds the row to <paramref name="setting"/>. An empty <paramref name="labelText"/> keeps
        /// the label set in the designer; a null <paramref name="dialogTitle"/> leaves the dialog's own.
        /// <paramref name="checkPathExists"/>: a picked file (or its folder) must exist.
        /// </summary>
        public void Connect(string labelText, IStringSetting setting, string dialogTitle, FileDialogType dialogType, bool checkPathExists = false, SelectBlobInfo label = null)
        {
            if (!string.IsNullOrEmpty(labelText))
                Label = labelText;
            _setting = setting;
            _dialogTitle = dialogTitle;
            _dialogType = dialogType;
            _checkPathExists = checkPathExists;
            _selectBlob = label;
            _textBox.Setting = setting;
            _connected = true;
        }

        public void Disconnect()
        {
            _textBox.Setting = null;
            _setting = null;
            _selectBlob = null;
            _connected = false;
        }

        public Control UserControl => this;

        public int ColumnCount => _table.ColumnCount;

        /// <summary>The laid-out width of column <paramref name="col"/>, or -1 past the last column.</summary>
        public int GetColumnWidth(int col)
        {
            if (col < 0 || col >= ColumnCount)
                return -1;
            return _table.GetColumnWidths()[col];
        }

        /// <summary>Pins column <paramref name="col"/> to <paramref name="width"/>; a column out of range is ignored.</summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < 0 || col >= ColumnCount)
                return;
            _table.ColumnStyles[col] = new ColumnStyle(SizeType.Absolute, width);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            _textBox.Enabled = Enabled;
            _browseButton.Enabled = Enabled;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (_setting == null)
                return;
            if (_selectBlob != null && (_selectBlob.IsActive == null || _selectBlob.IsActive()) && BlobStore.Instance != null)
            {
                ShowBrowseMenu();
                return;
            }
            BrowseForPath();
        }

        /// <summary>Offers the file dialog and, under the SelectBlobInfo's label, the project's stored files of its types.</summary>
        private void ShowBrowseMenu()
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add(Properties.Resources.Browse, null, (s, e) => BrowseForPath());
            var blobItem = new ToolStripMenuItem(_selectBlob.Label);
            foreach (BlobHandle handle in BlobStore.Instance.GetBlobsOfType(_selectBlob.BlobTypes ?? new BlobType[0]))
            {
                string name = handle.Name;
                blobItem.DropDownItems.Add(name, null, (s, e) => _setting.Value = name);
            }
            blobItem.Enabled = blobItem.DropDownItems.Count > 0;
            menu.Items.Add(blobItem);
            menu.Closed += (s, e) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(_browseButton, new Point(0, _browseButton.Height));
        }

        private void BrowseForPath()
        {
            string path = _setting.Value ?? string.Empty;
            if (_dialogType == FileDialogType.FolderBrowser)
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    if (_dialogTitle != null)
                        dialog.Description = _dialogTitle;
                    if (path.Length > 0 && System.IO.Directory.Exists(path))
                        dialog.SelectedPath = path;
                    if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                        _setting.Value = dialog.SelectedPath;
                }
                return;
            }

            using (FileDialog dialog = _dialogType == FileDialogType.SaveFile ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                if (_dialogTitle != null)
                    dialog.Title = _dialogTitle;
                if (!string.IsNullOrEmpty(_setting.FileFilter))
                    dialog.Filter = _setting.FileFilter;
                dialog.DereferenceLinks = _dereferenceLinks;
                dialog.CheckPathExists = _checkPathExists;
                if (dialog is OpenFileDialog open)
                    open.CheckFileExists = _checkPathExists;
                if (path.Length > 0)
                {
                    try
                    {
                        string folder = System.IO.Path.GetDirectoryName(path);
                        if (!string.IsNullOrEmpty(folder) && System.IO.Directory.Exists(folder))
                            dialog.InitialDirectory = folder;
                        dialog.FileName = System.IO.Path.GetFileName(path);
                    }
                    catch (ArgumentException)
                    {
                        // A path with characters a file name cannot have opens the dialog empty.
                    }
                }
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    _setting.Value = dialog.FileName;
            }
        }
    }
}
