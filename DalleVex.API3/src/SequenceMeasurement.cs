/*
 * Exposes one measurement of a sequence to COM by forwarding to a wrapped ISequenceMeasurement.
 * Enum properties are cast between this namespace's enums and DalleVex.API's. Child collections
 * (steps, results, result graphs) come back as new wrappers on each read. Wrap turns a null
 * underlying measurement into null rather than into a wrapper around null.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceMeasurement"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceMeasurement
    {
        internal ISequenceMeasurement Instance { get; }

        internal SequenceMeasurement(ISequenceMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Wraps a measurement's sequence measurement, or gives null when there is none (the
        /// measurement was never added to a sequence).
        /// </summary>
        internal static SequenceMeasurement Wrap(ISequenceMeasurement instance) => instance == null ? null : new SequenceMeasurement(instance);

        public bool IsValid => Instance.IsValid;
        /// <summary>
        /// The cast keeps the numeric value, so each member maps to the MeasurementType member with
        /// the same number, not the same name.
        /// </summary>
        public MeasurementType MeasurementType => (MeasurementType)Instance.MeasurementType;
        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }
        public int Index => Instance.Index;
        public bool Checked
        {
            get => Instance.Checked;
            set => Instance.Checked = value;
        }
        public SequenceStepCollection SequenceSteps => new SequenceStepCollection(Instance.SequenceSteps);
        public bool HasSequenceResults => Instance.HasSequenceResults;
        /// <summary>
        /// Nothing checks HasSequenceResults here; the wrapper is built whatever that flag reads.
        /// </summary>
        public SequenceResultCollection SequenceResults => new SequenceResultCollection(Instance.SequenceResults);
        public MeasurementFailureBehavior FailureBehavior
        {
            get => (MeasurementFailureBehavior)Instance.FailureBehavior;
            // The setter casts the other way by value, so a number with no matching DalleVex.API
            // member is still passed on as that number.
            set => Instance.FailureBehavior = (DalleVex.API.MeasurementFailureBehavior)value;
        }
        public AutoRetryMeasurementFailureBehavior AutoRetryFailureBehavior
        {
            get => (AutoRetryMeasurementFailureBehavior)Instance.AutoRetryFailureBehavior;
            set => Instance.AutoRetryFailureBehavior = (DalleVex.API.AutoRetryMeasurementFailureBehavior)value;
        }
        public int AutoRetryMaxAttempts
        {
            get => Instance.AutoRetryMaxAttempts;
            set => Instance.AutoRetryMaxAttempts = value;
        }
        public SequenceResultGraphCollection ResultGraphs => new SequenceResultGraphCollection(Instance.ResultGraphs);
        /// <summary>
        /// Run returns nothing through this wrapper; any outcome is read afterwards through members
        /// such as HasSequenceResults and SequenceResults.
        /// </summary>
        public void Run() => Instance.Run();
        public void Show() => Instance.Show();
    }
}
