/*
 * Exposes one sequence's settings to COM through a wrapped ISequenceSettings. These include the
 * name, the password flag, what happens when all measurements pass or any fails, retries, the log
 * file, statistics, variables, and aux control at start and end. Enum settings are cast by numeric
 * value between this namespace's enums and DalleVex.API's. Each read of a collection or of aux
 * settings returns a new wrapper.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceSettings"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceSettings
    {
        internal ISequenceSettings Instance { get; }

        internal SequenceSettings(ISequenceSettings instance)
        {
            this.Instance = instance;
        }

        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }
        /// <summary>
        /// Only the flag is exposed; no password value is read or set through this wrapper.
        /// </summary>
        public bool RequiresPassword
        {
            get => Instance.RequiresPassword;
            set => Instance.RequiresPassword = value;
        }
        public SequencePassBehavior AllMeasurementsPassedBehavior
        {
            get => (SequencePassBehavior)Instance.AllMeasurementsPassedBehavior;
            set => Instance.AllMeasurementsPassedBehavior = (DalleVex.API.SequencePassBehavior)value;
        }
        /// <summary>
        /// Pass and fail behaviors use separate enums, each cast by value both ways. A member
        /// therefore maps to the DalleVex.API member with the same number, not the same name.
        /// </summary>
        public SequenceFailBehavior AnyMeasurementFailedBehavior
        {
            get => (SequenceFailBehavior)Instance.AnyMeasurementFailedBehavior;
            set => Instance.AnyMeasurementFailedBehavior = (DalleVex.API.SequenceFailBehavior)value;
        }
        /// <summary>
        /// The retry count is forwarded with no range check here, so zero or negative values reach
        /// the wrapped settings unchanged.
        /// </summary>
        public int MaxRetries
        {
            get => Instance.MaxRetries;
            set => Instance.MaxRetries = value;
        }
        public bool ClearOperatorResponseVariablesOnRetry
        {
            get => Instance.ClearOperatorResponseVariablesOnRetry;
            set => Instance.ClearOperatorResponseVariablesOnRetry = value;
        }
        public SequenceStatisticsCollection Statistics => new SequenceStatisticsCollection(Instance.Statistics);
        public SequenceVariablesCollection Variables => new SequenceVariablesCollection(Instance.Variables);
        public bool WriteSequenceLogFile
        {
            get => Instance.WriteSequenceLogFile;
            set => Instance.WriteSequenceLogFile = value;
        }
        /// <summary>
        /// The file name is forwarded whether or not WriteSequenceLogFile is set; this wrapper does
        /// not link the two.
        /// </summary>
        public string SequenceLogFileName
        {
            get => Instance.SequenceLogFileName;
            set => Instance.SequenceLogFileName = value;
        }
        /// <summary>
        /// Start and end aux settings come back as new wrappers on each read, with no setters here.
        /// </summary>
        public SequenceStartAuxControlSettings StartAuxControlSettings => new SequenceStartAuxControlSettings(Instance.StartAuxControlSettings);
        public SequenceEndAuxControlSettings EndAuxControlSettings => new SequenceEndAuxControlSettings(Instance.EndAuxControlSettings);
        public void MoveUp() => Instance.MoveUp();
        public void MoveDown() => Instance.MoveDown();
        /// <summary>
        /// Activate forwards to the wrapped sequence. SequenceCollection also has an Activate that
        /// takes a sequence name.
        /// </summary>
        public void Activate() => Instance.Activate();
    }
}
