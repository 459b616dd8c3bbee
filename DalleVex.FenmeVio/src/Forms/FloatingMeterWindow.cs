/*
 * Top-level form that hosts one floatable meter control below a merged toolbar and sizes itself
 * around it. DockControl attaches the meter and listens for MinHeightChanged. Resize, resize-end,
 * visibility and min-height events all lead to ResizeControlToForm, which either fills a maximized
 * window or fits the client area to the meter's minimum size plus toolbar and divider, then
 * recomputes MinimumSize. _resizing and _updatingControl stop re-entry while these handlers change
 * the form's own size. The last normal bounds are tracked so that, when a preference key is set,
 * the form closes with them.
 */
using DalleVex.Components;
using FenmeVio.UiModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.UiServices;

namespace DalleVex.FenmeVio.Forms
{
    partial class FloatingMeterWindow : Form
    {
        /// <summary>
        /// Empty means no key was set; OnFormClosed restores the saved bounds only when this is
        /// non-empty.
        /// </summary>
        string _windowPrefKey = "";

        IFloatableMeter _meterControl;
        Size _prevSize;
        /// <summary>
        /// Normal-state bounds: when the window is maximized or minimized, RestoreBounds is stored
        /// instead of Bounds.
        /// </summary>
        System.Drawing.Rectangle _lastFloatingBounds;
        /// <summary>
        /// Re-entry guard for OnResize and OnResizeEnd, because the size changes made inside them
        /// raise resize events again.
        /// </summary>
        bool _resizing;
        /// <summary>
        /// Set while DockControl or ResizeControlToForm change the meter, so ResizeControlToForm
        /// calls raised meanwhile return at once.
        /// </summary>
        bool _updatingControl;
        /// <summary>
        /// Toolbar size when it is visible, Size.Empty when hidden; set by MergeToolbar and added
        /// to the heights in ResizeControlToForm and UpdateMinimumSize.
        /// </summary>
        Size _toolstripSz;

        public FloatingMeterWindow()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        public string WindowPreferenceKeyName
        {
            set => _windowPrefKey = value;
        }

        bool _firstLoad = true;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only the first load captures the starting bounds and _prevSize.
            if (_firstLoad)
            {
                _lastFloatingBounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;

                _prevSize = _lastFloatingBounds.Size;

                Win32ImportMethods.SendMessage(Handle, 0x232, 0, IntPtr.Zero);

                _firstLoad = false;
            }

            prevWindowState = WindowState;
        }

        protected void control_MinHeightChanged(object sender, EventArgs e)
        {
            ResizeControlToForm(false);
        }

        protected override void OnResize(EventArgs e)
        {
            if (_resizing)
                return;

            _resizing = true;
            base.OnResize(e);

            // Refits only on maximize or on a return to normal from maximized or minimized; a
            // drag-resize is handled in OnResizeEnd.
            if ((WindowState == FormWindowState.Maximized) || ((prevWindowState != FormWindowState.Normal) && (WindowState == FormWindowState.Normal)))
            {
                //Categorize this as a resize
                ResizeControlToForm(true);
            }

            prevWindowState = WindowState;
            _resizing = false;
        }

        FormWindowState prevWindowState;
        protected override void OnResizeEnd(EventArgs e)
        {
            // No size change since the last handled resize end, or a re-entrant call: only the
            // bounds are recorded.
            if (Size.Equals(_resizeEndSize) || _resizing)
            {
                _lastFloatingBounds = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
                return;
            }

            _resizing = true;
            base.OnResizeEnd(e);

            //Categorize this as a resize
            ResizeControlToForm(true);

            _resizing = false;

            // Remembered so that a later ResizeEnd with the same size, as raised after a move,
            // skips the refit.
            _resizeEndSize = Size;

            _lastFloatingBounds = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
        }

