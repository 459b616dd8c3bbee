/*
 * A split container that draws a grip bitmap centered on its splitter. When one panel is fixed, it
 * reclamps panel minimum sizes and the splitter on every resize. It can save and restore the
 * splitter position through SystemPreferences under a path set by SetPreferenceParams, which must
 * be called before saving or restoring. With Panel1 fixed the stored value is the splitter
 * distance; with Panel2 fixed it is Panel2's size, so the fixed panel keeps its size when the
 * container is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.AppServices;
using DalleVex.Components.Properties;
using DalleVex.Core;

namespace DalleVex.Components
{
    public class ApSplitContainer : SplitContainer
    {
        public ApSplitContainer()
        {
            InitializeComponent();

            // Orientation is read after InitializeComponent so the grip matches the initial
            // layout.
            _splitGrip = (Orientation == Orientation.Horizontal)
                ? Resources.frame_grip_sequence_horz
                : Resources.frame_grip_sequence_vert;
        }

        /// <summary>
        /// Sets the PreferencePath and Type used for storing and retrieving your splitter.
        /// </summary>
        /// <remarks>It SplitContainer will not utilize preferences until this has been called</remarks>
        /// <param name="prefsPath"></param>
        public void SetPreferenceParams(string prefsPath, PreferencesType type)
        {
            // RestoreSplitterPreference reads this path without checking it, so set it before
            // restoring.
            _prefsPath = prefsPath;
            _prefsType = type;
        }

        /// <summary>
        /// Because this hides the base member with new, only assignments through an
        /// ApSplitContainer reference swap the grip bitmap.
        /// </summary>
        public new Orientation Orientation
        {
            get
            {
                return base.Orientation;
            }
            set
            {
                _splitGrip = (value == Orientation.Horizontal)
                    ? Resources.frame_grip_sequence_horz
                    : Resources.frame_grip_sequence_vert;

                base.Orientation = value;
            }
        }

        #region Overrides 

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Reclamps along the axis the splitter moves on, using the full control size.
            switch (Orientation)
            {
                case Orientation.Horizontal:
                    AdustHorizontal(Size.Height);
                    break;
                case Orientation.Vertical:
                    AdjustVertical(Size.Width);
                    break;
            }
        }

        /// <summary>
        /// Example: height 400 and SplitterWidth 5 give minSize 195. With Panel1 fixed,
        /// Panel2MinSize becomes 195 and the splitter moves up to Panel1MinSize if needed. With
        /// Panel2 fixed and Panel2MinSize 100, the limit is 400-100-5=295, so a distance of 320
        /// becomes 295. FixedPanel.None changes nothing.
        /// </summary>
        private void AdustHorizontal(int height)
        {
            if (height <= 0)
            {
                return;
            }

            // Min size of other panel.
            int minSize = height / 2 - SplitterWidth;

            // If this panel has a fixed size, adjust MinSize of other panel.
            if (FixedPanel == FixedPanel.Panel1)
            {
                Panel2MinSize = minSize;
                int panelMin = Panel1MinSize;
                if (panelMin > SplitterDistance)
                {
                    SplitterDistance = panelMin;
                    return;
                }
            }

            else if (FixedPanel == FixedPanel.Panel2)
            {
                Panel1MinSize = minSize;

                int size = height - Panel2MinSize - SplitterWidth;
                if (size < SplitterDistance)
                {
                    SplitterDistance = size;
                }
            }
        }

        /// <summary>
        /// Example: width 600 and SplitterWidth 5 give halfWidth 295. With Panel1 fixed, the
        /// distance is capped at 295, then raised to Panel1MinSize, which wins if it is larger.
        /// With Panel2 fixed, the distance is raised to 295, then capped at width minus
        /// Panel2MinSize. FixedPanel.None changes nothing.
        /// </summary>
        private void AdjustVertical(int width)
        {
            if (width <= 0)
            {
                return;
            }

            // Min width of other panel.
            int halfWidth = width / 2 - SplitterWidth;

            // If this panel has a fixed width, adjust MinSize of other panel.
            if (FixedPanel == FixedPanel.Panel1)
            {
                Panel2MinSize = halfWidth;

                if (SplitterDistance > halfWidth)
                {
                    SplitterDistance = halfWidth;
                }
                if (SplitterDistance < Panel1MinSize)
                {
                    SplitterDistance = Panel1MinSize;
                }
            }
            else if (FixedPanel == FixedPanel.Panel2)
            {
                Panel1MinSize = halfWidth;

                if (SplitterDistance < halfWidth)
                {
                    SplitterDistance = halfWidth;
                }
                if (SplitterDistance > width - Panel2MinSize)
                {
                    SplitterDistance = width - Panel2MinSize;
                }
            }
        }

        /// <summary>
        /// Restore the splitter size from preferences file
        /// </summary>
        public void RestoreSplitterPreference()
        {
            // Uses the full Size, while SaveSplitterPreference measures ClientSize.
            int totalSize = (Orientation == Orientation.Horizontal) ? Size.Height : Size.Width;

            int storedsize;
            // A missing or non-numeric stored value leaves the splitter where it is.
            if (!int.TryParse(SystemPreferences.Instance.GetPreferenceByPath(_prefsPath), out storedsize))
                return;

            switch (FixedPanel)
            {
                case FixedPanel.Panel1:
                    SplitterDistance = Math.Max(Panel1MinSize, storedsize);
                    break;

                case FixedPanel.Panel2:
                    // The stored value is Panel2's size. Example: total 600, stored 200,
                    // Panel2MinSize 50 and splitter 5 give min(400, 545)=400, then at least
                    // Panel1MinSize.
                    SplitterDistance = Math.Max(Panel1MinSize, Math.Min(totalSize - storedsize, totalSize - Panel2MinSize - SplitterWidth));    // calculate the distance from the right size
                    break;
            }
        }

        /// <summary>
        /// Stores the splitter value in the preferences file
        /// </summary>
        public void SaveSplitterPreference()
        {
            // check no prefe path and type, which means you'll have to call SetPreferenceParams first
            if (string.IsNullOrEmpty(_prefsPath))
                return;

            // With Panel1 fixed, the splitter distance is stored directly. With FixedPanel.None,
            // it falls through to the Panel2 form.
            if (FixedPanel == FixedPanel.Panel1)
            {
                SystemPreferences.Instance.StorePreferenceByPath(_prefsPath, SplitterDistance.ToString(),
                    _prefsType);
                return;
            }

            int totalSize = (Orientation == Orientation.Horizontal)
                ? ClientSize.Height
                : ClientSize.Width;

            // Stores the space after the splitter, at least Panel2MinSize. For example, 600 - 400
            // = 200.
            SystemPreferences.Instance.StorePreferenceByPath(_prefsPath,
                Math.Max(totalSize - SplitterDistance, Panel2MinSize).ToString(), _prefsType);
        }

        #endregion

        #region Super add-ons

        /// <summary>
        /// Centers the grip along the splitter's long side, offset by one pixel. Example: splitter
        /// left 0, width 300 and grip width 40 give x = 0 + 130 + 1 = 131.
        /// </summary>
        private Point GetGripPosition()
        {
            int y, x;
            if (Orientation == Orientation.Horizontal)
            {
                y = SplitterRectangle.Top;
                x = SplitterRectangle.Left + (SplitterRectangle.Width - _splitGrip.Width) / 2 + 1;
            }
            else
            {
                y = SplitterRectangle.Top + (SplitterRectangle.Height - _splitGrip.Height) / 2 + 1;
                x = SplitterRectangle.Left;
            }
            return new Point(x, y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The grip is drawn after base painting so it sits on top of the splitter.
            base.OnPaint(e);
            var gripPosition = GetGripPosition();
            e.Graphics.DrawImage(_splitGrip, gripPosition);
        }

        #endregion

        #region Standard stuff

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// SplitterWidth 5 set here feeds the min-size and restore arithmetic.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // ApSplitContainer
            // 
            BackColor = Color.FromArgb(75, 109, 130);
            Panel1.BackColor = SystemColors.Control;
            Panel2.BackColor = SystemColors.Control;
            SplitterWidth = 5;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Horizontal or vertical grip image, swapped whenever Orientation is set through this
        /// class.
        /// </summary>
        private Bitmap _splitGrip;
        private string _prefsPath;
        /// <summary>
        /// Used only when storing; restoring reads by path alone.
        /// </summary>
        private PreferencesType _prefsType;
        private System.ComponentModel.IContainer components;
    }
}
