// Stand-in for DataDynamics ActiveReports: the report engine behind ActiveReport.Run. It walks the data source's
// records through the sections (report header, group headers on each change of their DataField, detail, group
// footers, report footer), fills the controls from each record, raises Format, lays the controls out (text grows to
// fit and pushes what is below it down, subreports print their own records inline) and pages the bands, with page
// header and footer on every page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    internal enum BandKind { Other, Detail, GroupHeader }

    /// <summary>A printed section: its items (inches from the band's top-left) and height.</summary>
    internal sealed class Band
    {
        public float Height;
        public readonly List<RenderItem> Items = new List<RenderItem>();
        public bool KeepTogether;
        public NewPage NewPage;
        public BandKind Kind;
    }

    internal sealed class ReportEngine
    {
        const float Epsilon = 0.0005f;
        readonly ActiveReport report;
        readonly XMLDataSource data;
        readonly DateTime runTime;

        internal ReportEngine(ActiveReport report, DateTime runTime)
        {
            this.report = report;
            this.runTime = runTime;
            data = report.DataSource as XMLDataSource;
            // Only an XMLDataSource is accepted in this stub, and any other source throws.
            // ActiveReports also binds reports to other sources, such as a DataSet or a data
            // reader.
            if (report.DataSource != null && data == null)
                throw new NotSupportedException("Reports read their records from an XMLDataSource; " + report.DataSource.GetType().Name + " is not one.");
        }

        /// <summary>Runs the report into its Document, one page after another.</summary>
        internal void RunToDocument()
        {
            report.Document.Pages.Clear();
            var pager = new Pager(this, report);
            Produce(pager.Add, pager.SetActiveHeader);
            pager.Finish();
        }

        /// <summary>Runs the report as a subreport: its bands stacked, without pages.</summary>
        internal List<Band> RunToBands()
        {
            var bands = new List<Band>();
            Produce(bands.Add, null);
            return bands;
        }

        /// <summary>
        /// Emits the bands of the report in order. Group headers pair with group footers from the outside in (the
        /// first header with the last footer); activeHeader, if given, tells the pager which group headers are open.
        /// </summary>
        void Produce(Action<Band> emit, Action<int, GroupHeader> activeHeader)
        {
            report.OnReportStart();
            if (data != null) data.CurrentPosition = 0;
            report.OnDataInitialize();

            var headers = report.Sections.OfType<GroupHeader>().ToList();
            var footers = report.Sections.OfType<GroupFooter>().ToList();
            GroupFooter FooterOf(int level) => level < footers.Count ? footers[footers.Count - 1 - level] : null;
            Detail detail = report.Sections.First<Detail>();

            Emit(emit, report.Sections.First<ReportHeader>(), BandKind.Other);
            if (data == null)
            {
                for (int g = 0; g < headers.Count; g++) { Emit(emit, headers[g], BandKind.GroupHeader); activeHeader?.Invoke(g, headers[g]); }
                Emit(emit, detail, BandKind.Detail);
                for (int g = headers.Count - 1; g >= 0; g--) { activeHeader?.Invoke(g, null); Emit(emit, FooterOf(g), BandKind.Other); }
            }
            else
            {
                var keys = new string[headers.Count];
                for (int i = 0; i < data.Count; i++)
                {
                    data.CurrentPosition = i;
                    XmlNode node = data.NodeList[i];
                    int changed = headers.Count;
                    for (int g = 0; g < headers.Count && changed == headers.Count; g++)
                        if (i == 0 || FieldValue(node, headers[g].DataField) != keys[g])
                            changed = g;
                    if (i > 0 && changed < headers.Count)
                    {
                        data.CurrentPosition = i - 1;
                        for (int g = headers.Count - 1; g >= changed; g--) { activeHeader?.Invoke(g, null); Emit(emit, FooterOf(g), BandKind.Other); }
                        data.CurrentPosition = i;
                    }
                    for (int g = changed; g < headers.Count; g++)
                    {
                        keys[g] = FieldValue(node, headers[g].DataField);
                        Emit(emit, headers[g], BandKind.GroupHeader);
                        activeHeader?.Invoke(g, headers[g]);
                    }
                    Emit(emit, detail, BandKind.Detail);
                }
                if (data.Count > 0)
                {
                    data.CurrentPosition = data.Count - 1;
                    for (int g = headers.Count - 1; g >= 0; g--) { activeHeader?.Invoke(g, null); Emit(emit, FooterOf(g), BandKind.Other); }
                }
                data.CurrentPosition = data.Count;
            }
            Emit(emit, report.Sections.First<ReportFooter>(), BandKind.Other);
        }

        void Emit(Action<Band> emit, Section section, BandKind kind)
        {
            Band band = Format(section, kind);
            if (band != null)
                emit(band);
        }

        static string FieldValue(XmlNode node, string xpath)
        {
            if (node == null || string.IsNullOrEmpty(xpath))
                return "";
            XmlNode found = node.SelectSingleNode(xpath);
            return found == null ? null : found is XmlAttribute || found is XmlText ? found.Value : found.InnerText;
        }

        /// <summary>Fills the section's controls from the current record, raises Format and lays it out; null when hidden.</summary>
        internal Band Format(Section section, BandKind kind)
        {
            if (section == null)
                return null;
            XmlNode node = data?.CurrentNode;
            if (node != null)
                Bind(section, node);
            section.OnFormat();
            if (!section.Visible)
                return null;
            return Layout(section, kind);
        }

        static void Bind(Section section, XmlNode node)
        {
            foreach (ARControl c in section.Controls)
            {
                if (string.IsNullOrEmpty(c.DataField))
                    continue;
                switch (c)
                {
                    case TextBox t:
                        t.Text = FieldValue(node, c.DataField);
                        break;
                    case Picture p:
                        // A picture field holds the image's bytes as base64 text; other values leave the image as set.
                        Image image = ImageFromBase64(FieldValue(node, c.DataField));
                        if (image != null) p.Image = image;
                        break;
                    case SubReport s when s.Report != null:
                        s.Report.DataSource = XMLDataSource.FromNodes(node, c.DataField);
                        break;
                }
            }
        }

        static Image ImageFromBase64(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length < 16 || text.Length % 4 != 0 || !Regex.IsMatch(text, @"^[A-Za-z0-9+/\s]+=*$"))
                return null;
            try
            {
                return Image.FromStream(new MemoryStream(Convert.FromBase64String(text)));
            }
            catch (ArgumentException)   // base64 text that is not an image
            {
                return null;
            }
        }

        sealed class Placed
        {
            public float OrigBottom, Shift;
        }

        /// <summary>
        /// Lays the visible controls out top to bottom. A control that grew or shrank moves the controls below it
        /// by as much (taking the nearest controls above each one); the section fits its content as CanGrow and
        /// CanShrink allow.
        /// </summary>
        Band Layout(Section section, BandKind kind)
        {
            var band = new Band { KeepTogether = section.KeepTogether, NewPage = section.NewPage, Kind = kind };
            var placed = new List<Placed>();
            float natural = 0f;
            foreach (ARControl c in section.Controls.Where(x => x.Visible).OrderBy(x => x.Top).ThenBy(x => x.Left).ToList())
            {
                float offset = 0f, nearest = float.MinValue;
                foreach (Placed p in placed)
                {
                    if (p.OrigBottom > c.Top + Epsilon) continue;
                    if (p.OrigBottom > nearest + Epsilon) { nearest = p.OrigBottom; offset = p.Shift; }
                    else if (Math.Abs(p.OrigBottom - nearest) <= Epsilon) offset = Math.Max(offset, p.Shift);
                }
                var items = new List<RenderItem>();
                float height = LayoutControl(c, items);
                float top = c.Top + offset;
                foreach (RenderItem item in items)
                    item.Bounds.Offset(c.Left, top);
                band.Items.AddRange(items);
                placed.Add(new Placed { OrigBottom = c.Top + c.Height, Shift = offset + height - c.Height });
                natural = Math.Max(natural, top + height);
            }
            band.Height = section.Height;
            if ((section.CanGrow && natural > band.Height) || (section.CanShrink && natural < band.Height))
                band.Height = natural;
            return band;
        }

        /// <summary>Makes a control's items (relative to its own corner) and returns the height it prints at.</summary>
        float LayoutControl(ARControl c, List<RenderItem> items)
        {
            float height = c.Height;
            switch (c)
            {
                case TextBox t:
                    {
                        TextLook look = t.Look();
                        string text = t.Text ?? "";
                        float measured = c.Width > 0 ? TextMeasure.Measure(text, look.Font, c.Width, look.NoWrap).Height : 0f;
                        if ((t.CanGrow && measured > height) || (t.CanShrink && measured < height))
                            height = measured;
                        if (height > 0 && c.Width > 0)
                            items.Add(Text(c, look, text, height, null));
                        break;
                    }
                case Label l:
                    if (c.Width > 0 && height > 0)
                        items.Add(Text(c, l.Look(), l.Text ?? "", height, null));
                    break;
                case ReportInfo r:
                    if (c.Width > 0 && height > 0)
                        items.Add(Text(c, r.Look(), "", height, r.FormatString ?? ""));
                    break;
                case Picture p:
                    if (c.Width > 0 && height > 0)
                        items.Add(new ImageItem
                        {
                            Bounds = new RectangleF(0, 0, c.Width, height), Image = p.Image, SizeMode = p.SizeMode, Alignment = p.PictureAlignment,
                            LineColor = p.LineColor, LineWeight = p.LineWeight, HyperLink = p.HyperLink,
                            BackColor = p.Look().BackColor, Border = c.Border.Any ? c.Border.Clone() : null
                        });
                    break;
                case SubReport s:
                    {
                        float content = 0f;
                        if (s.Report != null)
                        {
                            s.Report.CheckInitialized();
                            foreach (Band inner in new ReportEngine(s.Report, runTime).RunToBands())
                            {
                                foreach (RenderItem item in inner.Items)
                                {
                                    item.Bounds.Offset(0, content);
                                    items.Add(item);
                                }
                                content += inner.Height;
                            }
                        }
                        if ((s.CanGrow && content > height) || (s.CanShrink && content < height))
                            height = content;
                        break;
                    }
            }
            return height;
        }

        static TextItem Text(ARControl c, TextLook look, string text, float height, string infoFormat) => new TextItem
        {
            Bounds = new RectangleF(0, 0, c.Width, height), Text = text, Look = look, InfoFormat = infoFormat,
            BackColor = look.BackColor, Border = c.Border.Any ? c.Border.Clone() : null, HyperLink = (c as Label)?.HyperLink
        };

        /// <summary>Fills a report info format with the page number, page count and run time.</summary>
        internal static string FormatInfo(string format, int pageNumber, int pageCount, DateTime runTime) =>
            Regex.Replace(format, @"\{(\w+)(?::([^}]*))?\}", m =>
            {
                string f = m.Groups[2].Success && m.Groups[2].Value.Length > 0 ? m.Groups[2].Value : null;
                switch (m.Groups[1].Value)
                {
                    case "PageNumber": return pageNumber.ToString(f, CultureInfo.CurrentCulture);
                    case "PageCount": return pageCount.ToString(f, CultureInfo.CurrentCulture);
                    case "RunDateTime": return runTime.ToString(f, CultureInfo.CurrentCulture);
                    default: return m.Value;
                }
            });

        /// <summary>
        /// Puts bands onto pages: page header at the top margin, page footer above the bottom margin, bands between.
        /// A band that does not fit goes to the next page (split between its items if it is taller than a page or
        /// no KeepTogether band); open group headers that repeat are printed again on each new page.
        /// </summary>
        sealed class Pager
        {
            readonly ReportEngine engine;
            readonly ActiveReport report;
            readonly PageHeader pageHeader;
            readonly PageFooter pageFooter;
            readonly SizeF paper;
            readonly Margins margins;
            readonly List<GroupHeader> openHeaders = new List<GroupHeader>();
            Page page;
            float y, bodyTop, bottom;
            bool bodyEmpty;

            internal Pager(ReportEngine engine, ActiveReport report)
            {
                this.engine = engine;
                this.report = report;
                pageHeader = report.Sections.First<PageHeader>();
                pageFooter = report.Sections.First<PageFooter>();
                paper = report.PageSettings.PrintedSize;
                margins = report.PageSettings.Margins;
            }

            internal void SetActiveHeader(int level, GroupHeader header)
            {
                while (openHeaders.Count <= level) openHeaders.Add(null);
                openHeaders[level] = header;
                for (int g = level + 1; g < openHeaders.Count && header == null; g++) openHeaders[g] = null;
            }

            internal void Add(Band band)
            {
                if ((band.NewPage == NewPage.Before || band.NewPage == NewPage.BeforeAfter) && page != null && !bodyEmpty)
                    EndPage();
                Place(band);
                if (band.NewPage == NewPage.After || band.NewPage == NewPage.BeforeAfter)
                    EndPage();
            }

            void Place(Band band)
            {
                while (true)
                {
                    if (page == null) StartPage(band.Kind);
                    float available = bottom - y;
                    if (band.Height <= available + Epsilon || band.Items.Count == 0)
                    {
                        Put(band.Items, y);
                        y = Math.Min(y + band.Height, Math.Max(bottom, y));
                        bodyEmpty &= band.Items.Count == 0 && band.Height <= 0;
                        return;
                    }
                    if (!bodyEmpty && (band.KeepTogether || band.Height <= bottom - bodyTop))
                    {
                        EndPage();
                        continue;
                    }
                    // Split: what ends above the page bottom stays; on an empty page what starts above it stays too.
                    var stay = band.Items.Where(i => i.Bounds.Bottom <= available + Epsilon).ToList();
                    if (stay.Count == 0 && bodyEmpty)
                    {
                        stay = band.Items.Where(i => i.Bounds.Top < available).ToList();
                        if (stay.Count == 0 && available <= Epsilon)
                        {
                            // No room at all under the page header: the band is printed over the bottom.
                            Put(band.Items, y);
                            y = bottom;
                            return;
                        }
                    }
                    var rest = band.Items.Except(stay).ToList();
                    if (stay.Count == 0 && !bodyEmpty)
                    {
                        EndPage();
                        continue;
                    }
                    float shift = rest.Count > 0 ? rest.Min(i => i.Bounds.Top) : band.Height;
                    var next = new Band { Kind = band.Kind, Height = Math.Max(0, band.Height - shift) };
                    foreach (RenderItem item in rest)
                    {
                        item.Bounds.Offset(0, -shift);
                        next.Items.Add(item);
                        next.Height = Math.Max(next.Height, item.Bounds.Bottom);
                    }
                    if (stay.Count > 0)
                    {
                        Put(stay, y);
                        EndPage();
                    }
                    band = next;
                    if (band.Items.Count == 0)
                        return;
                }
            }

            void Put(IEnumerable<RenderItem> items, float top)
            {
                foreach (RenderItem item in items)
                {
                    item.Bounds.Offset(margins.Left, top);
                    page.Items.Add(item);
                }
            }

            void StartPage(BandKind cause)
            {
                page = new Page(paper.Width, paper.Height) { MarginLeft = margins.Left, MarginTop = margins.Top };
                report.PageNumber = report.Document.Pages.Count + 1;
                if (report.Watermark != null)
                    page.Items.Add(new ImageItem
                    {
                        Bounds = new RectangleF(0, 0, paper.Width, paper.Height), Image = report.Watermark,
                        SizeMode = SizeModes.Zoom, Alignment = PictureAlignment.Center
                    });
                report.OnPageStart();
                y = margins.Top;
                Band header = engine.Format(pageHeader, BandKind.Other);
                if (header != null)
                {
                    Put(header.Items, y);
                    y += header.Height;
                }
                bottom = paper.Height - margins.Bottom - (pageFooter != null && pageFooter.Visible ? pageFooter.Height : 0f);
                page.BodyTop = y;
                if (report.PageNumber > 1)
                {
                    foreach (GroupHeader g in openHeaders.Where(h => h != null && h.RepeatStyle != RepeatStyle.None).ToList())
                    {
                        if (g.RepeatStyle == RepeatStyle.OnPage && cause != BandKind.Detail)
                            continue;
                        Band repeat = engine.Format(g, BandKind.GroupHeader);
                        if (repeat == null) continue;
                        Put(repeat.Items, y);
                        y += repeat.Height;
                    }
                }
                bodyTop = y;
                bodyEmpty = true;
            }

            void EndPage()
            {
                if (page == null) return;
                Band footer = engine.Format(pageFooter, BandKind.Other);
                if (footer != null)
                    Put(footer.Items, paper.Height - margins.Bottom - footer.Height);
                report.Document.Pages.Add(page);
                page = null;
            }

            /// <summary>Closes the last page (a report always has one) and fills in the report info texts.</summary>
            internal void Finish()
            {
                if (page == null && report.Document.Pages.Count == 0)
                    StartPage(BandKind.Other);
                EndPage();
                int count = report.Document.Pages.Count;
                for (int i = 0; i < count; i++)
                    foreach (TextItem t in report.Document.Pages[i].Items.OfType<TextItem>())
                        if (t.InfoFormat != null)
                            t.Text = FormatInfo(t.InfoFormat, i + 1, count, engine.runTime);
            }
        }
    }
}
