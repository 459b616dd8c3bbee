/*
 * Chooses and builds the editing control for a generator type, connecting each new control to
 * settings taken from the shared GeneratorControlParams. CreateGeneratorControl groups related
 * types onto one factory method. The top-level, sine and arbitrary-waveform methods are virtual so
 * a subclass can replace them. Callers must handle null, which comes back for None, Dim,
 * BitTestRandom and any type not listed.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.GeneratorControls
{
    class GeneratorControlCreator
    {
        #region Data Members

        /// <summary>
        /// Supplied once at construction and read by every factory; some factories pass it whole,
        /// others only its Generator.
        /// </summary>
        protected readonly GeneratorControlParams ControlParams;

        #endregion Data Members

        public GeneratorControlCreator(GeneratorControlParams controlParams)
        {
            ControlParams = controlParams;
        }

        /// <summary>
        /// For example, FastSinad and Sinad both produce a SinadArbGeneratorControl, and Constant
        /// shares the samples-per-step control with SamplesPerStep.
        /// </summary>
        public virtual BaseGeneratorControl CreateGeneratorControl(SquarewaveGeneratorType genType)
        {
            switch (genType)
            {
                case SquarewaveGeneratorType.Mono:
                case SquarewaveGeneratorType.Stereo:
                case SquarewaveGeneratorType.AddOne:
                case SquarewaveGeneratorType.Sine:
                    return CreateSineGeneratorControl();

                case SquarewaveGeneratorType.Sinad:
                case SquarewaveGeneratorType.FastSinad:
                    return CreateSinadGeneratorControl();
                
                case SquarewaveGeneratorType.Constant:
                case SquarewaveGeneratorType.SamplesPerStep:
                    return CreateSamplesPerStepControl();
                
                case SquarewaveGeneratorType.ConstantValues:
                    return CreateConstantValuesControl();
                
                case SquarewaveGeneratorType.BitTestRandom:
                    return CreateBitTestRandomControl();

                case SquarewaveGeneratorType.ArbWfm:
                    return CreateArbWfmControl();

                case SquarewaveGeneratorType.Noise:
                    return CreateNoiseGeneratorControl();

                case SquarewaveGeneratorType.Burst:
                    return CreateBurstGeneratorControl();

                case SquarewaveGeneratorType.None:
                    return null;

                case SquarewaveGeneratorType.Dim:
                    return null;
                default:
                    return null;
            }
        }

        protected virtual BaseGeneratorControl CreateSineGeneratorControl()
        {
            // The control is connected before it is returned, so callers receive it already bound
            // to the current parameters.
            var generatorControl = new AllSineGeneratorControlWithTracking();
            generatorControl.Connect(ControlParams);
            return generatorControl;
        }

        protected BaseGeneratorControl CreateSinadGeneratorControl()
        {
            var generatorControl = new SinadArbGeneratorControl();
            generatorControl.Connect(ControlParams.Generator);
            return generatorControl;
        }

        /// <summary>
        /// Returns null, so BitTestRandom gets no control through either this method or the switch.
        /// </summary>
        protected BaseGeneratorControl CreateBitTestRandomControl()
        {
            return null;
        }

        protected BaseGeneratorControl CreateNoiseGeneratorControl()
        {
            var generatorControl = new NoiseGeneratorControl();
            generatorControl.Connect(ControlParams.Generator);
            return generatorControl;
        }

        /// <summary>
        /// Builds the same control as the sine path, but it is private and not virtual, so a
        /// subclass that overrides CreateSineGeneratorControl does not change what Burst gets.
        /// </summary>
        private BaseGeneratorControl CreateBurstGeneratorControl()
        {
            var generatorControl = new AllSineGeneratorControlWithTracking();
            generatorControl.Connect(ControlParams);
            return generatorControl;
        }

        protected BaseGeneratorControl CreateConstantValuesControl()
        {
            var generatorControl = new SignalPathDiagnosticsConstantValueControl();
            // Binds to the constant-value setting at index 0 together with the level-control flag;
            // the cast requires the generator to derive from BaseGenerator, otherwise it throws
            // InvalidCastException.
            generatorControl.Connect(ControlParams.Generator.GetConstantValueSetting(0), ((BaseGenerator)ControlParams.Generator).LevelControlActive);
            return generatorControl;
        }

        protected BaseGeneratorControl CreateSamplesPerStepControl()
        {
            var generatorControl = new SignalPathDiagnosticsSamplesPerStepControl();
            // Connects only the samples-per-step setting, so the Constant and SamplesPerStep types
            // get the same view.
            generatorControl.Connect(ControlParams.Generator.SamplesPerStepSetting);
            return generatorControl;
        }

        protected virtual BaseGeneratorControl CreateArbWfmControl()
        {
            // Like the sine control and unlike the sinad and noise controls, this one receives the
            // whole parameter object rather than just the generator.
            var generatorControl = new Forms.ArbWfmGenControl();
            generatorControl.Connect(ControlParams);
            return generatorControl;
        }
    }
}
