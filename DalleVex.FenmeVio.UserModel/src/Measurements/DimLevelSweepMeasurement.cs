/*
 * Builds a dim-level sweep measurement from one SteppedDimSweepContext. The constructor creates a
 * stepped dim sweep generator, a DimMode setting that is also added to the report, and a dim
 * settling collection, all from that same context. The base class reaches the generator and the
 * settling collection through the BaseGenerator and SettlingParameters overrides. Callers reach
 * the same objects through the interface-typed Generator and Settling properties. Results come
 * back as XY graphs looked up by result type, and Dispose releases the three owned objects before
 * the base class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Om.Common;

using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DimLevelSweepMeasurement : BatchMeasurement, IDimLevelSweepMeasurement
    {
        private DimSettlingParametersCollection settling;
        public SteppedDimSweepGenerator InternalGenerator { get; private set; }

        public EnumSetting<DimMode> DimModeSetting { get; private set; }

        internal DimLevelSweepMeasurement(SteppedDimSweepContext context) : base(context)
        {
            this.InternalGenerator = new Generators.SteppedDimSweepGenerator(context);
            // The mode setting is built from the context's MeasurementMode variable, and the
            // MeasurementMode property reads and writes through this same object that is
            // registered with the report.
            this.DimModeSetting = new EnumSetting<DimMode>(context.Settings.MeasurementMode);
            this.AddSettingToReport(ReportLabel.DimMode, this.DimModeSetting, false);
            this.settling = new DimSettlingParametersCollection(context);
        }

        public SteppedDimSweepContext ContextRecord
        {
            get { return (SteppedDimSweepContext)base.ContextRecord; }
        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.DimLevelSweepMeasurement; }
        }

        /// <summary>
        /// Untyped factory: args[0] must be a SteppedDimSweepContext, otherwise the cast throws
        /// InvalidCastException, and an empty argument list throws IndexOutOfRangeException.
        /// </summary>
        public static DimLevelSweepMeasurement Create(params object[] args)
        {
            return new DimLevelSweepMeasurement((SteppedDimSweepContext)args[0]);
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get
            {
                return this.settling;
            }
        }

        /// <summary>
        /// Disposes the settling collection, the mode setting and the generator, nulling each
        /// field, then lets the base class finish; this happens whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.settling.Dispose();
            this.settling = null;
            this.DimModeSetting.Dispose();
            this.DimModeSetting = null;
            this.InternalGenerator.Dispose();
            this.InternalGenerator = null;
            base.Dispose(disposing);
        }

        public ISteppedDimSweepGenerator Generator
        {
            get { return this.InternalGenerator; }
        }

        public IDimSettlingParametersCollection Settling
        {
            get { return this.settling; }
        }

        public DimMode MeasurementMode
        {
            get { return this.DimModeSetting.Value; }
            set { this.DimModeSetting.Value = value; }
        }

        public IXYGraph DimRatioVsLevel
        {
            get { return (IXYGraph)this.GetGraphObject(MeasurementResultType.DimRatioVsLevel); }
        }

        public IXYGraph DimRatioVsMeasuredLevel
        {
            get { return (IXYGraph)this.GetGraphObject(MeasurementResultType.DimRatioVsMeasuredLevel); }
        }

        /// <summary>
        /// Null tells the base class that this measurement exposes no waveform file settings.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }

        /// <summary>
        /// After the base settings, adds the lowpass filter setting of the generator's waveform by
        /// borrowing the static helper on DimImdMeasurement.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            DimImdMeasurement.SerializeLowpassFilterSetting(section, InternalGenerator.Waveform);
        }
    }
}
