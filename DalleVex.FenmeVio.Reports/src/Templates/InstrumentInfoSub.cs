/*
 * Lays out an ActiveReports subreport, not a master report: a grey title band, then one row per
 * record pairing the @Name and @Value fields, with a zero-height footer closing the group.
 */
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace DalleVex.FenmeVio.Reports.Templates
{
    public class InstrumentInfoSub : ActiveReport
    {
        /// <summary>
        /// Repeats once per data row: the name box spans 0 to 1.5 and the value box starts at
        /// 1.5625, leaving a small gap.
        /// </summary>
        private Detail Detail;
        private TextBox ParamNameInstrument;
        private TextBox ParamValueInstrument;
        private GroupHeader groupHeaderInstrument;
        private TextBox SummaryTitle;
        private GroupFooter groupFooterInstrument;

        public InstrumentInfoSub()
        {
            InitializeComponent();
        }

		protected override void Dispose(bool disposing)
		{
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InstrumentInfoSub));
            Detail = new DataDynamics.ActiveReports.Detail();
            ParamNameInstrument = new DataDynamics.ActiveReports.TextBox();
            ParamValueInstrument = new DataDynamics.ActiveReports.TextBox();
            groupHeaderInstrument = new DataDynamics.ActiveReports.GroupHeader();
            SummaryTitle = new DataDynamics.ActiveReports.TextBox();
            groupFooterInstrument = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.ParamNameInstrument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParamValueInstrument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.ParamNameInstrument,
            this.ParamValueInstrument});
            this.Detail.Height = 0.2083333F;
            this.Detail.Name = "Detail";
            // 
            // ParamNameInstrument
            // 
            this.ParamNameInstrument.Border.BottomColor = Color.Black;
            this.ParamNameInstrument.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamNameInstrument.Border.LeftColor = Color.Black;
            this.ParamNameInstrument.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamNameInstrument.Border.RightColor = Color.Black;
            this.ParamNameInstrument.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamNameInstrument.Border.TopColor = Color.Black;
            this.ParamNameInstrument.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamNameInstrument.CanShrink = true;
            this.ParamNameInstrument.DataField = "@Name";
            this.ParamNameInstrument.Height = 0.2F;
            this.ParamNameInstrument.Left = 0F;
            this.ParamNameInstrument.Name = "ParamNameInstrument";
            this.ParamNameInstrument.Style = "";
            this.ParamNameInstrument.Text = null;
            this.ParamNameInstrument.Top = 0F;
            this.ParamNameInstrument.Width = 1.5F;
            // 
            // ParamValueInstrument
            // 
            this.ParamValueInstrument.Border.BottomColor = Color.Black;
            this.ParamValueInstrument.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamValueInstrument.Border.LeftColor = Color.Black;
            this.ParamValueInstrument.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamValueInstrument.Border.RightColor = Color.Black;
            this.ParamValueInstrument.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamValueInstrument.Border.TopColor = Color.Black;
            this.ParamValueInstrument.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.ParamValueInstrument.CanShrink = true;
            this.ParamValueInstrument.DataField = "@Value";
            this.ParamValueInstrument.Height = 0.2F;
            this.ParamValueInstrument.Left = 1.5625F;
            this.ParamValueInstrument.Name = "ParamValueInstrument";
            this.ParamValueInstrument.Style = "";
            this.ParamValueInstrument.Text = null;
            this.ParamValueInstrument.Top = 0F;
            this.ParamValueInstrument.Width = 4.95F;
            // 
            // groupHeaderInstrument
            // 
            this.groupHeaderInstrument.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.SummaryTitle});
            this.groupHeaderInstrument.Height = 0.25F;
            this.groupHeaderInstrument.Name = "groupHeaderInstrument";
            // 
            // SummaryTitle
            // 
            this.SummaryTitle.Border.BottomColor = Color.Black;
            this.SummaryTitle.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryTitle.Border.LeftColor = Color.Black;
            this.SummaryTitle.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryTitle.Border.RightColor = Color.Black;
            this.SummaryTitle.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryTitle.Border.TopColor = Color.Black;
            this.SummaryTitle.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.SummaryTitle.CanShrink = true;
            this.SummaryTitle.Height = 0.1875F;
            this.SummaryTitle.Left = 0F;
            this.SummaryTitle.Name = "SummaryTitle";
            this.SummaryTitle.Style = "background-color: LightGrey; ";
            this.SummaryTitle.Text = "TelviRix Instrument";
            this.SummaryTitle.Top = 0F;
            this.SummaryTitle.Width = (float)6.5;
            // 
            // groupFooterInstrument
            // 
            this.groupFooterInstrument.Height = 0F;
            this.groupFooterInstrument.Name = "groupFooterInstrument";
            // 
            // InstrumentInfoSub
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6.5125F;
            this.Sections.Add(this.groupHeaderInstrument);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.groupFooterInstrument);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; " +
                        "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.ParamNameInstrument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ParamValueInstrument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
