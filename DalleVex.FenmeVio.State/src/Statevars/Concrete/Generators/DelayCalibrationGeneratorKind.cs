namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a delay calibration: the levels and channels its pulse is played at.</summary>
    [KindTag("DelayCalibrationGenerator")]
    public class DelayCalibrationGeneratorKind : GeneratorKind
    {
        public DelayCalibrationGeneratorKind(string name = "Generator")
            : base(name)
        {
        }
    }
}
