/*
 * Filters for which items a dialog lists: All, or a single kind such as waveforms, images, report
 * layouts or signal definitions.
 */
using DalleVex.API;
using DalleVex.Core;
using Om = DalleVex.Om;

namespace DalleVex.FenmeVio.Dialogs
{
    public enum ShowItemsType
    {
        All,
        Waveforms,
        Images,
        CustomReportLayouts,
        MultitoneSignalDefinitions,
        FrequencySweepDefinitions,
        OutputEqDefinitions,
        AmplifierCorrectionCurves,
        ExportDataSpecification,
        LimitOffsetCurve,
        CapabilityDataStruct,
        Edid
    }
}
