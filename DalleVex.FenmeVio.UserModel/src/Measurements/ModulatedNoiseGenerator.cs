/*
 * Generator for the modulated noise measurement, built on the batch square-plus-arbitrary
 * generator from that measurement's context record. Reading On gives the generator state's On
 * value, while setting it calls the owning measurement's turn-on or turn-off method. A loop flag
 * and a count read and write two settings that wrap the arbitrary-waveform loop and repeat-count
 * state. The same objects are returned by the overridden setting accessors, and Dispose releases
 * them before base disposal.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    ///<inheritdoc/>
    internal  class ModulatedNoiseGenerator : BatchSquareArbGenerator, IModulatedNoiseGenerator
    {
        /// <summary>
        /// The owning measurement; On's setter switches the generator through it.
        /// </summary>
        private readonly IGeneratorOnOff _parent;

        private BoolSetting _loopWfmSetting;
        private IntSetting _loopWfmCountSetting;

        /// <summary>
        /// Both base arguments come from casting the measurement's context record to the
        /// square-generator modulated noise context; any other record type throws
        /// InvalidCastException.
        /// </summary>
        public ModulatedNoiseGenerator(ModulatedNoiseMeasurement measurement) : base
            (((MeasurementContextKind<SquareGeneratorKind, ModulatedNoiseSettingsKind>)measurement.ContextRecord).SetupContext,
             ((MeasurementContextKind<SquareGeneratorKind, ModulatedNoiseSettingsKind>)measurement.ContextRecord).Generator)
        {
            _parent = measurement;
            _loopWfmSetting = new BoolSetting(GeneratorKind.ArbWfmSettings.LoopWfm);
            _loopWfmCountSetting = new IntSetting(GeneratorKind.ArbWfmSettings.RepeatWfmCount);
        }
        ///<inheritdoc/>
        public bool On
        {
            // Both accessors run inside DoInvoke; the getter reads state directly, while the
            // setter delegates to the parent.
            get { return DoInvoke(() => GeneratorKind.On.Value); }
            set
            {
                DoInvoke(() =>
                {
                    if (value)
                        _parent.TurnGeneratorOn();
                    else _parent.TurnGeneratorOff();
                });
            }
        }

        ///<inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both settings are nulled after release, and base disposal runs whether or not
                // disposing is true.
                _loopWfmSetting.Dispose();
                _loopWfmSetting = null;
                _loopWfmCountSetting?.Dispose();
                _loopWfmCountSetting = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// These return the objects behind LoopWaveform and LoopWaveformCount.
        /// </summary>
        public override IBoolSetting LoopWfmSetting => _loopWfmSetting;
        public override IIntSetting RepeatWfmCountSetting => _loopWfmCountSetting;

        ///<inheritdoc/>
        public bool LoopWaveform
        {
            get { return _loopWfmSetting.Value; }
            set
            {
                _loopWfmSetting.Value = value;
            }
        }

        /// <summary>
        /// Despite its name, this reads and writes the setting that wraps RepeatWfmCount.
        /// </summary>
        public int LoopWaveformCount

        {
            get { return _loopWfmCountSetting.Value; }
            set
            {
                _loopWfmCountSetting.Value = value;
            }
        }
    }
}
