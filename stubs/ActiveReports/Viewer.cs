// Stand-in for DataDynamics ActiveReports: the WinForms viewer (Viewer) that shows a Document's pages one at a time
// or several side by side, with a table of contents, a find dialog and a toolbar of tools that callers can
// rearrange (Toolbar namespace: tools, buttons, separators and the click event).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Toolbar;
using ARDocument = DataDynamics.ActiveReports.Document.Document;
using ToolButton = DataDynamics.ActiveReports.Toolbar.Button;

namespace DataDynamics.ActiveReports.Toolbar
{
    /// <summary>DefaultButton shows its image (or caption), PushButton image and caption, ToggleButton stays pressed.</summary>
    public enum ButtonStyle { DefaultButton, PushButton, ToggleButton }

    public abstract class Tool : Component
    {
        int id, imageIndex = -1;
        string caption, toolTip;
        bool enabled = true, visible = true;

        public int Id { get => id; set { id = value; OnChanged(); } }
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        /// <summary>Index of the tool's image in the toolbar's image list; -1 for none.</summary>
        public int ImageIndex { get => imageIndex; set { imageIndex = value; OnChanged(); } }

        internal event EventHandler Changed;
        internal ToolsCollection Owner { get; set; }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>A disposed tool leaves its toolbar.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Owner?.Remove(this);
            base.Dispose(disposing);
        }
    }

    public class Button : Tool
    {
        ButtonStyle buttonStyle;
        public ButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; OnChanged(); } }
    }

    public class Separator : Tool { }

    /// <summary>The tools of a toolbar in order; any change redraws the toolbar.</summary>
    public class ToolsCollection : Collection<Tool>
    {
        internal event EventHandler Changed;

        public Tool ToolById(int id) => this.FirstOrDefault(t => t.Id == id);

        protected override void InsertItem(int index, Tool item)
        {
            item.Owner?.Remove(item);
            base.InsertItem(index, item);
            Hook(item);
            OnChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            Unhook(this[index]);
            base.RemoveItem(index);
            OnChanged(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, Tool item)
        {
            Unhook(this[index]);
            base.SetItem(index, item);
            Hook(item);
            OnChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (Tool t in this) Unhook(t);
            base.ClearItems();
            OnChanged(this, EventArgs.Empty);
        }

        void Hook(Tool t) { t.Owner = this; t.Changed += OnChanged; }
        void Unhook(Tool t) { t.Owner = null; t.Changed -= OnChanged; }
        void OnChanged(object sender, EventArgs e) => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(Tool tool) { Tool = tool; }
        public Tool Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
}

namespace DataDynamics.ActiveReports.Viewer
{
    public enum ViewType { Normal, MultiplePages }
    public enum ToolbarRenderMode { System, Professional }

    /// <summary>Which page the viewer shows and how: one page at Zoom, or MultiplePageRows x MultiplePageCols pages.</summary>
    public class ReportView
    {
        int currentPage, cols = 2, rows = 1;
        ViewType viewType;
        float zoom = 1f;

        public int CurrentPage { get => currentPage; set { currentPage = value; OnChanged(); } }
        public int MultiplePageCols { get => cols; set { cols = Math.Max(1, value); OnChanged(); } }
        public int MultiplePageRows { get => rows; set { rows = Math.Max(1, value); OnChanged(); } }
        public ViewType ViewType { get => viewType; set { viewType = value; OnChanged(); } }
        /// <summary>
        /// Zoom is internal in this stub, so code outside the assembly cannot set it, unlike the
        /// ActiveReports ReportViewer, whose Zoom is public. Here it is clamped to 0.1–8, where 1
        /// draws the page at the screen's DPI (actual size).
        /// </summary>
        internal float Zoom { get => zoom; set { zoom = Math.Max(0.1f, Math.Min(8f, value)); OnChanged(); } }

        internal event EventHandler Changed;
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The pane beside the pages that lists them (with the first text under each page's header) to jump to.</summary>
    public class TableOfContents
    {
        bool enabled = true;
        string text = "Table Of Contents";
        int width = 200;

        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public string Text { get => text; set { text = value; OnChanged(); } }
        public int Width { get => width; set { width = value; OnChanged(); } }

        internal event EventHandler Changed;
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The viewer's toolbar: its tools, the images they name by index, font and look.</summary>
    public class ViewerToolbar
    {
        readonly Viewer viewer;
        ToolbarRenderMode renderMode;

        internal ViewerToolbar(Viewer viewer)
        {
            this.viewer = viewer;
            Strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            Tools.Changed += (s, e) => Rebuild();
        }

        public ToolsCollection Tools { get; } = new ToolsCollection();
        public ImageList Images { get; } = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public Font Font { get => Strip.Font; set => Strip.Font = value; }

        public ToolbarRenderMode RenderMode
        {
            get => renderMode;
            set
            {
                renderMode = value;
                Strip.RenderMode = value == ToolbarRenderMode.System ? ToolStripRenderMode.System : ToolStripRenderMode.Professional;
            }
        }

        internal ToolStrip Strip { get; }

        internal void Rebuild()
        {
            Strip.SuspendLayout();
            Strip.Items.Clear();
            foreach (Tool tool in Tools)
            {
                if (tool is Separator)
                {
                    Strip.Items.Add(new ToolStripSeparator { Visible = tool.Visible });
                    continue;
                }
                var style = (tool as ToolButton)?.ButtonStyle ?? ButtonStyle.DefaultButton;
                Image image = tool.ImageIndex >= 0 && tool.ImageIndex < Images.Images.Count ? Images.Images[tool.ImageIndex] : null;
                var item = new ToolStripButton(tool.Caption, image)
                {
                    ToolTipText = tool.ToolTip, Enabled = tool.Enabled, Visible = tool.Visible, CheckOnClick = style == ButtonStyle.ToggleButton,
                    DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text :
                                   style == ButtonStyle.PushButton ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image
                };
                Tool clicked = tool;
                item.Click += (s, e) => viewer.OnToolClicked(clicked);
                Strip.Items.Add(item);
            }
            Strip.ResumeLayout();
        }
    }

    /// <summary>Shows a report's Document: pages drawn as printed, a toolbar to print, find, zoom and move between pages.</summary>
    public class Viewer : UserControl
    {
        // Ids of the built-in tools.
        const int RefreshId = 1, PrintId = 2, FindId = 4, SinglePageId = 5, MultiplePagesId = 6, ZoomOutId = 7, ZoomInId = 8,
                  FirstPageId = 9, PreviousPageId = 10, NextPageId = 11, LastPageId = 12, DesignId = 19, ContentsId = 20, PreviewId = 22;

        readonly PageView pageView;
        readonly Panel tocPanel;
        readonly System.Windows.Forms.Label tocTitle;
        readonly ListBox tocList;
        ARDocument document;
        int tabTitleLength = 35;

        public Viewer()
        {
            Toolbar = new ViewerToolbar(this);
            pageView = new PageView(this) { Dock = DockStyle.Fill };
            tocTitle = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft };
            tocList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            tocList.SelectedIndexChanged += (s, e) => { if (tocList.SelectedIndex >= 0) ShowPage(tocList.SelectedIndex); };
            tocPanel = new Panel { Dock = DockStyle.Left };
            tocPanel.Controls.Add(tocList);
            tocPanel.Controls.Add(tocTitle);
            Controls.Add(pageView);
            Controls.Add(tocPanel);
            Controls.Add(Toolbar.Strip);

            AddTool(RefreshId, "Refresh");
            AddSeparator();
            AddTool(PrintId, "Print");
            AddSeparator();
            AddTool(FindId, "Find");
            AddSeparator();
            AddTool(SinglePageId, "Single Page");
            AddTool(MultiplePagesId, "Multiple Pages");
            AddSeparator();
            AddTool(ZoomOutId, "Zoom Out");
            AddTool(ZoomInId, "Zoom In");
            AddSeparator();
            AddTool(FirstPageId, "First Page");
            AddTool(PreviousPageId, "Previous Page");
            AddTool(NextPageId, "Next Page");
            AddTool(LastPageId, "Last Page");
            AddSeparator();
            AddTool(DesignId, "Design");
            AddTool(ContentsId, "Contents");
            AddSeparator();
            AddTool(PreviewId, "Preview");

            ReportViewer.Changed += (s, e) => pageView.UpdateView();
            TableOfContents.Changed += (s, e) => UpdateContents();
            UpdateContents();
        }

        void AddTool(int id, string caption) => Toolbar.Tools.Add(new ToolButton { Id = id, Caption = caption, ToolTip = caption });
        void AddSeparator() => Toolbar.Tools.Add(new Separator());

        public ViewerToolbar Toolbar { get; }
        public ReportView ReportViewer { get; } = new ReportView();
        public TableOfContents TableOfContents { get; } = new TableOfContents();

        /// <summary>Longest text of a contents entry, in characters.</summary>
        public int TabTitleLength { get => tabTitleLength; set { tabTitleLength = value; UpdateContents(); } }

        public event ToolClickEventHandler ToolClick;

        public ARDocument Document
        {
            get => document;
            set
            {
                if (document != null) document.Pages.Changed -= OnPagesChanged;
                document = value;
                if (document != null) document.Pages.Changed += OnPagesChanged;
                pageView.ClearHighlight();
                ShowPage(0);
                UpdateContents();
            }
        }

        void OnPagesChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => OnPagesChanged(sender, e)));
            else
            {
                ShowPage(ReportViewer.CurrentPage);
                UpdateContents();
            }
        }

        internal int PageCount => document?.Pages.Count ?? 0;

        /// <summary>Pages the view moves by: one, or a screenful of pages side by side.</summary>
        int Step => ReportViewer.ViewType == ViewType.MultiplePages ? ReportViewer.MultiplePageRows * ReportViewer.MultiplePageCols : 1;

        internal void ShowPage(int index)
        {
            index = Math.Max(0, Math.Min(index, PageCount - 1));
            if (document != null) document.CurrentPageIndex = index;
            ReportViewer.CurrentPage = index;
        }

        /// <summary>Finds text (ignoring case) after the last find, page by page, wrapping round once.</summary>
        internal bool Find(string text)
        {
            if (string.IsNullOrEmpty(text) || PageCount == 0)
                return false;
            int startPage = pageView.HighlightPage >= 0 ? pageView.HighlightPage : ReportViewer.CurrentPage;
            int startItem = pageView.HighlightPage >= 0 ? pageView.HighlightItem + 1 : 0;
            for (int n = 0; n <= PageCount; n++)
            {
                int p = (startPage + n) % PageCount;
                var items = document.Pages[p].Items;
                for (int i = n == 0 ? startItem : 0; i < items.Count; i++)
                {
                    if (items[i] is TextItem t && t.Text != null && t.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        pageView.SetHighlight(p, i, t.Bounds);
                        ShowPage(ReportViewer.ViewType == ViewType.MultiplePages ? p - p % Step : p);
                        return true;
                    }
                }
            }
            pageView.ClearHighlight();
            return false;
        }

        public void ShowFindDialog()
        {
            var form = new FindDialog(this);
            form.Show(FindForm() ?? (IWin32Window)this);
        }

        internal void OnToolClicked(Tool tool)
        {
            switch (tool.Id)
            {
                case RefreshId: UpdateContents(); pageView.UpdateView(); break;
                case PrintId: document?.Print(true, true, false); break;
                case FindId: ShowFindDialog(); break;
                case SinglePageId: ReportViewer.ViewType = ViewType.Normal; break;
                case MultiplePagesId: ReportViewer.ViewType = ViewType.MultiplePages; ShowPage(ReportViewer.CurrentPage - ReportViewer.CurrentPage % Step); break;
                case ZoomOutId: ReportViewer.ViewType = ViewType.Normal; ReportViewer.Zoom /= 1.25f; break;
                case ZoomInId: ReportViewer.ViewType = ViewType.Normal; ReportViewer.Zoom *= 1.25f; break;
                case FirstPageId: ShowPage(0); break;
                case PreviousPageId: ShowPage(ReportViewer.CurrentPage - Step); break;
                case NextPageId: if (ReportViewer.CurrentPage + Step < PageCount) ShowPage(ReportViewer.CurrentPage + Step); break;
                case LastPageId: ShowPage(PageCount - 1 - (PageCount - 1) % Step); break;
                case ContentsId: TableOfContents.Enabled = !TableOfContents.Enabled; break;
                case PreviewId: ReportViewer.ViewType = ViewType.Normal; ReportViewer.Zoom = 1f; break;
            }
            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }

        void UpdateContents()
        {
            tocPanel.Visible = TableOfContents.Enabled;
            tocPanel.Width = TableOfContents.Width;
            tocTitle.Text = TableOfContents.Text;
            tocList.BeginUpdate();
            tocList.Items.Clear();
            for (int i = 0; i < PageCount; i++)
            {
                Page page = document.Pages[i];
                string first = page.Items.OfType<TextItem>().Where(t => !string.IsNullOrWhiteSpace(t.Text) && t.Bounds.Top >= page.BodyTop - 0.001f)
                                       .OrderBy(t => t.Bounds.Top).ThenBy(t => t.Bounds.Left).Select(t => t.Text.Trim()).FirstOrDefault() ?? "";
                string entry = string.Format("{0}: {1}", i + 1, first.Replace('\n', ' ').Replace('\r', ' '));
                if (tabTitleLength > 3 && entry.Length > tabTitleLength)
                    entry = entry.Substring(0, tabTitleLength - 3) + "...";
                tocList.Items.Add(entry);
            }
            tocList.EndUpdate();
        }

        /// <summary>The area where the pages are drawn, scrolled when a single page is larger than it.</summary>
        sealed class PageView : ScrollableControl
        {
            const int Gap = 12;
            readonly Viewer viewer;
            RectangleF highlight;

            internal PageView(Viewer viewer)
            {
                this.viewer = viewer;
                AutoScroll = true;
                BackColor = SystemColors.AppWorkspace;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }

            internal int HighlightPage { get; private set; } = -1;
            internal int HighlightItem { get; private set; }

            internal void SetHighlight(int page, int item, RectangleF bounds)
            {
                HighlightPage = page;
                HighlightItem = item;
                highlight = bounds;
                Invalidate();
            }

            internal void ClearHighlight()
            {
                HighlightPage = -1;
                Invalidate();
            }

            internal void UpdateView()
            {
                Size min = Size.Empty;
                if (viewer.ReportViewer.ViewType == ViewType.Normal && viewer.PageCount > 0)
                {
                    Page page = viewer.document.Pages[Math.Min(viewer.ReportViewer.CurrentPage, viewer.PageCount - 1)];
                    float ppi = DeviceDpi() * viewer.ReportViewer.Zoom;
                    min = new Size((int)(page.Width * ppi) + 2 * Gap, (int)(page.Height * ppi) + 2 * Gap);
                }
                AutoScrollMinSize = min;
                Invalidate();
            }

            float DeviceDpi()
            {
                if (!IsHandleCreated) return 96f;
                using (Graphics g = CreateGraphics()) return g.DpiX;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                int count = viewer.PageCount;
                if (count == 0) return;
                Graphics g = e.Graphics;
                float dpi = g.DpiX;
                ReportView view = viewer.ReportViewer;
                int current = Math.Max(0, Math.Min(view.CurrentPage, count - 1));
                if (view.ViewType == ViewType.MultiplePages)
                {
                    int cols = view.MultiplePageCols, rows = view.MultiplePageRows;
                    float cellW = (float)ClientSize.Width / cols, cellH = (float)ClientSize.Height / rows;
                    for (int k = 0; k < rows * cols && current + k < count; k++)
                    {
                        Page page = viewer.document.Pages[current + k];
                        float scale = Math.Min((cellW - 2 * Gap) / page.Width, (cellH - 2 * Gap) / page.Height);
                        if (scale <= 0) continue;
                        var target = new RectangleF((k % cols) * cellW + (cellW - page.Width * scale) / 2,
                                                    (k / cols) * cellH + (cellH - page.Height * scale) / 2, page.Width * scale, page.Height * scale);
                        DrawPage(g, page, target, dpi, current + k);
                    }
                }
                else
                {
                    Page page = viewer.document.Pages[current];
                    float ppi = dpi * view.Zoom;
                    float w = page.Width * ppi, h = page.Height * ppi;
                    var target = new RectangleF(Math.Max(Gap, (ClientSize.Width - w) / 2) + AutoScrollPosition.X, Gap + AutoScrollPosition.Y, w, h);
                    DrawPage(g, page, target, dpi, current);
                }
            }

            void DrawPage(Graphics g, Page page, RectangleF target, float dpi, int index)
            {
                g.FillRectangle(Brushes.DimGray, target.X + 3, target.Y + 3, target.Width, target.Height);
                g.FillRectangle(Brushes.White, target);
                PageRenderer.Draw(g, page, target, dpi, index == HighlightPage ? highlight : (RectangleF?)null);
            }

            protected override void OnMouseDoubleClick(MouseEventArgs e)
            {
                base.OnMouseDoubleClick(e);
                ReportView view = viewer.ReportViewer;
                if (view.ViewType != ViewType.MultiplePages) return;
                int col = e.X * view.MultiplePageCols / Math.Max(1, ClientSize.Width), row = e.Y * view.MultiplePageRows / Math.Max(1, ClientSize.Height);
                int index = view.CurrentPage + row * view.MultiplePageCols + col;
                if (index < viewer.PageCount)
                {
                    view.ViewType = ViewType.Normal;
                    viewer.ShowPage(index);
                }
            }
        }

        /// <summary>The find dialog: finds the next text on the pages that contains what is typed.</summary>
        sealed class FindDialog : Form
        {
            internal FindDialog(Viewer viewer)
            {
                Text = "Find";
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                StartPosition = FormStartPosition.CenterParent;
                ClientSize = new Size(320, 64);
                var box = new System.Windows.Forms.TextBox { Left = 8, Top = 8, Width = 220 };
                var next = new System.Windows.Forms.Button { Text = "Find Next", Left = 236, Top = 6, Width = 76 };
                var status = new System.Windows.Forms.Label { Left = 8, Top = 38, Width = 300 };
                next.Click += (s, e) => status.Text = viewer.Find(box.Text) ? "" : "\"" + box.Text + "\" was not found.";
                AcceptButton = next;
                Controls.AddRange(new Control[] { box, next, status });
            }
        }
    }
}
