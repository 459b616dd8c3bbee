/*
 * Customizes a loaded ActiveReports layout, with CreateReport as the entry point that runs the
 * steps in a fixed order against named sections and controls of the template. The page header
 * title is drawn into a generated banner bitmap, and an optional logo is placed above that banner.
 * The report header is filled from the report's XML data source with a status line, pre- and
 * post-sequence settings and results, notes, a summary and instrument info, stacked in that order.
 * After each addition the section is shrunk to the bottom of its lowest control, so the next
 * control can be placed at the current section height. Finally the page footer items are shown or
 * hidden, and the page footer itself is hidden when none of its controls stay visible.
 */
using DataDynamics.ActiveReports;
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.Reports.Properties;

namespace DalleVex.FenmeVio.Reports
{
    public static class ReportBuilder
    {
        /// <summary>
        /// Loaded once from resources and shared. APBannerHeader draws it at its native pixel size
        /// at the right edge of every generated banner, and uses its height as the limit for title
        /// text.
        /// </summary>
        public static readonly Bitmap APBanner = Resources.APBanner;

        /// <summary>
        /// Pixel width kept free at the right of the banner bitmap for the logo, so the wrapped
        /// title stays to the left of it.
        /// </summary>
        private const int AP_LOGO_WIDTH = 124;
        /// <summary>
        /// Pixel offset of the title from the banner's left edge; it is also subtracted from the
        /// width the title is measured against.
        /// </summary>
        private const int TEXT_PADDING = 10;

        /// <summary>
        /// Expects the template to have sections named Detail and PageHeader, page and report
        /// header and footer sections, and the controls TextBoxName and LabelTitle; the as casts
        /// are dereferenced directly, so a missing one throws NullReferenceException. The banner
        /// must be built before AddLogoAndSummary, which looks up the PictureBannerFill control
        /// that this step creates. Footer items must be toggled before the footer's own visibility
        /// is decided from them.
        /// </summary>
        public static void CreateReport(ReportRenderOptions report, ActiveReport rpt, string title)
        {
            var page = rpt.Sections["Detail"] as DataDynamics.ActiveReports.Detail;
            // Lets the detail section grow to fit its content and asks the engine to keep each
            // detail section on one page.
            page.CanGrow = true;
            page.KeepTogether = true;
            (FindControl(page, "TextBoxName") as TextBox).Width = rpt.PrintWidth;

            CombineBannerImages(rpt, title);
            AddLogoAndSummary(report, rpt, title);
            UpdatePageFooterItemsVisibleState(report, rpt);
            UpdateReportFooterVisibleState(rpt);
        }

