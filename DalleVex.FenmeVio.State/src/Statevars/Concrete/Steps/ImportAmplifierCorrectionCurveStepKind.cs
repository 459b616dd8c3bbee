/*
 * Holds the path of the curve file; when the step runs, the curve is loaded only into a
 * ChirpBaseMeasurementKind measurement, and any other context throws.
 */
using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Reads an amplifier correction curve from a file when it runs.</summary>
    [KindTag("ImportAmplifierCurveStep")]
    public class ImportAmplifierCorrectionCurveStepKind : SequenceStepKind
    {
        public ImportAmplifierCorrectionCurveStepKind()
        {
            FilePath = Add(new StringKind("FilePath"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.ImportAmplifierCorrectionCurve; }
        }

        public StringKind FilePath { get; }
    }
}
