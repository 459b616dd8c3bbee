using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModelServices;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    ///     Implements the burst signal maximum output measurement as defined in the API
    /// </summary>
    public class MaxOutputBurstMeasurement : MaxOutputBaseMeasurement<BurstGeneratorKind>, IMaxOutputBurstMeasurement
    {
        /// <summary>
        /// Owned by this measurement and released in Dispose.
        /// </summary>
        private BurstGenerator _generator;

        internal MaxOutputBurstMeasurement(MaxOutputBurstContext context) : base(context)
        {
            // Start, stop and step count come from the regulation settings, so the burst sweep
            // follows the regulation range rather than a separate one.
            _generator = new BurstGenerator(
                context.SetupContext,
                context.Generator,
                RegulationSettings.StartValue,
                RegulationSettings.StopValue,
                InternalRegulationSettings.NumStepsSetting);
        }

        /// <summary>
        /// Generator is released before the base, because the base disposes the regulation settings
        /// the generator was built from.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _generator.Dispose();
                _generator = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Gets MeasurementType based on which InstanceName will derive name.
        /// </summary>
        /// <returns>Returns MeasurementType</returns>
        public new static MeasurementType MeasurementType => MeasurementType.MaxOutputBurstMeasurement;

        /// <summary>
        ///     Object constructor.
        /// </summary>
        /// <param name="args">Array of arguments.</param>
        /// <returns></returns>
        public static MaxOutputBurstMeasurement Create(params object[] args)
        {
            // Only the first argument is used; it must be a MaxOutputBurstContext or the cast
            // throws.
            return new MaxOutputBurstMeasurement((MaxOutputBurstContext)args[0]);
        }

        /// <summary>
        ///     Gets the base generator.
        /// </summary>
        public override GenericBaseGenerator BaseGenerator => _generator;

        /// <summary>
        ///     Gets the burst generator.
        /// </summary>
        public IBurstGenerator Generator => _generator;

        /// <summary>
        ///     Proxies signal type setup object to be exported with index adjustment.
        /// </summary>
        internal IEnumSetting<BurstSignalType> SignalTypeSetting => _generator.SignalTypeSetting;

        /// <summary>
        ///     Settling parameters
        /// </summary>
        public override SettlingParametersCollection SettlingParameters => null;

        /// <summary>
        ///     Waveform File Settings
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings => null;
    }
}