        private static void CombineBannerImages(ActiveReport rpt, string title)
        {
            // The label is filled and sized first because the banner is rendered with its font.
            // The label is then hidden, but its size still counts when ResizeSection measures the
            // page header.
            var lblTitle = rpt.Sections["PageHeader"].Controls["LabelTitle"] as Label;
            lblTitle.Text = title;
            lblTitle.Width = rpt.PrintWidth;
            lblTitle.Alignment = TextAlignment.Left;

            AddBannerImage(rpt, rpt.Sections["PageHeader"], "PictureBannerFill", title, lblTitle.Font);

            lblTitle.Visible = false; // hide the original title label, since it's incorporated into the banner 
        }
        /// <summary>
        /// Reuses the Picture with the given name in the section, or creates one at the left edge
        /// with clipping. It then sizes the picture to the print width and the blend image's height
        /// and sets the section to that height. It returns the picture so callers can move it below
        /// a logo.
        /// </summary>
        private static Picture AddBannerImage(ActiveReport rpt, Section section, string pictureControlName, string title, Font titleFont)
        {
            Picture banner = FindControl(section, pictureControlName) as Picture;
            if (banner == null)
            {
                banner = new Picture
                {
                    Name = pictureControlName,
                    Left = 0,
                    SizeMode = SizeModes.Clip,
                };
                section.Controls.Add(banner);
            }
            banner.Width = rpt.PrintWidth;
            // Divides the pixel height by dots per inch, putting it in the same units as
            // PrintWidth; for example, a 96 pixel image at 96 dpi gives 1.0.
            banner.Height = Resources.APBanner_Blend.Height / Resources.APBanner_Blend.VerticalResolution;
            section.Height = banner.Height;
            banner.Image = APBannerHeader(titleFont, rpt.PrintWidth, title);
            return banner;
        }
        /// <summary>
        /// Renders the banner bitmap: the blend image stretched to the full size, the logo unscaled
        /// at the right edge, and the title in white at the left. The width is in PrintWidth units
        /// and is turned into pixels with the blend image's vertical resolution, so 7.5 at 96 dpi
        /// gives 720 pixels. The height is the blend image's pixel height. The caller owns the
        /// returned bitmap.
        /// </summary>
        public static Bitmap APBannerHeader(Font font, float width, string title)
        {
            using (Bitmap bmp = new Bitmap((int)(width * Resources.APBanner_Blend.VerticalResolution), Resources.APBanner_Blend.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics gfx = Graphics.FromImage(bmp))
                {
                    gfx.DrawImage(Resources.APBanner_Blend, 0, 0, bmp.Width, bmp.Height);
                    // Drawn after the fill so the logo lies on top of it.
                    gfx.DrawImage(APBanner, bmp.Width - APBanner.Width, 0, APBanner.Width, APBanner.Height);

                    // A null or empty title leaves the banner without text.
                    if (!string.IsNullOrEmpty(title))
                    {
                        // The wrap area for the title leaves out the logo column and the left
                        // padding, and spans the full bitmap height.
                        SizeF titleBounds = new SizeF(bmp.Width - AP_LOGO_WIDTH - TEXT_PADDING, bmp.Height);
                        var textSize = gfx.MeasureString(title, font); // measure actual bounds of the text, will match title font size if no wrapping occurs
                        var fontToUse = new Font(String.Intern(font.FontFamily.Name), font.Size, font.Style); // font.Size will match title font size if title fits into banner
                        float sz = fontToUse.Size;
                        int sc,
                            lc;
                        using (StringFormat format = new StringFormat())
                        {
                            // sc and lc receive the number of characters fitted and lines used
                            // when the title wraps inside titleBounds. Because textSize was
                            // measured without bounds, its height is one line, and times lc it
                            // estimates the height of the wrapped block, which the loop compares
                            // against the logo height.
                            var sizef = gfx.MeasureString(title, fontToUse, titleBounds, format, out sc, out lc);

                            // gradually reduce the font size until the text fits
                            while (textSize.Height * lc > APBanner.Height && (sz > 6))
                            {
                                // Steps down by 2 with a floor of 6. A 13 point title goes to 11,
                                // 9, 7 and then 6, after which the condition sz > 6 ends the loop
                                // even if the text still overflows.
                                sz -= 2;
                                if (sz < 6)
                                    sz = 6;

                                // keep reducing text size until it fits into the the banner
                                fontToUse.Dispose();
                                // The old font is disposed before it is replaced, and both
                                // measurements are redone at the new size for the next test.
                                fontToUse = new Font(String.Intern(font.FontFamily.Name), sz, font.Style);
                                sizef = gfx.MeasureString(title, fontToUse, titleBounds, format, out sc, out lc);
                                textSize = gfx.MeasureString(title, fontToUse);
                            }

                            // Centers the wrapped block on the logo image's height rather than the
                            // bitmap's; for example, a 60 pixel logo and a 24 pixel block give y =
                            // 18.
                            float y = APBanner.Height / 2f - sizef.Height / 2f;

                            // Text starts after the left padding and may use the width up to the
                            // logo column; DrawString wraps it inside this rectangle.
                            var rc = new RectangleF(TEXT_PADDING, y, bmp.Width - AP_LOGO_WIDTH, sizef.Height);
                            gfx.DrawString(title, fontToUse, Brushes.White, rc);
                        }
                        fontToUse.Dispose();
                    }

                    // A copy is returned because the using block disposes bmp on exit.
                    return bmp.Clone() as Bitmap;
                }
            }
        }

