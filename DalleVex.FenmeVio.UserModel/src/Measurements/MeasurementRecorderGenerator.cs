/*
 * Generator used by the measurement recorder measurement, built on the batch square-plus-arbitrary
 * generator from that measurement's context record. It adds an On switch, a loop flag and a repeat
 * count. Reading On goes to the generator state's On value, but setting it calls the owning
 * measurement's turn-on or turn-off method, so switching stays with the measurement. The loop and
 * count properties read and write two settings that are created in the constructor. The same two
 * settings are also returned by the overridden setting accessors, and both are released in Dispose
 * before the base class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class MeasurementRecorderGenerator : BatchSquareArbGenerator, IMeasurementRecorderGenerator, IBatchSquareWithArbGenerator,
        IBatchSineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator, ISplitSineGenerator
    {
        /// <summary>
        /// The owning measurement; On's setter goes through it instead of writing the generator
        /// state directly.
        /// </summary>
        private readonly IGeneratorOnOff parent;
        private BoolSetting _loopWfmSetting;
        private IntSetting _loopWfmCountSetting;

        /// <summary>
        /// Both base arguments come from casting the measurement's context record to the
        /// square-generator recorder context, so a record of any other type throws
        /// InvalidCastException before the body runs.
        /// </summary>
        internal MeasurementRecorderGenerator(MeasurementRecorderMeasurement measurement) : base
            (((MeasurementContextKind<SquareGeneratorKind, MeasurementRecorderSettingsKind>)measurement.ContextRecord).SetupContext,
             ((MeasurementContextKind<SquareGeneratorKind, MeasurementRecorderSettingsKind>)measurement.ContextRecord).Generator)
        {
            parent = measurement;
            // Both settings wrap the generator state's arbitrary-waveform loop flag and repeat
            // count.
            _loopWfmSetting = new BoolSetting(GeneratorKind.ArbWfmSettings.LoopWfm);
            _loopWfmCountSetting = new IntSetting(GeneratorKind.ArbWfmSettings.RepeatWfmCount);

        }

        public bool On
        {
            get { return DoInvoke(() => GeneratorKind.On.Value); }
            set
            {
                DoInvoke(() =>
                {
                    if (value)
                        parent.TurnGeneratorOn();
                    else parent.TurnGeneratorOff();
                });
            }
        }

        ///<inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Settings are released and nulled before base disposal, which runs in both the
                // disposing and finalizing paths.
                _loopWfmSetting.Dispose();
                _loopWfmSetting = null;
                _loopWfmCountSetting?.Dispose();
                _loopWfmCountSetting = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// These overrides return the same objects that LoopWaveform and RepeatWaveformCount read
        /// and write.
        /// </summary>
        public override IBoolSetting LoopWfmSetting => _loopWfmSetting;
        public override IIntSetting RepeatWfmCountSetting => _loopWfmCountSetting;
        public bool LoopWaveform
        {
            get { return _loopWfmSetting.Value; }
            set
            {
                _loopWfmSetting.Value = value;
            }
        }

        public int RepeatWaveformCount

        {
            get { return _loopWfmCountSetting.Value; }
            set
            {
                _loopWfmCountSetting.Value = value;
            }
        }
    }
}
