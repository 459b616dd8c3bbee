namespace DalleVex.FenmeVio.Reports.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DalleVex.FenmeVio.Reports.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static global::System.Drawing.Bitmap APBanner {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("APBanner", resourceCulture))); }
        }
        
        internal static global::System.Drawing.Bitmap APBanner_Blend {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("APBanner_Blend", resourceCulture))); }
        }
        
        internal static string Notes {
            get { return ResourceManager.GetString("Notes", resourceCulture); }
        }
        
        internal static string PostSequenceUserInputs {
            get { return ResourceManager.GetString("PostSequenceUserInputs", resourceCulture); }
        }
        
        internal static string PreSequenceUserInputs {
            get { return ResourceManager.GetString("PreSequenceUserInputs", resourceCulture); }
        }
        
        internal static string TooltipEditReportProperties {
            get { return ResourceManager.GetString("TooltipEditReportProperties", resourceCulture); }
        }
        
        internal static string TooltipExportReport {
            get { return ResourceManager.GetString("TooltipExportReport", resourceCulture); }
        }
        internal static string AreYouSureCancelChanges {
            get { return ResourceManager.GetString("AreYouSureCancelChanges", resourceCulture); }
        }
        
        internal static string CancelChangesTitle {
            get { return ResourceManager.GetString("CancelChangesTitle", resourceCulture); }
        }
        
        internal static string ConvertWordDocMessage {
            get { return ResourceManager.GetString("ConvertWordDocMessage", resourceCulture); }
        }
        
        internal static string ConvertWordDocTitle {
            get { return ResourceManager.GetString("ConvertWordDocTitle", resourceCulture); }
        }
        
        internal static string ConvertedCustomReport {
            get { return ResourceManager.GetString("ConvertedCustomReport", resourceCulture); }
        }
        
        internal static string ReportInputSheetName {
            get { return ResourceManager.GetString("ReportInputSheetName", resourceCulture); }
        }
        
        internal static string WordDocumentDiscardedTitle {
            get { return ResourceManager.GetString("WordDocumentDiscardedTitle", resourceCulture); }
        }
        
        internal static string WordDocumentHasSameContent {
            get { return ResourceManager.GetString("WordDocumentHasSameContent", resourceCulture); }
        }
        
        internal static string WordDocumentInvalid {
            get { return ResourceManager.GetString("WordDocumentInvalid", resourceCulture); }
        }
        
        internal static string WordDocumentInvalidTitle {
            get { return ResourceManager.GetString("WordDocumentInvalidTitle", resourceCulture); }
        }
        
        internal static string WordExportFileFormat {
            get { return ResourceManager.GetString("WordExportFileFormat", resourceCulture); }
        }
    }
}
