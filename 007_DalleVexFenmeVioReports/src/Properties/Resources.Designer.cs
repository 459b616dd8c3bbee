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
    }
}
