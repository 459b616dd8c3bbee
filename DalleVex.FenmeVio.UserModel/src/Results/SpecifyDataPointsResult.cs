/*
 * Exposes the user-chosen X sweep of an appended XY graph result by forwarding every point-count,
 * step-type, spacing, step-size and data-point accessor, and the import, export and configure
 * calls, to one BasicSweepParameters object built in the constructor. That object holds the sweep
 * state. This class only delegates to it and disposes it before the base result.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// An XY result whose X data points are specified by the user through a sweep (start, stop,
    /// number of points and step type, or a table of values).
    /// </summary>
    public class SpecifyDataPointsResult : AppendedGraphResult, ISpecifyDataPointsResult
    {
        public SpecifyDataPointsResult(ResultParameters resultParameters, SpecifyDataPointsResultKind config) : base(resultParameters, config)
        {
            // Setup may be null, and then no unit references are passed. The unit is passed as a
            // delegate, so the sweep reads the data axis minimum's unit each time it needs it, not
            // once at construction.
            SweepParams = new BasicSweepParameters(config.SweepParams, resultParameters.Setup?.UnitReferences, () => config.Graph.DataAxis.Minimum.Unit, ReportLabel.Start, ReportLabel.Stop);
        }

        /// <summary>The sweep that specifies the X data points.</summary>
        public BasicSweepParameters SweepParams { get; private set; }

        public int NumberOfPoints
        {
            get { return SweepParams.NumberOfPoints; }
            set { SweepParams.NumberOfPoints = value; }
        }

        public SweepStepType StepType
        {
            get { return SweepParams.StepType; }
            set { SweepParams.StepType = value; }
        }

        public IsoRSpacingType IsoSpacing
        {
            get { return SweepParams.IsoSpacing; }
            set { SweepParams.IsoSpacing = value; }
        }

        public IDoubleSetting StepSize => SweepParams.StepSize;

        public double[] DataPoints
        {
            get { return SweepParams.SweepPoints; }
            set { SweepParams.SweepPoints = value; }
        }

        public void Export(string fileName) => SweepParams.ExportSweepPoints(fileName);

        public void Import(string fileName) => SweepParams.ImportSweepPoints(fileName);

        public void ConfigureDataPoints(double min, double max, int numPoints, bool isLog) => SweepParams.ConfigureDataPoints(min, max, numPoints, isLog);

        public void ConfigureIsoDataPoints(double min, double max, IsoRSpacingType isoSpacing) => SweepParams.ConfigureIsoDataPoints(min, max, isoSpacing);

        /// <summary>
        /// The sweep object is disposed and dropped before the base result is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            SweepParams.Dispose();
            SweepParams = null;
            base.Dispose(disposing);
        }
    }
}
