using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceReport
	{
		internal readonly ISequenceReport Instance;
		internal SequenceReport(ISequenceReport instance) { Instance = instance; }
		public ReportDefinition Definition
		{
			get { return new ReportDefinition(Instance.Definition); }
		}
		public Boolean Checked
		{
			get { return Instance.Checked; }
			set { Instance.Checked = value; }
		}
		public Boolean ShowFailedMeasurementResultsOnly
		{
			get { return Instance.ShowFailedMeasurementResultsOnly; }
			set { Instance.ShowFailedMeasurementResultsOnly = value; }
		}
		public Boolean IncludeTelvirixInstrumentInfo
		{
			get { return Instance.IncludeTelvirixInstrumentInfo; }
			set { Instance.IncludeTelvirixInstrumentInfo = value; }
		}
		public Boolean AutoSaveReport
		{
			get { return Instance.AutoSaveReport; }
			set { Instance.AutoSaveReport = value; }
		}
		public ReportExportFormat AutoSaveReportFileFormat
		{
			get { return Instance.AutoSaveReportFileFormat; }
			set { Instance.AutoSaveReportFileFormat = value; }
		}
		public String[] CustomReportLayouts
		{
			get { return Instance.CustomReportLayouts; }
		}
		public String CustomReportLayout
		{
			get { return Instance.CustomReportLayout; }
			set { Instance.CustomReportLayout = value; }
		}
		public String AutoSaveReportFileLocation
		{
			get { return Instance.AutoSaveReportFileLocation; }
			set { Instance.AutoSaveReportFileLocation = value; }
		}
		public ReportUpdateBehavior AutoSaveUpdateBehavior
		{
			get { return Instance.AutoSaveUpdateBehavior; }
			set { Instance.AutoSaveUpdateBehavior = value; }
		}
		public Boolean ShowAutoSavedReport
		{
			get { return Instance.ShowAutoSavedReport; }
			set { Instance.ShowAutoSavedReport = value; }
		}
		public AutoSaveReportFileNameType AutoSaveReportFileNameType
		{
			get { return Instance.AutoSaveReportFileNameType; }
			set { Instance.AutoSaveReportFileNameType = value; }
		}
		public String AutoSaveReportFileNamePrefix
		{
			get { return Instance.AutoSaveReportFileNamePrefix; }
			set { Instance.AutoSaveReportFileNamePrefix = value; }
		}
		public ReportType ReportType
		{
			get { return Instance.ReportType; }
			set { Instance.ReportType = value; }
		}
		public void ExportPdf(String fileName)
		{
			Instance.ExportPdf(fileName);
		}
		public void ExportHtml(String fileName)
		{
			Instance.ExportHtml(fileName);
		}
		public void ExportXls(String fileName)
		{
			Instance.ExportXls(fileName);
		}
		public void ExportMat(String fileName)
		{
			Instance.ExportMat(fileName);
		}
		public void ExportRtf(String fileName)
		{
			Instance.ExportRtf(fileName);
		}
		public void ExportText(String fileName)
		{
			Instance.ExportText(fileName);
		}
		public void ExportText(String fileName, Boolean append)
		{
			Instance.ExportText(fileName, append);
		}
		public void ExportCustom(String fileName, Boolean append)
		{
			Instance.ExportCustom(fileName, append);
		}
		public void ExportCustom(String fileName, ReportUpdateBehavior updateBehavior)
		{
			Instance.ExportCustom(fileName, updateBehavior);
		}
		public void LoadCustomReportLayout(String layoutFileName)
		{
			Instance.LoadCustomReportLayout(layoutFileName);
		}
		public void Reset()
		{
			Instance.Reset();
		}
	}
}
