using DalleVex.FenmeVio.Services;
using DalleVex.API;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Table layout panel that stops window redrawing while its layout is suspended and allows
    /// nested suspend and resume calls.
    /// </summary>
    public class ApTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Nesting depth; redraw changes only on the outermost suspend and the matching last
        /// resume.
        /// </summary>
        private int _layoutSuspended = 0;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Cuts flicker by doing all painting in WM_PAINT and drawing through a back buffer.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.OptimizedDoubleBuffer, true);
            
        }

        public new void SuspendLayout()
        {
            // Only the first suspend turns redraw off; later ones just raise the count.
            if (0 == _layoutSuspended++)
            {
                SetRedraw(false);
            }
        }

        public new void ResumeLayout(bool performLayout)
        {
            // Each resume must pair with a suspend; an extra one makes the count negative and
            // redraw never comes back on.
            _layoutSuspended--;
            if (0 == _layoutSuspended)
            {
                SetRedraw(true, performLayout);
            }
        }

        public new void ResumeLayout()
        {
            ResumeLayout(true);
        }

        public new void PerformLayout()
        {
            // Layout requests while suspended are dropped; the final resume lays out instead.
            if (0 == _layoutSuspended)
            {
                base.PerformLayout();
            }
        }

        /// <summary>
        /// Walks the whole control tree and sets docked dividers inside table panels to 1 pixel
        /// wide, without looking inside the dividers themselves.
        /// </summary>
        private static void ResizeDividers(ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c is HorizontalDivider splitter && splitter.Dock != DockStyle.None && splitter.Parent is TableLayoutPanel)
                {
                    splitter.Width = 1;
                }
                else
                {
                    ResizeDividers(c.Controls);
                }
            }
        }

        private void SetRedraw(bool redraw, bool performLayout = false)
        {
            if (redraw)
            {
                ResizeDividers(Controls);
                
                // Flushes pending layout events and triggers LayoutEngine
                base.ResumeLayout(performLayout);

                // [WI:4067] Only send message when run-time. this stops the controls from failing to resize when the tab is being 
                //  displayed for the first time while after a prior tab was being edited (WM_SETREDRAW will prevent WM_SETBOUNDS)
                if (InstanceMgr.IsRunning)
                {
                    // re-enable win redraw flag.

                    // computed layout may have not changed size, but we need to redraw changes
                    NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                    // The parent is invalidated too, because painting was blocked while redraw was
                    // off and areas beyond this panel can be out of date.
                    if (this.Parent != null)
                        this.Parent.Invalidate(true);
                }                
            }
            else
            {
                // Postpones layout until ResumeLayout() is called
                base.SuspendLayout();

                // [WI:4067] Only send message when run-time. this stops the controls from failing to resize when the tab is being 
                //  displayed for the first time while after a prior tab was being edited (WM_SETREDRAW will prevent WM_SETBOUNDS)
                if (InstanceMgr.IsRunning)
                {
                    // disable redraw. User can watch it resize!
                    NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this window and its children bottom to top
                // with double buffering, which cuts flicker when nested controls change.
                cp.ExStyle |= NativeMethods.WS_EX_COMPOSITED;
                return cp;
            }
        }
    }

    public static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// WM_SETREDRAW: a wParam of 0 stops the window from redrawing, and 1 lets it redraw again.
        /// </summary>
        public static int WM_SETREDRAW = 0x0b;

        public static int WS_EX_COMPOSITED = 0x02000000;
    }
}
