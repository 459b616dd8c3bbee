namespace DalleVex.FenmeVio.State
{
    /// <summary>
    /// The file filters of the program's open and save dialogs: each one's text (in
    /// Properties/FileFilters.resx as FileFilter.Name, read through ResourceService) is a filter of
    /// the form "Description (*.ext)|*.ext".
    /// </summary>
    public enum FileFilter
    {
        AllFiles,
        ApCapabilityData,
        ApFiles,
        Ascii,
        Csv,
        CsvOrXlsx,
        Delimited,
        EncodedSignalFiles,
        EdidData,
        ExportResultDataStepKind,
        ExportSpec,
        FXCurveSet,
        FileFilterGraph,
        GenericCSVFiles,
        GenericCsv,
        GraphLimitFiles,
        ImageFiles,
        Images,
        LimitCurve,
        LimitFile,
        MicrosoftWord,
        MremFiles,
        MtsFiles,
        MultitoneDefinition,
        MyCurves,
        PcmOrEncodedSignalFiles,
        PolqaTpFileFilter,
        RF3,
        ReportLayoutFiles,
        Reports,
        Sequences,
        SignalFiles,
        SignalPathSetupMeasurement,
        SignalPathSetupMeasurementAndSignalPath,
        Sweep,
        SweepFiles,
        TextFilter,
        TsgFileFilter,
    }
}
