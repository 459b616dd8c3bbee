namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FrequencySweepParameters
    {
        internal readonly DalleVex.API.IFrequencySweepParameters Instance;
        internal FrequencySweepParameters(DalleVex.API.IFrequencySweepParameters instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Selection for specific IsoR frequency grid parameters for frequency sweep points
        /// </summary>
        public IsoRSpacingType IsoSpacing
        {
            get { return Instance.IsoSpacing; }
            set { Instance.IsoSpacing = value; }
        }

        /// <summary>
        /// Number of points to sweep
        /// </summary>
        public int NumberOfPoints
        {
            get { return ((DalleVex.API.ISweepParameters)Instance).NumberOfPoints; }
            set { ((DalleVex.API.ISweepParameters)Instance).NumberOfPoints = value; }
        }

        /// <summary>
        /// Specifies how step values are computed from the start and stop values entered by the user
        /// </summary>
        public SweepStepType StepType
        {
            get { return ((DalleVex.API.ISweepParameters)Instance).StepType; }
            set { ((DalleVex.API.ISweepParameters)Instance).StepType = value; }
        }

        /// <summary>
        /// Amount by which the stimulus parameter is changed going from one point to the next
        /// </summary>
        public DoubleSetting StepSize
        {
            get { return new DoubleSetting(((DalleVex.API.ISweepParameters)Instance).StepSize); }
        }

        /// <summary>
        /// The starting units value for importing values
        /// </summary>
        public double[] SweepPoints
        {
            get { return ((DalleVex.API.ISweepParameters)Instance).SweepPoints; }
            set { ((DalleVex.API.ISweepParameters)Instance).SweepPoints = value; }
        }

        /// <summary>
        /// Export the sweep points
        /// </summary>
        /// <param name="fileName">The path of the file</param>
        public void ExportSweepPoints(string fileName)
        {
            ((DalleVex.API.ISweepParameters)Instance).ExportSweepPoints(fileName);
        }

        /// <summary>
        /// Import the sweep points
        /// </summary>
        /// <param name="fileName">The path of the file</param>
        public void ImportSweepPoints(string fileName)
        {
            ((DalleVex.API.ISweepParameters)Instance).ImportSweepPoints(fileName);
        }
    }
}
