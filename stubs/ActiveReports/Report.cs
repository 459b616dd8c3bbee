// Stand-in for DataDynamics ActiveReports: the report (ActiveReport) with its sections, page settings, style sheet
// and events; Run() lays the sections out over the data source and pages them into the report's Document.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports.Document;
using ARDocument = DataDynamics.ActiveReports.Document.Document;

namespace DataDynamics.ActiveReports
{
    public enum TextAlignment { Left, Center, Right, Justify }
    public enum SizeModes { Clip, Stretch, Zoom }
    public enum PictureAlignment { TopLeft, TopRight, Center, BottomLeft, BottomRight }
    public enum NewPage { None, Before, After, BeforeAfter }
    /// <summary>Whether a group header is printed again at the top of each page its group continues on.</summary>
    public enum RepeatStyle { None, OnPage, OnPageIncludeNoDetail }
    public enum BorderLineStyle { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, ThickSolid }

    /// <summary>Page margins in inches.</summary>
    public class Margins
    {
        public float Left { get; set; } = 1f;
        public float Right { get; set; } = 1f;
        public float Top { get; set; } = 1f;
        public float Bottom { get; set; } = 1f;
    }

    /// <summary>Paper size (inches), margins and orientation of a report's pages.</summary>
    public class PageSettings
    {
        public Margins Margins { get; } = new Margins();
        public float PaperWidth { get; set; } = 8.5f;
        public float PaperHeight { get; set; } = 11f;
        public PageOrientation Orientation { get; set; } = PageOrientation.Default;

        /// <summary>The page size as printed: landscape puts the longer side across, portrait down.</summary>
        internal SizeF PrintedSize
        {
            get
            {
                float small = Math.Min(PaperWidth, PaperHeight), large = Math.Max(PaperWidth, PaperHeight);
                switch (Orientation)
                {
                    case PageOrientation.Landscape: return new SizeF(large, small);
                    case PageOrientation.Portrait: return new SizeF(small, large);
                    default: return new SizeF(PaperWidth, PaperHeight);
                }
            }
        }
    }

    /// <summary>The sections of a report in print order, found by name.</summary>
    public class SectionCollection : Collection<Section>
    {
        readonly ActiveReport owner;
        internal SectionCollection(ActiveReport owner) { this.owner = owner; }

        public Section this[string name]
        {
            get
            {
                foreach (Section s in this)
                    if (string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                        return s;
                return null;
            }
        }

        protected override void InsertItem(int index, Section item)
        {
            item.Report = owner;
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Report = null;
            base.RemoveItem(index);
        }

        internal T First<T>() where T : Section
        {
            foreach (Section s in this)
                if (s is T t)
                    return t;
            return null;
        }
    }

    /// <summary>
    /// A report: sections of controls laid out over the records of its data source. Run() raises ReportStart,
    /// DataInitialize, PageStart and each section's Format while it fills Document with pages.
    /// </summary>
    public class ActiveReport : Component, ISupportInitialize
    {
        int initializing;

        public ActiveReport()
        {
            Sections = new SectionCollection(this);
        }

        public SectionCollection Sections { get; }
        public PageSettings PageSettings { get; } = new PageSettings();
        public DDCssLib.StyleSheet StyleSheet { get; } = new DDCssLib.StyleSheet();
        public ARDocument Document { get; } = new ARDocument("ARNet Document");

        /// <summary>Width of the report's sections in inches.</summary>
        public float PrintWidth { get; set; } = 6.5f;

        /// <summary>The records: an XMLDataSource, or null for a report that prints its detail once.</summary>
        public object DataSource { get; set; }

        /// <summary>An image drawn behind the content of every page, zoomed to the paper.</summary>
        public Image Watermark { get; set; }

        public bool MasterReport { get; set; } = true;
        public object UserData { get; set; }

        /// <summary>The number of the page being printed, from 1.</summary>
        public int PageNumber { get; internal set; }

        public event EventHandler ReportStart;
        public event EventHandler DataInitialize;
        public event EventHandler PageStart;

        /// <summary>Formats the report over its data and puts the pages into Document (replacing earlier ones).</summary>
        public void Run()
        {
            CheckInitialized();
            new ReportEngine(this, DateTime.Now).RunToDocument();
        }

        internal void CheckInitialized()
        {
            if (initializing > 0)
                throw new InvalidOperationException("The report '" + GetType().Name + "' cannot run before EndInit.");
            foreach (Section s in Sections)
                foreach (ARControl c in s.Controls)
                    if (c.Initializing)
                        throw new InvalidOperationException("The control '" + c.Name + "' cannot print before EndInit.");
        }

        internal void OnReportStart() => ReportStart?.Invoke(this, EventArgs.Empty);
        internal void OnDataInitialize() => DataInitialize?.Invoke(this, EventArgs.Empty);
        internal void OnPageStart() => PageStart?.Invoke(this, EventArgs.Empty);

        void ISupportInitialize.BeginInit() { initializing++; }
        void ISupportInitialize.EndInit() { if (initializing > 0) initializing--; }

        /// <summary>Disposes the controls of every section and lets go of the data.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Section s in Sections)
                    foreach (ARControl c in new List<ARControl>(s.Controls))
                        c.Dispose();
                DataSource = null;
                Watermark = null;
            }
            base.Dispose(disposing);
        }
    }
}

namespace DDCssLib
{
    /// <summary>A named rule of CSS-like declarations ("font-size: 10pt; color: Black"), optionally based on another rule.</summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string declarations, string name) : this(declarations, name, null) { }

        public StyleSheetRule(string declarations, string name, string baseRule)
        {
            Text = declarations ?? "";
            Name = name;
            BaseRule = baseRule;
        }

        public string Text { get; }
        public string Name { get; }
        public string BaseRule { get; }
    }

    /// <summary>The report's style rules; controls take the "Normal" rule under their own Style.</summary>
    public class StyleSheet : Collection<StyleSheetRule>
    {
        public StyleSheetRule this[string name]
        {
            get
            {
                StyleSheetRule found = null;
                foreach (StyleSheetRule r in this)
                    if (string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase))
                        found = r;
                return found;
            }
        }
    }
}
