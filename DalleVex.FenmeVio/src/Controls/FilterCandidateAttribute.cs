using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Marks a result sheet view as a candidate display of one kind of result (its display type, one of
    /// <see cref="ElementWrapperUserModel"/>'s names) in the operating modes given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class FilterCandidateAttribute : Attribute
    {
        public FilterCandidateAttribute(string displayType, TelviRixOperatingMode operatingModes)
        {
            DisplayType = displayType;
            OperatingModes = operatingModes;
        }

        public string DisplayType { get; }

        public TelviRixOperatingMode OperatingModes { get; }
    }

    /// <summary>The display types the result sheet views are filter candidates for.</summary>
    internal static class ElementWrapperUserModel
    {
        public const string MeterResultsDisplayType = "MeterResults";
        public const string HarmonicResultsDisplayType = "HarmonicResults";
        public const string MetadataResultsDisplayType = "MetadataResults";
        public const string DigitalErrorResultsDisplayType = "DigitalErrorResults";
        public const string DigitalErrorMeterResultsDisplayType = "DigitalErrorMeterResults";
        public const string XYLimitViewsDisplayType = "XYLimitViews";
    }
}
