namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SweepParameters
    {
        internal readonly ISweepParameters Instance;

        internal SweepParameters(ISweepParameters instance)
        {
            Instance = instance;
        }

        public int NumberOfPoints
        {
            get => Instance.NumberOfPoints;
            set => Instance.NumberOfPoints = value;
        }

        public SweepStepType StepType
        {
            get => Instance.StepType;
            set => Instance.StepType = value;
        }

        public DoubleSetting StepSize => new DoubleSetting(Instance.StepSize);

        public double[] SweepPoints
        {
            get => Instance.SweepPoints;
            set => Instance.SweepPoints = value;
        }

        public void ExportSweepPoints(string fileName)
        {
            Instance.ExportSweepPoints(fileName);
        }

        public void ImportSweepPoints(string fileName)
        {
            Instance.ImportSweepPoints(fileName);
        }
    }
}