        /// <summary>
        /// With ShowSummaryOnly, the page banner is hidden and no page logo is placed. Otherwise
        /// the page header starts at the banner's height, and a logo, if there is one, pushes the
        /// banner down. The report header is then filled, and all four sections are cut to their
        /// lowest control so that growing and shrinking start from a tight height.
        /// </summary>
        private static void AddLogoAndSummary(ReportRenderOptions report, ActiveReport rpt, string title)
        {
            var logoImage = report.LogoImage;

            Section rptPageHdr;
            Section rptPageFtr;
            Section rptReportHdr;
            Section rptReportFtr;
            GetHeaderAndFooterSections(rpt, out rptPageHdr, out rptPageFtr, out rptReportHdr, out rptReportFtr);
            rpt.Watermark = null;

            // This control is created by CombineBannerImages. Without that earlier call, this
            // lookup is null when the template lacks the control, and the lines below throw.
            var pageBanner = FindControl(rptPageHdr, "PictureBannerFill") as Picture;
            if (report.ShowSummaryOnly)
                pageBanner.Visible = false;
            else
            {
                rptPageHdr.Height = pageBanner.Height;
                UpdateLogoImageAndBannerPosition(report, rpt, rptPageHdr, "Logo", pageBanner, logoImage);
            }

            rptPageHdr.CanGrow = true;
            rptPageHdr.CanShrink = true;
            rptPageFtr.CanGrow = true;
            rptPageFtr.CanShrink = true;
            rptReportHdr.CanGrow = true;
            rptReportHdr.CanShrink = true;
            rptReportFtr.CanGrow = true;
            rptReportFtr.CanShrink = true;

            UpdateReportHeader(report, rpt, rptReportHdr, logoImage, title);

            ResizeSection(rptReportHdr);
            ResizeSection(rptReportFtr);
            ResizeSection(rptPageHdr);
            ResizeSection(rptPageFtr);
        }
        /// <summary>
        /// Handles three cases. With no image but an existing logo control, it removes and disposes
        /// the control and moves the banner to the top. With no image and no control, nothing
        /// changes. With an image, it creates the control if needed, sizes and aligns it, and
        /// places the banner 0.01 below it.
        /// </summary>
        private static void UpdateLogoImageAndBannerPosition(ReportRenderOptions report, ActiveReport rpt, Section header, string pictureControlName, ARControl banner, Image img)
        {
            var picLogo = FindControl(header, pictureControlName) as Picture;
            if ((img == null) && (picLogo != null))
            {
                (picLogo.Parent as Section).Controls.Remove(picLogo);
                picLogo.Dispose();

                banner.Top = 0;
                return;
            }
            if (img != null)
            {
                if (picLogo == null)
                {
                    picLogo = new Picture
                    {
                        Name = pictureControlName,
                        SizeMode = SizeModes.Zoom,
                    };
                    header.Controls.Add(picLogo);
                }
                // Converts the image width from pixels to PrintWidth units with the horizontal
                // dpi, then applies the percentage; for example, 300 pixels at 150 dpi at 50
                // percent gives 1.0.
                picLogo.Width = img.Width / img.HorizontalResolution * (report.LogoImageScalePercent / 100f);
                float widthScale = 1f;
                // A logo wider than the print area is scaled down, and the same factor is applied
                // to the height to keep the aspect ratio. For example, a width of 10 on a 7.5
                // print width gives a factor of 0.75, so the width becomes 7.5 and a height of 2
                // becomes 1.5.
                if (rpt.PrintWidth < picLogo.Width)
                {
                    widthScale = rpt.PrintWidth / picLogo.Width;
                    picLogo.Width *= widthScale;
                }
                picLogo.Height = img.Height / img.VerticalResolution  * (report.LogoImageScalePercent / 100f);
                picLogo.Height *= widthScale;
                picLogo.Image = img;
                picLogo.Top = 0;
                PlaceLogoOnReport(report, rpt, picLogo);
                banner.Top = picLogo.Top + picLogo.Height + 0.01f;
            }
        }
        /// <summary>
        /// The report's data source must be an XMLDataSource, since the direct cast throws
        /// otherwise. Each block is placed at the current header height and the header is resized
        /// after it, so the order of the code below is the order on the page. If none of the
        /// expected elements exist, the method returns early and adds no banner or logo.
        /// </summary>
        private static void UpdateReportHeader(ReportRenderOptions report, ActiveReport rpt, Section hdr, Image logoImage, string title)
        {
            var ds = (DataDynamics.ActiveReports.DataSources.XMLDataSource)rpt.DataSource;
            var dataDoc = ds.Document;
            var node = dataDoc.SelectSingleNode(string.Format("//{0}", "SequenceStatus"));
            // An absent SequenceStatus or Notes element gives an empty string. If the element is
            // present but has no Value attribute, this line throws NullReferenceException.
            var sequenceResultsText = node == null ? "" : node.Attributes["Value"].InnerText;
            var preSequenceSettings = dataDoc.SelectNodes(string.Format("//{0}/{1}/{2}", "PreSequenceInputs", "Settings", "Setting"));
            var preSequenceResults = dataDoc.SelectNodes(string.Format("//{0}/{1}/{2}", "PreSequenceInputs", "Results", "Result"));
            var hasPreSequenceSettings = preSequenceSettings != null && preSequenceSettings.Count > 0;
            var hasPreSequenceResults = preSequenceResults != null && preSequenceResults.Count > 0;
            var postSequenceSettings = dataDoc.SelectNodes(string.Format("//{0}/{1}/{2}", "PostSequenceInputs", "Settings", "Setting"));
            var postSequenceResults = dataDoc.SelectNodes(string.Format("//{0}/{1}/{2}", "PostSequenceInputs", "Results", "Result"));
            var hasPostSequenceSettings = postSequenceSettings != null && postSequenceSettings.Count > 0;
            var hasPostSequenceResults = postSequenceResults != null && postSequenceResults.Count > 0;
            var notesNode = dataDoc.SelectSingleNode(string.Format("//{0}", "Notes"));
            var notesText = notesNode == null ? "" : notesNode.Attributes["Value"].InnerText;
            var summaryNode = dataDoc.SelectSingleNode(string.Format("//{0}", "Summary"));
            var instrumentInfoNode = dataDoc.SelectSingleNode(string.Format("//{0}", "InstrumentInfo"));

            // There is nothing to show, so the method returns before the banner is added and the
            // report header stays as the template has it.
            if ((summaryNode == null) && (instrumentInfoNode == null) && 
                String.IsNullOrEmpty(sequenceResultsText) && String.IsNullOrEmpty(notesText) && 
                !hasPreSequenceSettings && !hasPreSequenceResults && !hasPostSequenceSettings && !hasPostSequenceResults)
                return;

            // Reuses the page header title font so both banners render the title the same way.
            var lblTitle = rpt.Sections["PageHeader"].Controls["LabelTitle"] as Label;
            
            var reportLogoPicture = AddBannerImage(rpt, hdr, "ReportHeaderBannerFill", title, lblTitle.Font);
            // The report header's logo uses its own control name, separate from the page header
            // logo.
            UpdateLogoImageAndBannerPosition(report, rpt, hdr, "ReportHeaderLogoImage", reportLogoPicture, logoImage);
            ResizeSection(hdr);

            if (!string.IsNullOrEmpty(sequenceResultsText))
            {
                var ctlSequenceStatus = new TextBox
                {
                    Name = "textBoxSequenceStatus",
                    Width = rpt.PrintWidth,
                    Text = sequenceResultsText,
                    Top = hdr.Height + 0.15f,
                    Alignment = TextAlignment.Center
                };
                hdr.Controls.Add(ctlSequenceStatus);
                ResizeSection(hdr);
                hdr.Height += 0.25f;
            }

            // Added only when at least one of the settings or results lists is non-empty. The
            // section and tag names passed are the same string, which gives control names such as
            // textBoxPreSequenceInputsHeader.
            if (hasPreSequenceSettings || hasPreSequenceResults)
                AddSettingsAndResults(rpt, hdr, dataDoc, "PreSequenceInputs", 
                    Resources.PreSequenceUserInputs, "PreSequenceInputs", hasPreSequenceSettings,
                    hasPreSequenceResults, report);

            if (hasPostSequenceSettings || hasPostSequenceResults)
                AddSettingsAndResults(rpt, hdr, dataDoc, "PostSequenceInputs",
                    Resources.PostSequenceUserInputs, "PostSequenceInputs", hasPostSequenceSettings,
                    hasPostSequenceResults, report);

            if (!String.IsNullOrEmpty(notesText))
            {
                // A gray heading row, with the notes text placed 0.01 below it.
                var ctlNotesHeader = new TextBox
                {
                    Name = "textBoxNotesHeader",
                    Width = rpt.PrintWidth,
                    BackColor = Color.LightGray,
                    Top = hdr.Height + 0.05f,
                    Text = Resources.Notes
                };
                hdr.Controls.Add(ctlNotesHeader);
                var ctlNotes = new TextBox
                {
                    Name = "textBoxNotes",
                    Width = rpt.PrintWidth,
                    Top = (ctlNotesHeader.Top + ctlNotesHeader.Height) + 0.01f,
                    Text = notesText
                };
                hdr.Controls.Add(ctlNotes);
                ResizeSection(hdr);
            }

            if (summaryNode != null)
            {
                string summaryPath;
                // When Summary has child elements, the subreport gets one record per
                // Summary/SignalPath/Measurement. An empty Summary element becomes the single
                // record itself.
                if (summaryNode.ChildNodes.Count > 0)
                    summaryPath = string.Format("//{0}/{1}/{2}", "Summary", "SignalPath", "Measurement");
                else
                    summaryPath = string.Format("//{0}", "Summary");

                var dsSummary = new DataDynamics.ActiveReports.DataSources.XMLDataSource() { RecordsetPattern = summaryPath };
                // Only the Summary element's XML is loaded, so the pattern is matched inside that
                // fragment.
                dsSummary.LoadXML(summaryNode.OuterXml);
                var subSummary = new Templates.SummarySub() { DataSource = dsSummary, PrintWidth = rpt.PrintWidth };
                // A SummarySub control already in the header is used as found. The new subreport,
                // width and Top are applied only to a newly created control, which is placed 0.05
                // below the current header height.
                SubReport ctlSummary = FindControl(hdr, "SummarySub") as SubReport;
                if (ctlSummary == null)
                {
                    ctlSummary = new SubReport
                    {
                        Name = "SummarySub",
                        CanGrow = true,
                        Width = rpt.PrintWidth,
                        ReportName = "SummarySubReport",
                        Top = hdr.Height + 0.05f,
                        Report = subSummary,
                    };
                }
                hdr.Controls.Add(ctlSummary);
                ResizeSection(hdr);
            }

            if (instrumentInfoNode != null)
            {
                var dsInstrument = new DataDynamics.ActiveReports.DataSources.XMLDataSource()
                {
                    RecordsetPattern = string.Format("//{0}/{1}/{2}", "InstrumentInfo", "Settings", "Setting")
                };
                dsInstrument.LoadXML(instrumentInfoNode.OuterXml);
                // The 0.15 gap is added only when something already sits above, so in an empty
                // header the instrument block starts at the top.
                if (hdr.Height > 0)
                    hdr.Height = hdr.Height + 0.15f;
                var subInstrument = new Templates.InstrumentInfoSub() { DataSource = dsInstrument };
                SubReport ctlInstrument = FindControl(hdr, "InstrumentInfoSub") as SubReport;
                if (ctlInstrument == null)
                {
                    ctlInstrument = new SubReport
                    {
                        Name = "InstrumentInfoSub",
                        CanGrow = true,
                        Width = rpt.PrintWidth,
                        ReportName = "InstrumentInfoSubReport",
                        Top = hdr.Height,
                        Report = subInstrument,
                    };
                }
                hdr.Controls.Add(ctlInstrument);
                ResizeSection(hdr);
            }

            // When the header has content and the full report is shown, the detail starts on a new
            // page after the header. The cast assumes hdr is a ReportHeader.
            if (hdr.Height > 0 && !report.ShowSummaryOnly)
                ((hdr as ReportHeader)).NewPage = NewPage.After;
        }
        /// <summary>
        /// Adds a gray title row at the current header height, then a settings subreport and a
        /// results subreport beneath it, with childSectionTop tracking where the next one goes.
        /// Each subreport reloads the whole data document and picks its records with a path under
        /// xmlTagName, for example //PreSequenceInputs/Results/Result. Only the results subreport
        /// receives the render options.
        /// </summary>
        private static void AddSettingsAndResults(ActiveReport rpt, Section hdr, XmlDocument dataDoc,string sectionName,string sectionTitle, string xmlTagName, bool hasSettings, bool hasResults, ReportRenderOptions reportOptions)
        {
            var ctlSettingsHeader = new TextBox
            {
                Name = string.Format("textBox{0}Header", sectionName),
                Width = rpt.PrintWidth,
                BackColor = Color.LightGray,
                Top = hdr.Height + 0.05f,
                Text = sectionTitle
            };
            hdr.Controls.Add(ctlSettingsHeader);

            float childSectionTop = ctlSettingsHeader.Top + ctlSettingsHeader.Height + 0.01f;
            if (hasSettings)
            {
                string settingsPath = string.Format("//{0}/{1}/{2}", xmlTagName, "Settings", "Setting");
                var dsSettings = new DataDynamics.ActiveReports.DataSources.XMLDataSource() { RecordsetPattern = settingsPath };
                dsSettings.LoadXML(dataDoc.OuterXml);
                var subSetting = new Common.Reports.Templates.ParamsSub() { DataSource = dsSettings, PrintWidth = rpt.PrintWidth };
                var settingsSubName = $"{sectionName}SettingsSub";
                SubReport ctlSettings = FindControl(hdr, settingsSubName) as SubReport;
                if (ctlSettings == null)
                {
                    ctlSettings = new SubReport
                    {
                        Name = settingsSubName,
                        CanGrow = true,
                        Width = rpt.PrintWidth,
                        ReportName = settingsSubName + "Report",
                        Top = childSectionTop,
                        Report = subSetting,
                    };
                }
                hdr.Controls.Add(ctlSettings);
                // The next block starts below the settings control's current height plus 0.01.
                childSectionTop += ctlSettings.Height + 0.01f;
                ResizeSection(hdr);
            }

            if (hasResults)
            {
                string resultsPath = string.Format("//{0}/{1}/{2}", xmlTagName, "Results", "Result");
                var dsResults = new DataDynamics.ActiveReports.DataSources.XMLDataSource() { RecordsetPattern = resultsPath };
                dsResults.LoadXML(dataDoc.OuterXml);
                var subResults = new Common.Reports.Templates.ResultsSub(reportOptions) { DataSource = dsResults, PrintWidth = rpt.PrintWidth };
                var resultsSubName = $"{sectionName}ResultsSub";
                SubReport ctlResults = FindControl(hdr, resultsSubName) as SubReport;
                if (ctlResults == null)
                {
                    ctlResults = new SubReport
                    {
                        Name = resultsSubName,
                        CanGrow = true,
                        Width = rpt.PrintWidth,
                        ReportName = resultsSubName + "Report",
                        Top = childSectionTop,
                        Report = subResults,
                    };
                }
                hdr.Controls.Add(ctlResults);
                ResizeSection(hdr);
            }
        }
        /// <summary>
        /// An out parameter stays null when the report has no section of that type. When several
        /// sections share a type, the last one wins.
        /// </summary>
        private static void GetHeaderAndFooterSections(ActiveReport rpt, out Section pageHdr, out Section pageFtr, out Section rptHdr, out Section rptFtr)
        {
            pageHdr = null;
            pageFtr = null;
            rptHdr = null;
            rptFtr = null;
            foreach (Section item in rpt.Sections)
            {
                if (item is PageHeader)
                    pageHdr = item;
                else if (item is PageFooter)
                    pageFtr = item;
                else if (item is ReportHeader)
                    rptHdr = item;
                else if (item is ReportFooter)
                    rptFtr = item;
            }
        }
        /// <summary>
        /// Sets the height to the lowest bottom edge among the section's controls, hidden ones
        /// included, and a section without controls becomes 0. For example, controls at Top 0
        /// Height 1 and Top 1.2 Height 0.3 give 1.5.
        /// </summary>
        private static void ResizeSection(Section sec)
        {
            float height = 0F;
            foreach (ARControl ctl in sec.Controls)
            {
                height = Math.Max(height, ctl.Top + ctl.Height);
            }
            sec.Height = height;
        }
        /// <summary>
        /// With Center, a print width of 7.5 and a logo width of 2 give Left 2.75. Any other
        /// alignment value leaves Left unchanged.
        /// </summary>
        private static void PlaceLogoOnReport(ReportRenderOptions report, ActiveReport rpt, ARControl pic)
        {
            switch (report.LogoAlignment)
            {
                case LogoAlignment.Left:
                    pic.Left = 0;
                    break;
                case LogoAlignment.Center:
                    pic.Left = rpt.PrintWidth / 2F - pic.Width / 2F;
                    break;
                case LogoAlignment.Right:
                    pic.Left = rpt.PrintWidth - pic.Width;
                    break;
            }
        }
        /// <summary>
        /// Acts on the last PageFooter section: it shows the footer if any of its controls is
        /// visible and hides it otherwise, so it must run after the footer items are toggled. It
        /// throws if the report has no page footer.
        /// </summary>
        private static void UpdateReportFooterVisibleState(ActiveReport rpt)
        {
            Section rptPageFtr = null;
            foreach (Section item in rpt.Sections)
            {
                if (item is PageFooter)
                    rptPageFtr = item;
            }
            foreach (ARControl ctl in rptPageFtr.Controls)
            {
                if (ctl.Visible)
                {
                    rptPageFtr.Visible = true;
                    return;
                }
            }
            rptPageFtr.Visible = false;
        }
        /// <summary>
        /// Each footer control is optional, and the report options set visibility only for the ones
        /// present.
        /// </summary>
        private static void UpdatePageFooterItemsVisibleState(ReportRenderOptions report, ActiveReport rpt)
        {
            Section rptPageFtr = null;
            foreach (Section item in rpt.Sections)
            {
                if (item is PageFooter)
                    rptPageFtr = item;
            }

            ARControl pageNumbers = FindControl(rptPageFtr, "reportInfoPageNumbers"); ;
            if (pageNumbers != null)
            {
                pageNumbers.Visible = report.ShowPageNumbers;
            }

            ARControl dateTime = FindControl(rptPageFtr, "reportInfoDateTime"); ;
            if (dateTime != null)
            {
                dateTime.Visible = report.ShowDateAndTime;
            }
        }

        /// <summary>
        /// Searches by exact name and returns the first match, or null when there is none. Callers
        /// use that null to decide whether to create a control.
        /// </summary>
        private static ARControl FindControl(Section section, string name)
        {
            foreach (ARControl ctl in section.Controls)
            {
                if (ctl.Name == name)
                    return ctl;
            }
            return null;
        }

    }
}
