namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ReportDefinition
    {
        internal readonly IReportDefinition Instance;

        internal ReportDefinition(IReportDefinition instance)
        {
            Instance = instance;
        }

        /// <summary> Holds the reports title </summary>
        public string Title
        {
            get { return Instance.Title; }
            set { Instance.Title = value; }
        }

        /// <summary> Holds the reports notes </summary>
        public string Notes
        {
            get { return Instance.Notes; }
            set { Instance.Notes = value; }
        }

        /// <summary> Holds the reports logo image size</summary>
        public int LogoImageScalePercent
        {
            get { return Instance.LogoImageScalePercent; }
            set { Instance.LogoImageScalePercent = value; }
        }

        /// <summary> Holds the reports logo image alignment </summary>
        public LogoAlignment LogoAlignment
        {
            get { return Instance.LogoAlignment; }
            set { Instance.LogoAlignment = value; }
        }

        /// <summary> Holds the reports page number display mode</summary>
        public bool ShowPageNumbers
        {
            get { return Instance.ShowPageNumbers; }
            set { Instance.ShowPageNumbers = value; }
        }

        /// <summary> Holds the reports date and time display mode</summary>
        public bool ShowDateAndTime
        {
            get { return Instance.ShowDateAndTime; }
            set { Instance.ShowDateAndTime = value; }
        }

        /// <summary> Holds the reports page margins </summary>
        public ReportMargins Margins
        {
            get { return new ReportMargins(Instance.Margins); }
        }

        /// <summary> Toggles the inclusion of the reports Summary </summary>
        public bool ShowSummary
        {
            get
            {
                return Instance.ShowSummary;
            }
            set
            {
                Instance.ShowSummary = value;
            }
        }

        /// <summary> Toggles the inclusion of the reports Details </summary>
        public bool ShowDetails
        {
            get
            {
                return Instance.ShowDetails;
            }
            set
            {
                Instance.ShowDetails = value;
            }
        }

        /// <summary> Defines the width of the reports graph </summary>
        public double GraphWidth
        {
            get { return Instance.GraphWidth; }
            set { Instance.GraphWidth = value; }
        }

        /// <summary> Defines the height of the reports graph </summary>
        public double GraphHeight
        {
            get { return Instance.GraphHeight; }
            set { Instance.GraphHeight = value; }
        }

        /// <summary>
        /// Loads an external file as the logo for the report.
        /// If no file name is specified, that will clear the logo image.
        /// </summary>
        public void LoadLogoImage(string fileName)
        {
            Instance.LoadLogoImage(fileName);
        }

        /// <summary>
        /// Loads an external file as the logo for the report.
        /// If no file name is specified, that will clear the logo image.
        /// </summary>
        public void LoadLogoImage(string fileName, bool replaceIfExists)
        {
            Instance.LoadLogoImage(fileName, replaceIfExists);
        }

        /// <summary> Clears any logo image from the report </summary>
        public void ClearLogoImage()
        {
            Instance.ClearLogoImage();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ReportMargins
    {
        internal readonly IReportMargins Instance;

        internal ReportMargins(IReportMargins instance)
        {
            Instance = instance;
        }

        /// <summary> Holds the left document margin measured in inches</summary>
        public float Left
        {
            get { return Instance.Left; }
            set { Instance.Left = value; }
        }

        /// <summary> Holds the right document margin measured in inches</summary>
        public float Right
        {
            get { return Instance.Right; }
            set { Instance.Right = value; }
        }

        /// <summary> Holds the top document margin measured in inches</summary>
        public float Top
        {
            get { return Instance.Top; }
            set { Instance.Top = value; }
        }

        /// <summary> Holds the bottom document margin measured in inches</summary>
        public float Bottom
        {
            get { return Instance.Bottom; }
            set { Instance.Bottom = value; }
        }
    }
}
