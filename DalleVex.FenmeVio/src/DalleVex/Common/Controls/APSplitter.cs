/*
 * APSplitter is a Splitter that keeps its thickness at 7 pixels and paints a centered grip image
 * chosen by its dock side. InitializeComponent creates two picture boxes that only carry the
 * vertical and horizontal grip images. OnCreateControl copies those images into bitmaps with a
 * fixed key color made transparent, and OnPaint draws the copies. OnCreateControl therefore has to
 * run before painting. Dispose releases the picture boxes and the bitmaps.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// APSplitter
    /// </summary>
    public class APSplitter : Splitter
    {
        /// <summary>
        /// These picture boxes are never added to Controls; they only hold the source grip images.
        /// </summary>
        private PictureBox pictureBoxVert;
        private PictureBox pictureBoxHorz;
        /// <summary>
        /// This stays null until OnCreateControl builds it, and again after Dispose.
        /// </summary>
        private Bitmap _vertTransparent;
        private Bitmap _horzTransparent;
        /// <summary>
        /// Color.Empty means no custom color was set, so OnCreateControl uses the key color as
        /// BackColor instead.
        /// </summary>
        private Color _customColor = Color.Empty;

        /// <summary>
        /// Initializes a new instance of <see cref="APSplitter"/>.
        /// </summary>
        public APSplitter()
        {
            InitializeComponent();
            // ResizeRedraw repaints the whole control on every resize, which keeps the grip
            // centered, and double buffering avoids flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Releases all resources used by the <see cref="DalleVex.Common.Controls.APSplitter"/>.
        /// </summary>
        /// <param name="disposing">A <see cref="T:System.Boolean" /> value indicating whether the method has been called directly or indirectly by a user's code.
        /// <see langword="true" /> if the method has been called directly or indirectly by a user's code; otherwise,  <see langword="false" />.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (pictureBoxHorz != null)
                {
                    pictureBoxHorz.Dispose();
                    pictureBoxHorz = null;
                }

                if (pictureBoxVert != null)
                {
                    pictureBoxVert.Dispose();
                    pictureBoxVert = null;
                }

                if (_horzTransparent != null)
                {
                    _horzTransparent.Dispose();
                    _horzTransparent = null;
                }

                if (_vertTransparent != null)
                {
                    _vertTransparent.Dispose();
                    _vertTransparent = null;
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxVert = new System.Windows.Forms.PictureBox();
            this.pictureBoxHorz = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorz)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxVert
            // 
            this.pictureBoxVert.Image = global::DalleVex.FenmeVio.Properties.Resources.frame_grip_sequence_vert;
            this.pictureBoxVert.Location = new System.Drawing.Point(17, 17);
            this.pictureBoxVert.Name = "pictureBoxVert";
            this.pictureBoxVert.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxVert.TabIndex = 0;
            this.pictureBoxVert.TabStop = false;
            // 
            // pictureBoxHorz
            // 
            this.pictureBoxHorz.Image = global::DalleVex.FenmeVio.Properties.Resources.frame_grip_sequence_horz;
            this.pictureBoxHorz.Location = new System.Drawing.Point(17, 54);
            this.pictureBoxHorz.Name = "pictureBoxHorz";
            this.pictureBoxHorz.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxHorz.TabIndex = 0;
            this.pictureBoxHorz.TabStop = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHorz)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Raises the OnCreateControl.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Pixels of this color in the grip images become transparent, so the splitter's
            // BackColor shows through them. By default that BackColor is the same key color.
            Color tintableColorToMakeDisappear = Color.FromArgb(75, 109, 130);
            BackColor = CustomColor.IsEmpty ? tintableColorToMakeDisappear : CustomColor;
            // The grip is copied into a new Bitmap, so MakeTransparent changes the copy and not
            // the resource image.
            _vertTransparent = new Bitmap(pictureBoxVert.Image);
            _vertTransparent.MakeTransparent(tintableColorToMakeDisappear);
            _horzTransparent = new Bitmap(pictureBoxHorz.Image);
            _horzTransparent.MakeTransparent(tintableColorToMakeDisappear);
        }

        /// <summary>
        /// Gets and sets the custom color.
        /// </summary>
        public Color CustomColor
        {
            get { return _customColor; }
            set
            {
                // Before the handle exists, this value is also stored and reapplied in
                // OnCreateControl. After that, BackColor changes at once.
                _customColor = value;
                BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Raises the OnResize event.
        /// </summary>
        /// <param name="e">The event arguments for the OnResize event.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Left or Right docking gives a vertical bar, so Width is the thickness. Every other
            // Dock value fixes Height. Setting the size raises OnResize again, and the inequality
            // check ends that repeat.
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                if (Width != 7)
                {
                    Width = 7;
                }
            }
            else
            {
                if (Height != 7)
                {
                    Height = 7;
                }
            }
        }

        /// <summary>
        /// Raises the OnPaint event.
        /// </summary>
        /// <param name="e">The event arguments for the OnPaint event.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int x;
            int y;

            // Centering uses integer division. For example, a width of 7 and an image width of 5
            // give x = 3 - 2 = 1.
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                // Draw vertical
                x = ((this.Width / 2) - (pictureBoxVert.Image.Width / 2));
                y = ((this.Height / 2) - (pictureBoxVert.Image.Height / 2));
                e.Graphics.DrawImage(_vertTransparent, x, y);
            }
            else
            {
                x = ((this.Width / 2) - (pictureBoxHorz.Image.Width / 2));
                y = ((this.Height / 2) - (pictureBoxHorz.Image.Height / 2));
                e.Graphics.DrawImage(_horzTransparent, x, y);
            }
        }
    }
}
