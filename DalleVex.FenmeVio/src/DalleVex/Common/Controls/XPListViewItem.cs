using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Results;
using FenmeVio.UiModel.Results;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// One result in an <see cref="XPListView"/> (the filmstrip): its thumbnail, with the result's name
    /// as the label. The item follows the result's name, validity and data and raises ItemChanged
    /// so the list redraws it.
    /// </summary>
    public partial class XPListViewItem : ListViewItem
    {
        private readonly PrimaryResultUiModel _model;
        private Bitmap _image;

        /// <summary>An item without a result (the filmstrip measures its row height with one).</summary>
        public XPListViewItem()
        {
        }

        /// <summary>An item showing the given primary result.</summary>
        public XPListViewItem(PrimaryResultUiModel model)
        {
            _model = model;
            Result.NameChanged += OnResultChanged;
            Result.IsValidChanged += OnResultChanged;
            Result.DataValueChanged += OnResultChanged;
            Text = Result.Name;
            ToolTipText = Result.ToolTip;
        }

        /// <summary>Raised when the result's name, validity or data changed.</summary>
        public event EventHandler ItemChanged;

        /// <summary>The result the item shows, or null.</summary>
        public ResultBase Result => _model?.PrimaryResult;

        /// <summary>The ID of the result, or -1 without one.</summary>
        public long ResultId => Result?.ResultID ?? -1;

        /// <summary>The name of the result; setting it renames the result.</summary>
        public string ResultName
        {
            get { return Result?.Name ?? Text; }
            set { Result.Name = value; }
        }

        /// <summary>Whether the label is being edited; the list then draws the item without its label.</summary>
        public bool IsLabelEdit { get; set; }

        /// <summary>The thumbnail of the result, the size of the list's large images.</summary>
        public Image Image
        {
            get
            {
                if (_image == null)
                {
                    Size size = ListView?.LargeImageList?.ImageSize ?? new Size(81, 48);
                    _image = new Bitmap(size.Width, size.Height);
                    using (Graphics g = Graphics.FromImage(_image))
                    {
                        g.Clear(Color.White);
                    }
                    if (_model != null)
                    {
                        DrawThumbnail(_image);
                    }
                }
                return _image;
            }
        }

        /// <summary>
        /// Draws the result's graph into the thumbnail: ResultControlsUiModel.DrawThumbnail(_model, image),
        /// implemented in a part of this class once src/UiModel/ResultControlsUiModel.cs compiles.
        /// </summary>
        partial void DrawThumbnail(Image image);

        /// <summary>Makes the item's result the active result of its measurement.</summary>
        public void ShowResult()
        {
            if (Result?.ParentCollection != null && Result.ParentCollection.ActiveResult != Result)
            {
                Result.ParentCollection.ActiveResult = Result;
            }
        }

        /// <summary>Docks the result's window in the main window (true) or floats it (false).</summary>
        public void Dock(bool dock)
        {
            if (dock)
            {
                Result?.Dock();
            }
            else
            {
                Result?.Undock();
            }
        }

        /// <summary>
        /// Lets go of the result (stops following its changes, drops the thumbnail) and takes the item
        /// out of its list.
        /// </summary>
        public new void Remove()
        {
            if (Result != null)
            {
                Result.NameChanged -= OnResultChanged;
                Result.IsValidChanged -= OnResultChanged;
                Result.DataValueChanged -= OnResultChanged;
            }
            DropImage();
            if (ListView != null)
            {
                base.Remove();
            }
        }

        private void DropImage()
        {
            if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
        }

        private void OnResultChanged(object sender, EventArgs e)
        {
            if (Result == null)
            {
                return;
            }
            Text = Result.Name;
            ToolTipText = Result.ToolTip;
            // The thumbnail is drawn again the next time the item is painted.
            DropImage();
            ItemChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
