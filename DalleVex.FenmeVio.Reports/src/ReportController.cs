/*
 * Helpers that read the XMLDataSource's current record. They set a status picture from the
 * record's Image attribute and a graph picture from its GraphID attribute, and they measure
 * field-name text to size a column. Status values go through GetImageIndex to shared ImageManager
 * images, while graph images and graph sizes come from ReportPackage.
 */
using System;
using System.Xml;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Html;
using DataDynamics.ActiveReports.Export.Pdf;
using DataDynamics.ActiveReports.Export.Rtf;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.Reports
{
	public static class ReportController
	{
        private static readonly Image BlankImage = new Bitmap(100, 100);

        /// <summary>
        /// Does nothing unless the data source is XML and not at EOF; otherwise it passes the
        /// current record element to SetPictureImageFromIndex.
        /// </summary>
        public static void UpdatePassFailImage(ActiveReport report, Picture control)
		{
			if( report.DataSource is XMLDataSource ) 
			{
				XMLDataSource ds = report.DataSource as XMLDataSource;
				if( !ds.EOF ) 
				{
					XmlElement rs = ds.NodeList[ds.CurrentPosition] as XmlElement;
					SetPictureImageFromIndex(control, rs);
				}
			}
		}

        /// <summary>
        /// Measures each record's Name attribute in the given font, takes the widest, adds 20
        /// percent and caps the result at maxAvailableWidth. For example, a widest name of 2.0
        /// gives 2.4, which a maximum of 2.2 cuts to 2.2. An empty node list returns 0, and a
        /// record without a Name attribute throws.
        /// </summary>
        public static float ComputeMaxFieldNameWidth(XMLDataSource ds, Font font, float maxAvailableWidth)
        {
            float maxWidth = 0;
            using (Page page = new Page() { Font = font })
            {
                foreach (XmlNode rsNode in ds.NodeList)
                {
                    maxWidth = Math.Max(maxWidth, page.MeasureText(rsNode.Attributes["Name"].InnerText).Width);
                }
                maxWidth *= 1.2f; // give us a little wiggle room
                maxWidth = Math.Min(maxWidth, maxAvailableWidth);
            }
            return maxWidth;
        }
        /// <summary>
        /// Maps each user-model status to an image index; any value outside the listed cases throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int GetImageIndex(UserModelImageDescriptor image)
        {
            switch (image)
            {
                case UserModelImageDescriptor.Ok:
                    return (int)ImageDescriptor.CheckBoxLightGreenLED;
                case UserModelImageDescriptor.Fail:
                    return (int)ImageDescriptor.ExpertCheckFailLabelImage;
                case UserModelImageDescriptor.Error:
                    return (int)ImageDescriptor.ErrorIcon;
                case UserModelImageDescriptor.Cancel:
                    return 54;
                case UserModelImageDescriptor.Pending:
                    return 55;
                case UserModelImageDescriptor.Skipped:
                    return 170;
                default: throw new ArgumentOutOfRangeException(nameof(image), image, null);
            }
        }
        /// <summary>
        /// The Image attribute holds the numeric user-model status, and a non-numeric value makes
        /// Int32.Parse throw. A missing or empty attribute clears the picture and returns false.
        /// </summary>
        public static bool SetPictureImageFromIndex(Picture control, XmlElement node)
        {
            if (node != null && node.HasAttribute("Image") && !string.IsNullOrEmpty(node.Attributes["Image"].Value))
            {
                int index = Int32.Parse(node.GetAttribute("Image"));
                control.Image = ImageManager.Instance.GetImage((ImageDescriptor)GetImageIndex((UserModelImageDescriptor)index));
                return true;
            }
            else
            {
                control.Image = null;
                return false;
            }
        }

        /// <summary>
        /// Sizes the graph picture from the shared report options, then shows the image named by
        /// the current record's GraphID if ReportPackage has it. Without such an image, the picture
        /// is cleared and its height set to 0 so it takes no space.
        /// </summary>
        public static void FillGraph(ActiveReport report, Picture graphControl)
        {
            string graphImageId = "";
            if (report.DataSource is XMLDataSource)
            {
                var ds = report.DataSource as XMLDataSource;
                if (!ds.EOF)
                {
                    var node = ds.NodeList[ds.CurrentPosition] as XmlElement;
                    if (node != null && node.HasAttribute("GraphID") && ReportPackage.HasImage(node.GetAttribute("GraphID")))
                    {
                        graphImageId = node.GetAttribute("GraphID");
                    }
                }
            }

            graphControl.Image = BlankImage;

            var reportOptions = ReportPackage.Instance.GetReportOptions();
            graphControl.Width = (float)reportOptions.GraphWidth;
            graphControl.Height = (float)reportOptions.GraphHeight;

            if (graphImageId.Length > 0)
            {
                graphControl.Image = ReportPackage.Instance.GetImage(graphImageId);
            }
            else
            {
                graphControl.Image = null;
                graphControl.Height = 0;
            }
        }
	}
}
