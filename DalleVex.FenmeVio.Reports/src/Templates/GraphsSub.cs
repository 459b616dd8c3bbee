/*
 * Renders a single picture in a one-band report. Given an image, the constructor sizes the picture
 * to the image's printed size and sizes the paper to fit it plus the margins, choosing the
 * orientation from the longer side. Without an image, the picture stays empty and Detail_Format
 * asks ReportController to fill it.
 */
using DalleVex.Common.Reports.Templates;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.ComponentModel;
using System.Drawing;

namespace DalleVex.FenmeVio.Reports.Templates
{
    /// <summary>
    /// Summary description for GraphsSub.
    /// </summary>
    public class GraphsSub : ActiveReport
    {
        private Detail Detail;
        private Picture Graph;

        private bool disposed;
        public GraphsSub()
        {
            InitializeComponent();
        }

        public GraphsSub(Image img)
        {
            InitializeComponent();

            // Margins come from the defaults set in InitializeComponent, before the paper size
            // changes.
            float widthMargins = PageSettings.Margins.Left + PageSettings.Margins.Right;
            float heightMargins = PageSettings.Margins.Top + PageSettings.Margins.Bottom;

            Graph.Image = img;
            // Pixels divided by dots per inch gives inches, e.g. 960 px at 96 dpi is 10 inches.
            Graph.Width = img.Width / img.HorizontalResolution;
            Graph.Height = img.Height / img.VerticalResolution;
            // Clip draws the image at that native size instead of the Zoom mode set in
            // InitializeComponent.
            Graph.SizeMode = DataDynamics.ActiveReports.SizeModes.Clip;
            PageSettings.PaperWidth = Graph.Width + widthMargins;
            PageSettings.PaperHeight = Graph.Height + heightMargins;
            // Wider paper than tall gives Landscape, e.g. 11 by 7 inches.
            PageSettings.Orientation = PageSettings.PaperWidth > PageSettings.PaperHeight ? PageOrientation.Landscape : PageOrientation.Portrait;
            // This equals Graph.Width, so the printable area matches the picture exactly.
            PrintWidth = PageSettings.PaperWidth - widthMargins;
        }

        private void Detail_Format(object sender, System.EventArgs eArgs)
        {
            // An image passed to the constructor is kept, and only an empty picture gets filled.
            if (Graph.Image == null)
            {
                ReportController.FillGraph(this, Graph);
            }
        }

        public void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphsSub));
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.Graph = new DataDynamics.ActiveReports.Picture();
            ((System.ComponentModel.ISupportInitialize)(this.Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.Graph});
            this.Detail.Height = 0.71875F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
            // 
            // Graph
            // 
            this.Graph.Border.BottomColor = System.Drawing.Color.Black;
            this.Graph.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Graph.Border.LeftColor = System.Drawing.Color.Black;
            this.Graph.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Graph.Border.RightColor = System.Drawing.Color.Black;
            this.Graph.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Graph.Border.TopColor = System.Drawing.Color.Black;
            this.Graph.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.Graph.DataField = "Graph";
            this.Graph.Height = 3F;
            this.Graph.Image = null;
            this.Graph.ImageData = null;
            this.Graph.Left = 0F;
            this.Graph.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Graph.LineWeight = 0F;
            this.Graph.Name = "Graph";
            this.Graph.PictureAlignment = DataDynamics.ActiveReports.PictureAlignment.TopLeft;
            this.Graph.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
            this.Graph.Top = 0F;
            this.Graph.Width = 6.5F;
            // 
            // GraphsSub
            //            
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.Sections.Add(this.Detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-v" +
                        "ariant: inherit; font-weight: bold; font-size: 16pt; font-size-adjust: inherit;" +
                        " font-stretch: inherit; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-v" +
                        "ariant: inherit; font-weight: bold; font-size: 14pt; font-size-adjust: inherit;" +
                        " font-stretch: inherit; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-v" +
                        "ariant: inherit; font-weight: bold; font-size: 13pt; font-size-adjust: inherit;" +
                        " font-stretch: inherit; ", "Heading3", "Normal"));
            this.UserData = "DistortionGraph";
            ((System.ComponentModel.ISupportInitialize)(this.Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // The Format handler is removed once, on the first Dispose call.
                this.Detail.Format -= new System.EventHandler(this.Detail_Format);
                base.Dispose(disposing);
            }
            disposed = true;
        }
    }
}
