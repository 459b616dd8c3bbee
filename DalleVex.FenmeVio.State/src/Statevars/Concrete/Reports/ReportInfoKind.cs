using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How the project's report is laid out and saved: its title, notes and logo, the page
    /// margins (inches) and graph size (inches, 4:3 by default), what it shows, its style (the
    /// default or a Word layout), and whether and how it is saved on its own after a sequence.
    /// The element names are the project file's.
    /// </summary>
    public class ReportInfoKind : ContainerKind
    {
        public ReportInfoKind(string name = "ReportInfo")
            : base(name)
        {
            Title = Add(new StringKind("Title"));
            Notes = Add(new StringKind("Notes"));
            LogoImageHandle = Add(new CustomKind<BlobHandle>("LogoImageHandle"));
            LogoImageScalePercent = Add(new IntKind("LogoImageScalePercent", 100, 1));
            LogoAlignment = Add(new EnumKind<LogoAlignment>("LogoAlignment", API.LogoAlignment.TopLeft));
            ShowPageNumbers = Add(new BoolKind("ShowPageNumbers", true));
            ShowDateAndTime = Add(new BoolKind("ShowDateAndTime", true));
            LeftMargin = Add(new DoubleKind("LeftMargin", Unit.None, 1));
            RightMargin = Add(new DoubleKind("RightMargin", Unit.None, 1));
            TopMargin = Add(new DoubleKind("TopMargin", Unit.None, 1));
            BottomMargin = Add(new DoubleKind("BottomMargin", Unit.None, 1));
            GraphWidth = Add(new DoubleKind("GraphWidth", Unit.None, 6.5, null, 0));
            GraphHeight = Add(new DoubleKind("GraphHeight", Unit.None, 4.875, null, 0));
            ShowMeasurementSummary = Add(new BoolKind("ShowMeasurementSummary"));
            ShowMeasurementDetails = Add(new BoolKind("ShowMeasurementDetails", true));
            ShowFailedResultsOnly = Add(new BoolKind("ShowFailedResultsOnly"));
            IncludeTelvirixInstrumentInfo = Add(new BoolKind("IncludeTelvirixInstrumentInfo", true));
            Style = Add(new EnumKind<ReportType>("ReportStyle", ReportType.TelviRixDefault));
            CustomReportLayoutType = Add(new EnumKind<ReportLayout>("CustomReportLayoutType", ReportLayout.Default));
            CustomReportLayoutHandle = Add(new CustomKind<BlobHandle>("CustomReportLayoutHandle"));
            AutoSaveReport = Add(new BoolKind("AutoSaveReport"));
            AutoSaveReportFileFormat = Add(new EnumKind<ReportExportFormat>("AutoSaveReportFileFormat", ReportExportFormat.Pdf));
            AutoSaveReportFileLocation = Add(new StringKind("AutoSaveReportFileLocation"));
            AutoSaveReportFileNameType = Add(new EnumKind<AutoSaveReportFileNameType>("AutoSaveReportFileNameType", API.AutoSaveReportFileNameType.AutoGenerate));
            AutoSaveReportFileNamePrefix = Add(new StringKind("AutoSaveReportFileNamePrefix"));
            UserPromptText = Add(new StringKind("UserPromptText"));
            ShowReportWhenAutoSaved = Add(new BoolKind("ShowReportWhenAutoSaved", true));
            UpdateReportBehavior = Add(new EnumKind<ReportUpdateBehavior>("UpdateReportBehavior", ReportUpdateBehavior.MakeNew));
        }

        public StringKind Title { get; }

        public StringKind Notes { get; }

        public CustomKind<BlobHandle> LogoImageHandle { get; }

        /// <summary>The logo's size, in percent of the image's own.</summary>
        public IntKind LogoImageScalePercent { get; }

        public EnumKind<LogoAlignment> LogoAlignment { get; }

        public BoolKind ShowPageNumbers { get; }

        public BoolKind ShowDateAndTime { get; }

        /// <summary>Page margins, in inches.</summary>
        public DoubleKind LeftMargin { get; }

        public DoubleKind RightMargin { get; }

        public DoubleKind TopMargin { get; }

        public DoubleKind BottomMargin { get; }

        /// <summary>Graph size, in inches.</summary>
        public DoubleKind GraphWidth { get; }

        public DoubleKind GraphHeight { get; }

        public BoolKind ShowMeasurementSummary { get; }

        public BoolKind ShowMeasurementDetails { get; }

        public BoolKind ShowFailedResultsOnly { get; }

        public BoolKind IncludeTelvirixInstrumentInfo { get; }

        /// <summary>The report's style (its element is ReportStyle).</summary>
        public EnumKind<ReportType> Style { get; }

        public EnumKind<ReportLayout> CustomReportLayoutType { get; }

        /// <summary>The user's Word layout, when <see cref="CustomReportLayoutType"/> is UserDefined.</summary>
        public CustomKind<BlobHandle> CustomReportLayoutHandle { get; }

        public BoolKind AutoSaveReport { get; }

        public EnumKind<ReportExportFormat> AutoSaveReportFileFormat { get; }

        public StringKind AutoSaveReportFileLocation { get; }

        public EnumKind<AutoSaveReportFileNameType> AutoSaveReportFileNameType { get; }

        public StringKind AutoSaveReportFileNamePrefix { get; }

        /// <summary>The text the operator is asked with for the file name.</summary>
        public StringKind UserPromptText { get; }

        public BoolKind ShowReportWhenAutoSaved { get; }

        /// <summary>What saving does when the file exists.</summary>
        public EnumKind<ReportUpdateBehavior> UpdateReportBehavior { get; }
    }
}