        Size _resizeEndSize = Size.Empty;
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // With a preference key, the form is put back to its last normal bounds before
            // closing; if it is still not in the normal state, Size is set to the last normal
            // size.
            if (_windowPrefKey.Length > 0)
            {
                this.Bounds = _lastFloatingBounds;
                if (WindowState != FormWindowState.Normal)
                    Size = _prevSize;

            }
            base.OnFormClosed(e);
        }

        private void ResizeControlToForm(bool forceResize)
        {
            //Control does not currently exist
            if (_meterControl == null || 
                //We are updating the meter control
                _updatingControl)
                return;

            this.SuspendLayout();
            _meterControl.Control.SuspendLayout();
            _updatingControl = true;

            // Maximized: the meter takes the whole client area below the toolbar. Otherwise, with
            // MinWidth 200, toolbar 250x25, MinHeight 100 and a visible divider of height 2 with
            // vertical margin 6, ClientSize becomes 250 x (100+25+8) = 250x133.
            if (WindowState == FormWindowState.Maximized)
            {
                _meterControl.ForceResize();
                _meterControl.Control.Size = new Size(ClientSize.Width, ClientSize.Height - _toolstripSz.Height);
            }
            else
            {
                int width = Math.Max(_meterControl.MinWidth, _toolstripSz.Width);
                int height = _meterControl.MinHeight;
                // The divider counts only when visible, which MergeToolbar ties to the toolbar
                // having a visible item.
                int dividerSz = horizontalDivider1.Visible ? horizontalDivider1.Height + horizontalDivider1.Margin.Vertical : 0;

                ClientSize = new Size(width, height + _toolstripSz.Height + dividerSz);
                
                _meterControl.Control.ResumeLayout();
                _meterControl.Control.Size = new Size(width, height);
                if (forceResize || width > Width || height + _toolstripSz.Height > Height)
                {
                    _meterControl.ForceResize();
                }
                else
                {
                    _meterControl.Control.Size = new Size(width, height);
                }

                ClientSize = new Size(ClientSize.Width, ClientSize.Height);
            }

            // _prevSize follows only normal-state sizes; OnFormClosed falls back to it.
            if (WindowState == FormWindowState.Normal)
                _prevSize = Size;

            _updatingControl = false;
            _meterControl.Control.ResumeLayout();
            this.ResumeLayout();

            // MinimumSize is recomputed after each refit with the meter's current font.
            UpdateMinimumSize(false);
        }

        // This function is supposed to be invoked before the form is shown
        public void DockControl(IFloatableMeter control, Control dockedParentControl)
        {
            this.SuspendLayout();
            _updatingControl = true;

            //Resize the form to it's presaved (or current, if it doesn't have any saved state) Floating Bounds
            if (!_lastFloatingBounds.IsEmpty)
                Bounds = _lastFloatingBounds;

            _meterControl = control;
            _meterControl.Control.Visible = false;

            // Removed again in Dispose.
            control.MinHeightChanged += new EventHandler(control_MinHeightChanged);

            Controls.Add(_meterControl.Control);
            _meterControl.Control.Dock = DockStyle.Fill;
            _meterControl.Control.BringToFront();

            _meterControl.Control.Visible = true;

            _updatingControl = false;

            // True makes UpdateMinimumSize measure the meter under the form's font.
            UpdateMinimumSize(true);

            this.ResumeLayout();
            // Called after _updatingControl is cleared, since ResizeControlToForm returns early
            // while it is set.
            ResizeControlToForm(true);
        }

        private void UpdateMinimumSize(bool setMinimumFont)
        {
            Font savedFont = null;
            // With setMinimumFont, the meter temporarily takes the form font so the minimum is
            // measured under that font; the saved font is put back at the end.
            if (setMinimumFont)
            {
                savedFont = _meterControl.MeterFont;
                _meterControl.MeterFont = this.Font;
            }

            // When the meter font is larger than the form font, MinimumSize is left as it was.
            if (_meterControl.MeterFont.Size <= Font.Size)
            {
                // Width estimate: 30 when the toolbar is visible, plus each visible item's width
                // and left and right padding. Two items 40 and 60 wide with padding 2 on each side
                // give 30+44+64 = 138, so the minimum width is max(MinWidth, 138).
                int toolbarPadding = apToolStrip1.Visible ? 10 * 3 : 0;
                foreach (ToolStripItem item in apToolStrip1.Items)
                {
                    if (item.Visible)
                        toolbarPadding += item.Padding.Left + item.Bounds.Width + item.Padding.Right;
                }
                MinimumSize = new Size(Math.Max(_meterControl.MinWidth, toolbarPadding), _meterControl.MinHeight + _toolstripSz.Height);
            }

            if (setMinimumFont)
                _meterControl.MeterFont = savedFont;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Refits each time the form becomes visible.
            if (Visible)
                ResizeControlToForm(true);
        }

        internal void MergeToolbar(ToolStrip tb)
        {
            if (tb != null)
            {
                ToolStripManager.Merge(tb, apToolStrip1);
            }

            // Toolbar and divider are shown only if at least one item is visible; otherwise
            // _toolstripSz becomes Empty so the height calculations ignore the toolbar.
            var visible = false;
            foreach (ToolStripItem tsi in apToolStrip1.Items)
            {
                if (tsi.Visible)
                {
                    visible = true;
                    break;
                }
            }
            // don't show toolbar if it's empty
            apToolStrip1.Visible = visible;
            horizontalDivider1.Visible = visible;
            _toolstripSz = visible ? apToolStrip1.Size : Size.Empty;
        }

        internal void UndoMergeToolbar()
        {
            ToolStripManager.RevertMerge(apToolStrip1);
            // Visibility here follows the item count only.
            apToolStrip1.Visible = apToolStrip1.Items.Count > 0;
        }

        #region Disposal

        private bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            // The disposed flag turns repeated Dispose calls into no-ops, and base.Dispose sits in
            // finally so it still runs if component disposal throws.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }

                        ToolStripManager.RevertMerge(apToolStrip1);	//Undo toolstrip merge
                        if (_meterControl != null)
                        {
                            // Removing with a new delegate instance works because delegates
                            // compare equal by target and method.
                            _meterControl.MinHeightChanged -= new EventHandler(control_MinHeightChanged);
                            _meterControl = null;
                        }

                    }
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion Disposal
    }
}
