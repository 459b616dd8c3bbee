using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// A sweeped Power Supply Rejection Measurement
    /// </summary>
    public class PsrSweepMeasurement : BatchMeasurement, IPsrSweepMeasurement
    {
        // API - Backing field
        private PsrSettlingParametersCollection _settling;
        // API - Implementation for property 'Psr'
        public IXYGraph Psr { get { return (IXYGraph)ResultCollection[MeasurementResultType.PsrVsFrequency]; } }
        // API - Implementation for property 'PsrPlusN'
        public IXYGraph PsrPlusN { get { return (IXYGraph)ResultCollection[MeasurementResultType.PsrPlusNVsFrequency]; } }
        // API - Implementation for property 'Psrr'
        public IXYGraph Psrr { get { return (IXYGraph)ResultCollection[MeasurementResultType.PsrrVsFrequency]; } }
        // API - Implementation for property 'PsrrPlusN'
        public IXYGraph PsrrPlusN { get { return (IXYGraph)ResultCollection[MeasurementResultType.PsrrPlusNVsFrequency]; } }

        // API - Dispose
        protected override void Dispose(bool disposing)
        {
            // The generator and settling collection are released on every call, whatever the value
            // of disposing, and before the base class runs; a second call finds both fields null
            // and throws.
            InternalGenerator.Dispose();
            _settling.Dispose();
            // Nulling the fields drops the references so the state variables they wrap can be
            // collected even while this measurement object is still reachable.
            InternalGenerator = null;
            _settling = null;
            base.Dispose(disposing);
        }
        /// <summary>
        /// The internal generator corresponding to the '<see cref="Generator"/>' property.
        /// </summary>
        public PsrSweepGenerator InternalGenerator { get; private set; }

        // Constructor
        internal PsrSweepMeasurement(PsrSweepContext context)
            : base(context)
        {
            // Both members are built from the same context, so the generator's sweep settings and
            // the settling parameters share one set of state variables.
            InternalGenerator = new PsrSweepGenerator(context);
            _settling = new PsrSettlingParametersCollection(context);
        }

        /// <summary>
        /// Gets the base generator, which contains the sweep parameters of the measurement
        /// </summary>
        public override GenericBaseGenerator BaseGenerator { get { return InternalGenerator; } }

        /// <summary>
        /// Holder for properties related to settling times
        /// </summary>
        public override SettlingParametersCollection SettlingParameters { get { return _settling; } }

        /// <summary>
        /// For Psr sweep, there is no waveform to record
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }

        /// <summary>
        /// The measurement-type (MeasurementType.PsrSweep).  This is provided for type-less usage (late bound).
        /// </summary>
        public static MeasurementType MeasurementType { get { return MeasurementType.PsrSweep; } }

        /// <summary>
        /// The internal createion method.
        /// </summary>
        /// <param name="args">Required construction parameters.</param>
        /// <returns>A new instance.</returns>
        public static PsrSweepMeasurement Create(params object[] args) { return new PsrSweepMeasurement((PsrSweepContext)args[0]); }        

        // API - Implementation for property 'Generator'
        public IPsrSweepGenerator Generator { get { return InternalGenerator; } }

        // API - Implementation for property 'Settling'
        public IPsrSettlingParametersCollection Settling { get { return _settling; } }

        /// <summary>
        /// Recording into a report
        /// </summary>
        /// <param name="section">File section to record in, or null of recording generically (into the setup)</param>
        public override void SerializeReportSettings(ReportSection section)
        {
            // The generator's settings are written ahead of the base settings, so they come first
            // in the report section.
            InternalGenerator.SerializeReportSettings(section);
            base.SerializeReportSettings(section);
        }
    }
    /// <summary>
    /// The generator pertinent to the PsrSweepMeasurement
    /// </summary>
    public class PsrSweepGenerator : GenericBaseGenerator, IPsrSweepGenerator, ISweepPoints
    {
        // API - Backing fields
        private DoubleSetting _vddLevel;
        /// <summary>
        /// Each setting wraps a state variable in the context, so writes through the API go
        /// straight to the measurement state.
        /// </summary>
        private DoubleSetting _acLevel;
        private DoubleSetting _startFreq;
        private DoubleSetting _stopFreq;
        // API - Public interface
        public IDoubleSetting VddLevel { get { return _vddLevel; } }
        public IDoubleSetting AcLevel { get { return _acLevel; } }
        public IDoubleSetting StartFrequency { get { return _startFreq; } }
        public IDoubleSetting StopFrequency { get { return _stopFreq; } }
        /// <summary>
        /// The sweep parameters are exposed through the interface, while the concrete object stays
        /// reachable through InternalSweepParams.
        /// </summary>
        public ISweepParameters SweepParameters { get { return InternalSweepParams; } }
        
        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child settings are released only on an explicit dispose; the base dispose always
            // runs.
            if (disposing)
            {
                _vddLevel.Dispose();
                _acLevel.Dispose();
                _startFreq.Dispose();
                _stopFreq.Dispose();
                InternalSweepParams.Dispose();

                _vddLevel = null;
                _acLevel = null;
                _startFreq = null;
                _stopFreq = null;
                // Once cleared, every ISweepPoints member that forwards to InternalSweepParams
                // throws, so the generator must not be used after dispose.
                InternalSweepParams = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Holder of all state variables relevant for this Psr sweep
        /// </summary>
        public BasicSweepParameters InternalSweepParams { get; private set; }

        // Constructor
        internal PsrSweepGenerator(PsrSweepContext context)
            : base(context.SetupContext)
        {
            _vddLevel = new DoubleSetting(context.Settings.DcVoltage, context.UnitReferences, null);
            // Only the DC and AC levels are registered as report settings here; the start and stop
            // frequencies reach the report through the sweep parameters.
            AddSettingToReport(ReportLabel.DcVoltage, _vddLevel);
            _acLevel = new DoubleSetting(context.Settings.AcLevel, context.UnitReferences, null);
            AddSettingToReport(ReportLabel.AcLevel, _acLevel);
            // Start and stop use the constructor that takes a clipped state variable as well,
            // unlike the two level settings.
            _startFreq = new DoubleSetting(context.Settings.SweepParams.From, context.Settings.SweepParams.FromClipped, context.UnitReferences);
            _stopFreq = new DoubleSetting(context.Settings.SweepParams.To, context.Settings.SweepParams.ToClipped, context.UnitReferences);

            // The level unit is read through a delegate, so the sweep parameters always see the AC
            // level's current unit rather than a copy taken now.
            InternalSweepParams = new BasicSweepParameters(context.Settings.SweepParams, context.UnitReferences, () => _acLevel.StateUnit, ReportLabel.SweepPoints, ReportLabel.SweepSettings);
        }

        /// <summary>
        /// Base settings come first here, the reverse of the order used in the measurement's own
        /// serialization.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            InternalSweepParams.SerializeReportSettings(section);
        }

        // API-related
        // Per ISweepPoints interface
        #region ISweepPoints Members
        public double[] SweepPoints
        {
            get { return InternalSweepParams.SweepPoints; }
            // Setting the points replaces the whole array held by the sweep parameters; there is
            // no per-point update.
            set { InternalSweepParams.SweepPoints = value; }
        }
        /// <summary>
        /// The base unit comes from the From state variable, so start and stop are taken to share
        /// one unit.
        /// </summary>
        public DalleVex.Core.Unit FromToBaseUnit
        {
            get { return InternalSweepParams.SweepParams.From.Unit; }
        }
        public DalleVex.Core.Unit FromToDisplayUnit
        {
            get
            {
                return InternalSweepParams.SweepParams.FromToDisplayUnit.Value;
            }
            set
            {
                InternalSweepParams.SweepParams.FromToDisplayUnit.Value = value;
            }
        }
        public DalleVex.Core.Unit FixedAxisUnit
        {
            get { return InternalSweepParams.FixedAxisUnit; }
        }
        public double DefaultFrom
        {
            get { return InternalSweepParams.DefaultFrom; }
        }
        public double DefaultTo
        {
            get { return InternalSweepParams.DefaultTo; }
        }
        public int NumberOfPoints
        {
            get { return InternalSweepParams.NumberOfPoints; }
        }
        public DalleVex.Core.IReferencedValues UnitReferences
        {
            get { return InternalSweepParams.UnitReferences; }
        }
        public SweepStepType StepType
        {
            get { return InternalSweepParams.StepType; }
            set { InternalSweepParams.StepType = value; }
        }
        public HelpContextId HelpId
        {
            get { return InternalSweepParams.HelpId; }
        }
        /// <summary>
        /// The source is always labelled as frequency, since this generator sweeps only frequency.
        /// </summary>
        public string SourceName
        {
            get { return UserModelResources.ColumnHeader_Frequency; }
        }
        #endregion
    }

}
