/*
 * Provides a SINAD meter measurement that owns a SinadGenerator, a settling collection with a
 * single Sinad entry, and two notch filter tuning settings, all created from one SinadContext. The
 * measurement passes itself as the generator's on/off parent, and each tuning setting is added to
 * the report as soon as it is created. Results are read as SINAD ratio and ENOB meter graphs, and
 * the base class gets its waveform file settings from the generator's InternalWaveformSettings.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class SinadMeasurement : MeterBaseMeasurement, ISinadMeasurement
    {
        private class SinadSettlingParametersCollection : SettlingParametersCollection, ISinadSettlingParametersCollection
        {
            public SinadSettlingParametersCollection(ISettlingInfo settling)
                : base(settling)
            { }

            public ISettlingParameters Sinad
            {
                get { return this[SettlingParametersType.Sinad]; }
            }
        }

        private SinadGenerator generator;
        private SinadSettlingParametersCollection settling;
        public EnumSetting<FilterTuningType> FilterTuningModeSetting { get; private set; }
        public DoubleSetting FilterTuningFrequency { get; private set; }

        internal SinadMeasurement(SinadContext context) : base(context)
        {
            // The measurement itself is passed as the generator's IGeneratorOnOff parent.
            this.generator = new Measurements.SinadGenerator(context, this);
            this.settling = new SinadSettlingParametersCollection(context);

            // Besides the mode variable, the tuning mode setting is given the context's
            // IsTuningAllowed value.
            this.FilterTuningModeSetting = new EnumSetting<FilterTuningType>(context.Settings.FilterTuning.FilterTuningMode, context.Settings.FilterTuning.IsTuningAllowed);
            this.AddSettingToReport(ReportLabel.NotchTuningMode, FilterTuningModeSetting, false);

            // The fixed tuning frequency setting is built with the setup context's unit
            // references.
            this.FilterTuningFrequency = new DoubleSetting(context.Settings.FilterTuning.FixedTuningFrequency, context.SetupContext.UnitReferences);
            this.AddSettingToReport(ReportLabel.NotchFilterFrequency, FilterTuningFrequency, false);
        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SinadMeasurement; }
        }

        public static SinadMeasurement Create(params object[] args)
        {
            // args[0] must be a SinadContext, otherwise the cast throws InvalidCastException.
            return new SinadMeasurement((SinadContext)args[0]);
        }

        public SinadContext ContextRecord
        {
            get { return (SinadContext)base.ContextRecord; }
        }

        /// <summary>
        /// With disposing true, disposes the generator, both tuning settings and the settling
        /// collection and nulls each field; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                generator.Dispose();
                generator = null;
                FilterTuningModeSetting.Dispose();
                FilterTuningModeSetting = null;
                FilterTuningFrequency.Dispose();
                FilterTuningFrequency = null;
                settling.Dispose();
                settling = null;
            }
            base.Dispose(disposing);
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return generator; }
        }

        public ISinadGenerator Generator
        {
            get { return generator; }
        }

        public IMeterGraph SinadRatio
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.SinadRatioMeter); }
        }

        public IMeterGraph Enob
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.EnobMeter); }
        }

        public ISinadSettlingParametersCollection Settling
        {
            get { return this.settling; }
        }

        /// <summary>
        /// Reads and writes the mode through FilterTuningModeSetting, the same object that was
        /// registered for the report under NotchTuningMode.
        /// </summary>
        public FilterTuningType NotchTuningMode
        {
            get { return this.FilterTuningModeSetting.Value; }
            set { this.FilterTuningModeSetting.Value = value; }
        }

        /// <summary>
        /// Marked obsolete with error set to true, so any compiled use is rejected; it only
        /// forwards to NotchFilterFrequency.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public IDoubleSetting NotchFrequency
        {
            get { return this.NotchFilterFrequency; }
        }

        /// <summary>
        /// Exposes the fixed tuning frequency setting through the IDoubleSetting interface.
        /// </summary>
        public IDoubleSetting NotchFilterFrequency
        {
            get { return this.FilterTuningFrequency; }
        }

        public override SettlingParametersCollection SettlingParameters { get { return this.settling; } }

        /// <summary>
        /// Unlike the signal-to-noise measurement, which returns null here, this one takes its
        /// waveform file settings from the generator.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return this.generator.InternalWaveformSettings; } }
    }
}
