namespace DalleVex.API3
{
    using API = DalleVex.API;

    /// <summary>
    /// Gets the durations of the parts into which the acquisition is partitioned, when Sweep signal path setup is used.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class Durations
    {
        /// <summary>
        /// Wrappers are created only from inside this library, and each one holds the underlying
        /// durations object it is given.
        /// </summary>
        internal Durations(API.IDurations instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Every DoubleSetting getter below wraps this object again, so a caller gets a new wrapper
        /// on each read.
        /// </summary>
        internal API.IDurations Instance { get; private set; }

        /// <summary>
        /// Gets the duration of the Pilot.
        /// </summary>
        public DoubleSetting Pilot { get { return new DoubleSetting(this.Instance.Pilot); } }
        /// <summary>
        /// Gets the duration of the PostPilotSilence.
        /// </summary>
        public DoubleSetting PostPilotSilence { get { return new DoubleSetting(this.Instance.PostPilotSilence); } }
        /// <summary>
        /// Gets the duration of the PreSweep.
        /// </summary>
        public DoubleSetting PreSweep { get { return new DoubleSetting(this.Instance.PreSweep); } }
        /// <summary>
        /// Gets the duration of the Sweep.
        /// </summary>
        public DoubleSetting Sweep { get { return new DoubleSetting(this.Instance.Sweep); } }
        /// <summary>
        /// Gets the duration of the AdditionalPostSweepSilence.
        /// </summary>
        public DoubleSetting AdditionalPostSweepSilence { get { return new DoubleSetting(this.Instance.AdditionalPostSweepSilence); } }
        /// <summary>
        /// Gets a message indicating the status of the durations: whether they are valid for their settings, or are
        /// failing, or have warnings.
        /// </summary>
        public string DurationWarning { get { return this.Instance.DurationWarning; } }
    }
}
