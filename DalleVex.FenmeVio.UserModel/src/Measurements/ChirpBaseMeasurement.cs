/*
 * Base for continuous-sweep (chirp) measurements. It builds a ContinuousSweepGenerator, an extra
 * acquisition time setting and nested sweep settings from the measurement kind, and exposes them
 * through the API interface. The acquisition time is registered for the report at construction.
 * Start checks the generator and valid flags, then runs the base class start function as a batch
 * inside DoInvoke. This type has no settling parameters or waveform file settings, so both return
 * null.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using InvokeServices = DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public abstract class ChirpBaseMeasurement : BaseMeasurement, IContinuousSweepMeasurementBase
    {
        private DoubleSetting _additionalAcquisitionTime;
        private NestedSweepSettings _nestedSweepSettings;

        public ContinuousSweepGenerator InternalGenerator { get; private set; }

        protected ChirpBaseMeasurement(ChirpBaseMeasurementKind context) : base(context)
        {
            InternalGenerator = new ContinuousSweepGenerator(context.SetupContext, context.Settings);
            _additionalAcquisitionTime = new DoubleSetting(context.Settings.Acquisition.ExtraAcqTime, context.SetupContext.UnitReferences);
            // The extra acquisition time is reported under the Delay label.
            AddSettingToReport(FenmeVio.Reports.ReportLabel.Delay, _additionalAcquisitionTime, false);
            _nestedSweepSettings = new NestedSweepSettings(context.Settings.NestedSweepSettings, context.UnitReferences);
        }

        public override GenericBaseGenerator BaseGenerator { get { return InternalGenerator; } }
        public override NestedSweepSettings NestedSweepSettings { get { return _nestedSweepSettings; } }
        public INestedSweepSettings NestedSweep => this.NestedSweepSettings;
        public IContinuousSweepGenerator Generator { get { return InternalGenerator; } }
        public IDoubleSetting AdditionalAcquisitionTime { get { return _additionalAcquisitionTime; } }
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        protected override WaveformFileSettings WaveformFileSettings => null;

        /// <summary>
        /// Releases the three objects created in the constructor whatever the value of disposing,
        /// then calls the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _additionalAcquisitionTime.Dispose();
            _additionalAcquisitionTime = null;
            InternalGenerator.Dispose();
            InternalGenerator = null;
            _nestedSweepSettings.Dispose();
            _nestedSweepSettings = null;

            base.Dispose(disposing);
        }

        public bool Start()
        {
            return InvokeServices.DoInvoke(() =>
            {
                // Throws ContinuousHasBatchException only when HasValidContinuousGenerator is true
                // and the context's valid flags equal zero; otherwise the start goes ahead.
                if (HasValidContinuousGenerator)
                    if (ContextRecord.ValidFlags.Value == 0)
                        throw ApiExtensions.MakeException(APError.ContinuousHasBatchException);

                // The start function comes from the base class; RunBatchMeasurement runs it, and
                // its bool result is what Start returns.
                Action<MeasurementProgressEventHandler> func = GetStartFunction();

                return RunBatchMeasurement(func);
            });
        }
    }
}
