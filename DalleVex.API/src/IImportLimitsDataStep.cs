/*
 * A switchable sequence step that imports a file into a chosen result's upper limit, lower limit
 * or both, each with its own offset curve that may be inverted.
 */
namespace DalleVex.API
{
    public interface IImportLimitsDataStep : ISequenceStep
    {
        bool Enabled { get; set; }
        string ResultName { get; set; }
        string[] ResultNames { get; }
        string FileName { get; set; }
        bool ImportToUpperLimit { get; set; }
        string UpperLimitOffsetCurve { get; set; }
        bool InvertUpperLimitOffsetCurve { get; set; }
        bool ImportToLowerLimit { get; set; }
        string LowerLimitOffsetCurve { get; set; }
        bool InvertLowerLimitOffsetCurve { get; set; }
        string[] LimitOffsetCurves { get; }
        void LoadLimitOffsetCurve(string fileName, bool replaceIfExists);
        /// <summary>
        /// Unlike IGraphLimit.CreateLimitOffsetCurve, this version returns nothing.
        /// </summary>
        void CreateLimitOffsetCurve(string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists);
        bool TrackFirst { get; set; }
    }
}
