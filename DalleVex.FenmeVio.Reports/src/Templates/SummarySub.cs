/*
 * An ActiveReports subreport that lays out a summary list from an XML data source. Rows are
 * grouped by the sequence result two levels up and by the signal path one level up, and each
 * detail row shows a name, a pass/fail picture and a value. When data is initialized, a shared
 * name-column width is computed and stored. Each detail row then uses that width to shift its
 * picture and value right.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DalleVex.API;

namespace DalleVex.FenmeVio.Reports.Templates
{
	public class SummarySub : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Name-column width from SummarySub_DataInitialize; at 0, Detail_Format leaves the
		/// designer layout unchanged.
		/// </summary>
		private float maxWidth;

		public SummarySub()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void Detail_Format(object sender, EventArgs e)
		{
			if (this.maxWidth > 0)
			{
				// With the designer widths and a maxWidth of 2.0, the offset is 0.5: the name
				// becomes 2.0 wide, the picture moves to 2.0, and the value moves to 2.25 and
				// shrinks to 4.23. The name width stays at maxWidth after this, so later rows get
				// an offset of 0.
				float offset = this.maxWidth - this.textBoxSummaryFieldName.Width;
				this.textBoxSummaryFieldName.Width = this.maxWidth;
				this.pictureSummaryPassFail.Left += offset;
				this.textBoxSummaryFieldValue.Left += offset;
				this.textBoxSummaryFieldValue.Width -= offset;
            }
			ReportController.UpdatePassFailImage(this, this.pictureSummaryPassFail);			
		}

		private void groupHeaderSequenceResult_Format(object sender, EventArgs e)
		{
			this.SummaryTitle.Width = this.PrintWidth;
		}

		private void groupFooterSequenceResult_Format(object sender, EventArgs e)
		{
			DataDynamics.ActiveReports.DataSources.XMLDataSource dataSource = (DataDynamics.ActiveReports.DataSources.XMLDataSource)this.DataSource;
			// Reads the first data node, so the list must hold at least one node, and its
			// grandparent must be an XmlElement for the cast.
			ReportController.SetPictureImageFromIndex(this.SequenceResultPassFail, (XmlElement)dataSource.NodeList[0].SelectSingleNode("../.."));
		}

		private void SummarySub_DataInitialize(object sender, EventArgs e)
		{
			DataDynamics.ActiveReports.DataSources.XMLDataSource dataSource = (DataDynamics.ActiveReports.DataSources.XMLDataSource)this.DataSource;
			// With the designer widths, the limit passed on is PrintWidth minus 1.0 (half the 1.5
			// name width plus the 0.25 picture).
			this.maxWidth = ReportController.ComputeMaxFieldNameWidth(dataSource, this.textBoxSummaryFieldName.Font, this.PrintWidth - (this.textBoxSummaryFieldName.Width/2 + this.pictureSummaryPassFail.Width));
		}

		#region ActiveReports Designer generated code

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private DataDynamics.ActiveReports.Detail Detail;
		private DataDynamics.ActiveReports.TextBox textBoxSummaryFieldName;
		private DataDynamics.ActiveReports.Picture pictureSummaryPassFail;
		private DataDynamics.ActiveReports.TextBox textBoxSummaryFieldValue;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSignalPath;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSignalPath;
		private DataDynamics.ActiveReports.TextBox SignalPathName;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSequenceResult;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSequenceResult;
		private DataDynamics.ActiveReports.TextBox SequenceResult;
		private DataDynamics.ActiveReports.TextBox textBoxSequenceResultLabel;
		private DataDynamics.ActiveReports.TextBox textBoxSequenceResultValue;
		private DataDynamics.ActiveReports.Picture SequenceResultPassFail;
		private DataDynamics.ActiveReports.TextBox SummaryTitle;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummarySub));
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.textBoxSummaryFieldName = new DataDynamics.ActiveReports.TextBox();
			this.pictureSummaryPassFail = new DataDynamics.ActiveReports.Picture();
			this.textBoxSummaryFieldValue = new DataDynamics.ActiveReports.TextBox();
			this.groupHeaderSignalPath = new DataDynamics.ActiveReports.GroupHeader();
			this.SignalPathName = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSignalPath = new DataDynamics.ActiveReports.GroupFooter();
			this.groupHeaderSequenceResult = new DataDynamics.ActiveReports.GroupHeader();
			this.SummaryTitle = new DataDynamics.ActiveReports.TextBox();
			this.groupFooterSequenceResult = new DataDynamics.ActiveReports.GroupFooter();
			this.SequenceResult = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSequenceResultLabel = new DataDynamics.ActiveReports.TextBox();
			this.textBoxSequenceResultValue = new DataDynamics.ActiveReports.TextBox();
			this.SequenceResultPassFail = new DataDynamics.ActiveReports.Picture();
			((ISupportInitialize)(this.textBoxSummaryFieldName)).BeginInit();
			((ISupportInitialize)(this.pictureSummaryPassFail)).BeginInit();
			((ISupportInitialize)(this.textBoxSummaryFieldValue)).BeginInit();
			((ISupportInitialize)(this.SignalPathName)).BeginInit();
			((ISupportInitialize)(this.SummaryTitle)).BeginInit();
			((ISupportInitialize)(this.SequenceResult)).BeginInit();
			((ISupportInitialize)(this.textBoxSequenceResultLabel)).BeginInit();
			((ISupportInitialize)(this.textBoxSequenceResultValue)).BeginInit();
			((ISupportInitialize)(this.SequenceResultPassFail)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.ColumnSpacing = 0F;
			this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.textBoxSummaryFieldName,
				this.pictureSummaryPassFail,
				this.textBoxSummaryFieldValue});
			this.Detail.Height = 0.2083333F;
			this.Detail.KeepTogether = true;
			this.Detail.Name = "Detail";
			this.Detail.Format += new System.EventHandler(this.Detail_Format);
			// 
			// textBoxSummaryFieldName
			// 
			this.textBoxSummaryFieldName.DataField = "@Name";
			this.textBoxSummaryFieldName.Height = 0.2F;
			this.textBoxSummaryFieldName.Left = 0F;
			this.textBoxSummaryFieldName.Name = "textBoxSummaryFieldName";
			this.textBoxSummaryFieldName.Text = null;
			this.textBoxSummaryFieldName.Top = 0F;
			this.textBoxSummaryFieldName.Width = 1.5F;
			// 
			// pictureSummaryPassFail
			// 
			this.pictureSummaryPassFail.DataField = "@ImageIndex";
			this.pictureSummaryPassFail.Height = 0.2F;
			this.pictureSummaryPassFail.ImageData = null;
			this.pictureSummaryPassFail.Left = 1.5F;
			this.pictureSummaryPassFail.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.pictureSummaryPassFail.Name = "pictureSummaryPassFail";
			this.pictureSummaryPassFail.Top = 0F;
			this.pictureSummaryPassFail.Width = 0.25F;
			// 
			// textBoxSummaryFieldValue
			// 
			this.textBoxSummaryFieldValue.DataField = "@Value";
			this.textBoxSummaryFieldValue.Height = 0.2F;
			this.textBoxSummaryFieldValue.Left = 1.75F;
			this.textBoxSummaryFieldValue.Name = "textBoxSummaryFieldValue";
			this.textBoxSummaryFieldValue.Style = "white-space: inherit";
			this.textBoxSummaryFieldValue.Text = null;
			this.textBoxSummaryFieldValue.Top = 0F;
			this.textBoxSummaryFieldValue.Width = 4.73F;
			// 
			// groupHeaderSignalPath
			// 
			this.groupHeaderSignalPath.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.SignalPathName});
			this.groupHeaderSignalPath.DataField = "../@DataField";
			this.groupHeaderSignalPath.Height = 0.2083333F;
			this.groupHeaderSignalPath.Name = "groupHeaderSignalPath";
			// 
			// SignalPathName
			// 
			this.SignalPathName.CanShrink = true;
			this.SignalPathName.DataField = "../@Name";
			this.SignalPathName.Height = 0.2F;
			this.SignalPathName.Left = 0F;
			this.SignalPathName.Name = "SignalPathName";
			this.SignalPathName.Style = "background-color: LightGrey";
			this.SignalPathName.Text = null;
			this.SignalPathName.Top = 0F;
			this.SignalPathName.Width = 3.25F;
			// 
			// groupFooterSignalPath
			// 
			this.groupFooterSignalPath.Height = 0.01041667F;
			this.groupFooterSignalPath.Name = "groupFooterSignalPath";
			// 
			// groupHeaderSequenceResult
			// 
			this.groupHeaderSequenceResult.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.SummaryTitle});
			this.groupHeaderSequenceResult.DataField = "../../@Name";
			this.groupHeaderSequenceResult.Height = 0.2708333F;
			this.groupHeaderSequenceResult.Name = "groupHeaderSequenceResult";
			this.groupHeaderSequenceResult.Format += new System.EventHandler(this.groupHeaderSequenceResult_Format);
			// 
			// SummaryTitle
			// 
			this.SummaryTitle.CanShrink = true;
			this.SummaryTitle.Height = 0.1875F;
			this.SummaryTitle.Left = 0F;
			this.SummaryTitle.Name = "SummaryTitle";
			this.SummaryTitle.Style = "background-color: LightGrey";
			this.SummaryTitle.Text = "Summary";
			this.SummaryTitle.Top = 0F;
			this.SummaryTitle.Width = 6.5F;
			// 
			// groupFooterSequenceResult
			// 
			this.groupFooterSequenceResult.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.SequenceResult,
				this.textBoxSequenceResultLabel,
				this.textBoxSequenceResultValue,
				this.SequenceResultPassFail});
			this.groupFooterSequenceResult.Height = 0.5416667F;
			this.groupFooterSequenceResult.Name = "groupFooterSequenceResult";
			this.groupFooterSequenceResult.Format += new System.EventHandler(this.groupFooterSequenceResult_Format);
			// 
			// SequenceResult
			// 
			this.SequenceResult.CanShrink = true;
			this.SequenceResult.DataField = "../../@Name";
			this.SequenceResult.Height = 0.2F;
			this.SequenceResult.Left = 0F;
			this.SequenceResult.Name = "SequenceResult";
			this.SequenceResult.Style = "background-color: LightGrey";
			this.SequenceResult.Text = null;
			this.SequenceResult.Top = 0.0625F;
			this.SequenceResult.Width = 3.25F;
			// 
			// textBoxSequenceResultLabel
			// 
			this.textBoxSequenceResultLabel.DataField = "../../@Name";
			this.textBoxSequenceResultLabel.Height = 0.2F;
			this.textBoxSequenceResultLabel.Left = 0F;
			this.textBoxSequenceResultLabel.Name = "textBoxSequenceResultLabel";
			this.textBoxSequenceResultLabel.Text = null;
			this.textBoxSequenceResultLabel.Top = 0.3125F;
			this.textBoxSequenceResultLabel.Width = 1.5F;
			// 
			// textBoxSequenceResultValue
			// 
			this.textBoxSequenceResultValue.DataField = "../../@Value";
			this.textBoxSequenceResultValue.Height = 0.2F;
			this.textBoxSequenceResultValue.Left = 1.75F;
			this.textBoxSequenceResultValue.Name = "textBoxSequenceResultValue";
			this.textBoxSequenceResultValue.Style = "white-space: inherit";
			this.textBoxSequenceResultValue.Text = null;
			this.textBoxSequenceResultValue.Top = 0.3125F;
			this.textBoxSequenceResultValue.Width = 4.73F;
			// 
			// SequenceResultPassFail
			// 
			this.SequenceResultPassFail.DataField = "@ImageIndex";
			this.SequenceResultPassFail.Height = 0.2F;
			this.SequenceResultPassFail.ImageData = null;
			this.SequenceResultPassFail.Left = 1.5F;
			this.SequenceResultPassFail.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.SequenceResultPassFail.Name = "SequenceResultPassFail";
			this.SequenceResultPassFail.Top = 0.3125F;
			this.SequenceResultPassFail.Width = 0.25F;
			// 
			// SummarySub
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.Sections.Add(this.groupHeaderSequenceResult);
			this.Sections.Add(this.groupHeaderSignalPath);
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.groupFooterSignalPath);
			this.Sections.Add(this.groupFooterSequenceResult);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.DataInitialize += new System.EventHandler(this.SummarySub_DataInitialize);
			((ISupportInitialize)(this.textBoxSummaryFieldName)).EndInit();
			((ISupportInitialize)(this.pictureSummaryPassFail)).EndInit();
			((ISupportInitialize)(this.textBoxSummaryFieldValue)).EndInit();
			((ISupportInitialize)(this.SignalPathName)).EndInit();
			((ISupportInitialize)(this.SummaryTitle)).EndInit();
			((ISupportInitialize)(this.SequenceResult)).EndInit();
			((ISupportInitialize)(this.textBoxSequenceResultLabel)).EndInit();
			((ISupportInitialize)(this.textBoxSequenceResultValue)).EndInit();
			((ISupportInitialize)(this.SequenceResultPassFail)).EndInit();
			((ISupportInitialize)(this)).EndInit();
		}

		#endregion


    }
}
