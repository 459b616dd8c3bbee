/*
 * Batch measurement for modulated noise that owns a generator and three settings: acquisition
 * time, highpass filter and line rejection. The constructor creates the generator and then wraps
 * each context setting, registering each one in the report under its own label. The generator
 * accesses go to the generator instance, and the setting accessors go to the setting objects. The
 * ratio meter graph is fetched by result type inside DoInvoke. Dispose releases the generator and
 * all three settings before calling base disposal.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    ///<inheritdoc/>
    public class ModulatedNoiseMeasurement : BatchMeasurement, IModulatedNoiseMeasurement
    {
        ///<inheritdoc/>
        public DoubleSetting AcquisitionTimeSetting { get; private set; }
        ///<inheritdoc/>        
        public DoubleSetting HighpassFilterSetting { get; private set; }
        ///<inheritdoc/>        
        public EnumSetting<LineRejectionType> LineRejectionSetting { get; private set; }

        /// <summary>
        /// The generator is given this measurement and reads ContextRecord from it, so it depends
        /// on the base constructor having stored the context.
        /// </summary>
        internal ModulatedNoiseMeasurement(ModulatedNoiseContext context) : base(context)
        {
            InternalGenerator = new ModulatedNoiseGenerator(this);

            // The two double settings carry the context's unit references, while the enum setting
            // takes only its state value.
            AcquisitionTimeSetting = new DoubleSetting(context.Settings.AcquisitionTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.AcquisitionTime, AcquisitionTimeSetting);

            HighpassFilterSetting = new DoubleSetting(context.Settings.HighpassFilter, context.UnitReferences);
            AddSettingToReport(ReportLabel.HighpassFilter, HighpassFilterSetting);

            LineRejectionSetting = new EnumSetting<LineRejectionType>(context.Settings.LineRejection);
            AddSettingToReport(ReportLabel.LineRejection, LineRejectionSetting);
        }

        /// <summary>
        /// Gets the MeasurementType for the measurement.
        /// </summary>
        public static MeasurementType MeasurementType => MeasurementType.ModulatedNoise;

        /// <summary>
        /// Creates the measurement from the given arguments.
        /// </summary>
        public static ModulatedNoiseMeasurement Create(params object[] args)
        {
            // Only args[0] is used, cast to ModulatedNoiseContext; an empty array or a wrong type
            // throws, and extra arguments are ignored.
            return new ModulatedNoiseMeasurement((ModulatedNoiseContext)args[0]);
        }

        ///<inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each member is released and then nulled; accessors that read them fail after
                // disposal.
                InternalGenerator.Dispose();
                InternalGenerator = null;

                AcquisitionTimeSetting.Dispose();
                AcquisitionTimeSetting = null;

                HighpassFilterSetting.Dispose();
                HighpassFilterSetting = null;

                LineRejectionSetting.Dispose();
                LineRejectionSetting = null;
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc/>
        public new ModulatedNoiseContext ContextRecord => (ModulatedNoiseContext) base.ContextRecord; 
        /// <inheritdoc/>
        public override GenericBaseGenerator BaseGenerator => InternalGenerator;
        /// <inheritdoc/>
        public IModulatedNoiseGenerator Generator => InternalGenerator;
        /// <summary>
        /// The private setter lets only this class replace or clear it; it backs BaseGenerator,
        /// Generator and WaveformFileSettings.
        /// </summary>
        internal ModulatedNoiseGenerator InternalGenerator { get; private set; }

        ///<inheritdoc/>
        protected override WaveformFileSettings WaveformFileSettings => InternalGenerator.InternalWaveformSettings;

        ///<inheritdoc/>
        public override SettlingParametersCollection SettlingParameters => null;
        
        /// <inheritdoc />
        public IDoubleSetting AcquisitionTime => AcquisitionTimeSetting;

        ///<inheritdoc/>
        public IDoubleSetting HighpassFilter => HighpassFilterSetting;
        ///<inheritdoc/>
        public LineRejectionType LineRejection
        {
            // Reads and writes the same setting object that LineRejectionMode exposes.
            get { return LineRejectionSetting.Value; }
            set { LineRejectionSetting.Value = value; }
        }

        public IEnumSetting<LineRejectionType> LineRejectionMode => LineRejectionSetting;

        ///<inheritdoc/>
        public IMeterGraph ModulatedNoiseRatio => DoInvoke(() => (IMeterGraph)GetGraphObject(MeasurementResultType.ModulatedNoiseRatioMeter));
    }
}
