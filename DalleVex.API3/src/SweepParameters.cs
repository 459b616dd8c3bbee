using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Interface used to set and read sweep parameters.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SweepParameters
    {
        /// <summary>
        /// Every property forwards to this inner object; the wrapper keeps no copy of any setting.
        /// </summary>
        internal ISweepParameters Instance { get; }

        internal SweepParameters(ISweepParameters instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the number of data points on the x-axis.
        /// </summary>
        /// <value>
        /// The number of data points.
        /// </value>
        public Int32 NumberOfPoints
        {
            get { return Instance.NumberOfPoints; }
            set { Instance.NumberOfPoints = value; }
        }

        /// <summary>
        /// Gets or sets the type of sweep step.
        /// When STEP_TYPE_MANUAL is selected, the SweepPoints array must be populated.
        /// </summary>
        /// <value>
        /// The type of the sweep step.
        /// </value>
        public SweepStepType StepType
        {
            // Setting STEP_TYPE_MANUAL does not fill SweepPoints here; the caller must assign them
            // too, per the summary above.
            get { return (SweepStepType)Instance.StepType; }
            set { Instance.StepType = (DalleVex.API.SweepStepType)value; }
        }

        /// <summary>
        /// Gets the size of the step between two data points on the x-axis, when ::StepType is set to STEP_TYPE_LOGARITHMIC or STEP_TYPE_LINEAR.
        /// </summary>
        /// <value>
        /// The size of the step.
        /// </value>
        public DoubleSetting StepSize
        {
            // A new DoubleSetting wrapper is made on each read, and it shares the inner step-size
            // setting, so writes through it change the sweep.
            get { return new DoubleSetting(Instance.StepSize); }
        }

        /// <summary>
        /// Gets or sets the x-axis coordinates of the data points on the x-axis.
        /// </summary>
        /// <value>
        /// The sweep points.
        /// </value>
        public double[] SweepPoints
        {
            // The array is handed back as the inner object gives it; whether changing its elements
            // changes the sweep depends on the inner object, so assign a whole array to update the
            // points.
            get { return Instance.SweepPoints; }
            set { Instance.SweepPoints = value; }
        }

        /// <summary>
        /// Exports a comma-separated list of x-axis data points to a text file.
        /// </summary>
        /// <param name="fileName">The filename.</param>
        public void ExportSweepPoints(String fileName)
        {
            Instance.ExportSweepPoints(fileName);
        }

        /// <summary>
        /// Imports a comma-separated list of x-axis data points from a text file.
        /// </summary>
        /// <param name="fileName">The filename.</param>
        public void ImportSweepPoints(String fileName)
        {
            // Importing replaces the points from the file through the inner object; the file name
            // goes through unchecked.
            Instance.ImportSweepPoints(fileName);
        }
    }
}
