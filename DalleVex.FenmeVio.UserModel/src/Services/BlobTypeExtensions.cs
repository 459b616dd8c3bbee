/*
 * Maps each blob type to the project item type that presents it to the user. Several blob types
 * can share one item type. Any blob type without a case throws rather than getting a default.
 */
using System;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Services
{
    /// <summary>What a blob of the project is as an item the user attaches and manages (the API's ProjectItemType).</summary>
    public static class BlobTypeExtensions
    {
        /// <summary>The project item kind of a blob; a blob kind that no project item has throws ArgumentOutOfRangeException.</summary>
        public static ProjectItemType ToProjectItem(this BlobType type)
        {
            // Any blob type added to the enum falls to the default and throws until it is given a
            // case here.
            switch (type)
            {
                case BlobType.Image:
                    return ProjectItemType.Image;
                // Five blob formats all become one Waveform item, so mapping back from the item
                // type cannot tell which of them the blob was.
                case BlobType.Waveform:
                case BlobType.WfmBlob:
                case BlobType.AudioBlob:
                case BlobType.Wave:
                case BlobType.RawWaveformData:
                    return ProjectItemType.Waveform;
                case BlobType.CustomReportLayout:
                    return ProjectItemType.CustomReportLayout;
                case BlobType.MultitoneSignalDefinition:
                    return ProjectItemType.MultitoneSignalDefinition;
                case BlobType.FrequencySweepDefinition:
                    return ProjectItemType.FrequencySweepDefinition;
                case BlobType.OutputEqualizationDefinition:
                    return ProjectItemType.OutputEqualizationDefinition;
                case BlobType.AmplifierCorrectionCurveDefinition:
                    return ProjectItemType.AmplifierCorrectionCurveDefinition;
                // ExportSpec is also shown as a MremDataSpecification item.
                case BlobType.ExportSpec:
                case BlobType.MremDataSpecification:
                    return ProjectItemType.MremDataSpecification;
                case BlobType.LimitOffsetCurveDefinition:
                    return ProjectItemType.LimitOffsetCurveDefinition;
                case BlobType.CapabilityDataStruct:
                    return ProjectItemType.CapabilityDataStruct;
                case BlobType.Edid:
                    return ProjectItemType.Edid;
                // The exception carries the offending value, so an unmapped kind can be seen in
                // the exception itself.
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
