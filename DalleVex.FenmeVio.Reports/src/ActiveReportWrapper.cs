using System;
using System.Drawing.Printing;

using DalleVex.FenmeVio.Reports.Templates;
using DalleVex.FenmeVio.UserModel.Reports;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.DataSources;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// Provides a handle to the Active Reports report package for external access.
    /// </summary>
    public class ActiveReportWrapper : IDisposable
    {
        /// <summary>
        /// Kept so callers can name the report file after the report title.
        /// </summary>
        readonly string reportTitle;
        Templates.BlankReportTemplate rpt;
        readonly ReportRenderOptions reportOptions;

        /// <summary>
        /// Construct an ActiveReportWrapper to run a report from the report package XML.
        /// </summary>
        /// <param name="reportOptions"></param>
        public ActiveReportWrapper(ReportRenderOptions reportOptions)
        {
            // Create a blank report template, which provides the foundation which is configured
            // based on report options.
            rpt = new Templates.BlankReportTemplate(reportOptions);
            // Gives the generated document the fixed name "TelviRixReport".
            rpt.Document.Name = "TelviRixReport";
            this.reportOptions = reportOptions;

            // Create a data source and load it with the TelviRix report data 
            var dataSource = new XMLDataSource
            {
                RecordsetPattern = string.Format(@"//{0}/{1}/{2}", "Sequence", "SignalPath", "Measurement")
            };

            // The whole report package XML is loaded when the wrapper is built, so data added to
            // the package later is not seen by this instance.
            dataSource.LoadXML(ReportPackage.Instance.GetReportXml());
            rpt.DataSource = dataSource;

            // Store the report title in order to provide a default name for the report file
            reportTitle = reportOptions.title;

            // Apply any options specified

            // If an image for the logo has been specified, override the 
            // image from the TelviRix report with the logo options selection
            if (ReportPackage.HasImage(reportOptions.LogoImageName))
            {
                // The logo is replaced only if the package holds an image under the chosen name;
                // otherwise LogoImage keeps its existing value.
                reportOptions.LogoImage = ReportPackage.Instance.GetImage(reportOptions.LogoImageName);
            }

            // Set the printer name to blank; this indicates that the default server should be used
            rpt.Document.Printer.PrinterName = "";

            // Set margins
            rpt.PageSettings.Margins.Left = reportOptions.marginLeft;
            // Margins are applied before PrintWidth is computed, since that width is derived from
            // them.
            rpt.PageSettings.Margins.Right = reportOptions.marginRight;
            rpt.PageSettings.Margins.Top = reportOptions.marginTop;
            rpt.PageSettings.Margins.Bottom = reportOptions.marginBottom;

            // Ensure orientation is portrait
            rpt.PageSettings.Orientation = PageOrientation.Portrait;

            // Adjust report width to page margins
            rpt.PrintWidth = rpt.PageSettings.PaperWidth - reportOptions.marginLeft - reportOptions.marginRight;
        }

        /// <summary>
        /// Get the reports title
        /// </summary>
        public string Title
        {
            get
            {
                return reportTitle;
            }
        }

        /// <summary>
        /// Get the exposed Active Reports object
        /// </summary>
        public ActiveReport ActiveReportObject
        {
            get
            {
                return rpt;
            }
        }

        /// <summary>
        /// Run the report- this call does not return until the report has been closed
        /// </summary>
        public void Run()
        {
            // Builds the report's sections from the options before Run, so the layout exists when
            // rendering starts.
            ReportBuilder.CreateReport(reportOptions, rpt, reportTitle);

            // Run the report
            rpt.Run();

        }

        #region IDisposable 

        /// <summary>
        /// Disposes the report's Document before the report and nulls the field, so calling Dispose
        /// twice does nothing more.
        /// </summary>
        public void Dispose()
        {
            if (rpt != null)
            {
                rpt.Document.Dispose();
                rpt.Dispose();
                rpt = null;
            }
        }

        #endregion
    }
}
