/*
 * A batch measurement with append that has a generator, reference files set by name or loaded from
 * disk, and an extended acquisition time. It also has analysis mode and conformance settings, and
 * its results are an average MOS meter and a per-file MOS graph.
 */
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IPesqAverageMeasurement : IBatchMeasurementWithAppend
    {
        IAnalogInputRanges AnalogInputRanges { get; }
        IPesqAverageGenerator Generator { get; }
        IDoubleSetting ExtendAcquisition { get; }
        /// <summary>
        /// The full array of reference names can be set at once, while LoadReferenceFile works on
        /// one file with a replace switch.
        /// </summary>
        string[] ReferenceFileNames { get; set; }
        void LoadReferenceFile(string fileName, bool replaceIfExists);
        PesqAnalysisMode Mode { get; set; }
        bool ConformanceAdjustment { get; set; }
        IPesqMeterGraph MosAverage { get; }
        IPesqAverageXYGraph FileMos { get; }

    }
}
