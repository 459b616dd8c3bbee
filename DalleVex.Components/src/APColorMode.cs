namespace DalleVex.Components
{
    /// <summary>
    /// Selects a colour scheme. Windows uses the system colours, and Custom leaves the colours to
    /// the caller.
    /// </summary>
    public enum APColorMode
    {
        Windows,
        ApMain,
        ApPanel1,
        ApPanel2,
        /// <summary>
        /// The capitalisation of APPanel3 differs from ApPanel1 and ApPanel2; code that refers to
        /// this member must use the spelling shown.
        /// </summary>
        APPanel3,
        Custom,
        /// <summary>The system colours: the same scheme as Windows.</summary>
        System = Windows,
        /// <summary>Gray strips on a white window, in the gradient colours the strip is given (as Custom).</summary>
        GrayOnWhite = Custom,

        // Further names the program's strips are given. Each stands for one of the modes above:
        // the main window's dark theme, the panels' light ones, the system renderer, or the
        // gradient colours the strip is given.
        Dark = ApMain,
        Light = ApPanel1,
        Panel3 = APPanel3,
        Professional = Windows,
        SystemProfessional = Windows,
        APSystem = Windows,
        Standard = Windows,
        Default = Windows,
        Normal = Windows,
        Window = Windows,
        Flat = Windows,
        MatchApplication = Windows,
        Uninitialized = Windows,
        GradientPrimary = Custom,
        CheckedAndSelectedGradient = Custom,
        RoundedRectangle = Custom,
        BenchTest = Custom,
        BenchTestToolStrip = Custom,
        ApplicationWhiteBackground = Custom,
        Out = Custom,
        Yuma2002 = Custom,
        APChart = Custom,
        ToolbarTitle = Custom,
        MainFormItems = Custom
    }
}
