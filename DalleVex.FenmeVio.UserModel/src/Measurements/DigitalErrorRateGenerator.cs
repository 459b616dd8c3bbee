/*
 * Adapts a SquareGeneratorKind state object to the digital error rate generator interface, built
 * on BaseSineGenerator. It keeps the measurement as an IGeneratorOnOff parent. Switching the
 * generator on or off therefore goes through the measurement, while reading On comes straight from
 * the state object. The sine dual, variable-phase and burst sub-generators are all null for this
 * generator.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DigitalErrorRateGenerator : DalleVex.FenmeVio.UserModel.Generators.BaseSineGenerator, DalleVex.API.IDigitalErrorRateGenerator
    {
        private readonly DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SquareGeneratorKind generator;

        /// <summary>
        /// We need access to the measurement level in order to control start/stop/acquire via callbacks.
        /// </summary>
        private readonly DalleVex.FenmeVio.UserModel.Generators.IGeneratorOnOff parent;

        internal DigitalErrorRateGenerator(DigitalErrorRateMeasurement measurement)
            : base(measurement.ContextRecord.SetupContext, measurement.ContextRecord.Generator, measurement.ContextRecord.Generator.GeneratorType)
        {
            // The generator state comes from the measurement's context record, the same object
            // passed to the base constructor.
            this.generator = measurement.ContextRecord.Generator;
            this.parent = measurement;
        }

        public DalleVex.API.DigitalErrorGeneratorType Type
        {
            get
            {
                // Maps the square-wave type onto the two error-generator types: Dc gives DcOffset
                // and PulseTrain50 gives Pulse50. Any other type throws the
                // DigitalErrorGeneratorNotSelected API exception from inside the invoke.
                return InvokeServices.DoInvoke<DalleVex.API.DigitalErrorGeneratorType>(delegate ()
                {
                    switch (generator.GeneratorType.Value)
                    {
                        case DalleVex.API.SquarewaveGeneratorType.Dc:
                            return DalleVex.API.DigitalErrorGeneratorType.DcOffset;
                        case DalleVex.API.SquarewaveGeneratorType.PulseTrain50:
                            return DalleVex.API.DigitalErrorGeneratorType.Pulse50;
                        default:
                            throw DalleVex.API.ApiExtensions.MakeException(DalleVex.API.APError.DigitalErrorGeneratorNotSelected);
                    }
                });
            }
        }

        public bool On
        {
            get { return InvokeServices.DoInvoke(delegate ()  { return generator.On.Value; }); }
            set
            {
                // True calls parent.TurnGeneratorOn and false calls TurnGeneratorOff; the getter
                // then reflects whatever state value those calls leave behind.
                InvokeServices.DoInvoke(() =>
                                        {
                                            if (value)
                                            {
                                                parent.TurnGeneratorOn();
                                            }
                                            else
                                            {
                                                parent.TurnGeneratorOff();
                                            }
                                        });
            }
        }

        public override DalleVex.API.ISineDualGenerator SineDual
        {
            get { return null; }
        }

        public override DalleVex.API.ISineVarPhaseGenerator SineVarPhase
        {
            get { return null; }
        }

        public override DalleVex.API.ISineBurstGeneratorSettings SineBurst
        {
            get { return null; }
        }

        protected override bool IsWaveformSelectorActive
        {
            // The waveform selector counts as active only when the generator type state is active
            // under the NormalActive rule.
            get { return generator.GeneratorType.IsActive(Om.Common.ActiveRuleType.NormalActive); }
        }
    }
}
