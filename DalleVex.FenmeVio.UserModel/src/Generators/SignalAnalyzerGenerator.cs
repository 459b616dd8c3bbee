/*
 * Extends the square/arb generator with an on/off switch owned by the enclosing measurement, loop
 * and repeat waveform settings bound to the arb waveform state, and optional custom processing
 * properties. On is read from the generator state, but setting it goes through the parent so that
 * the measurement performs the change. The two waveform settings are created here and returned by
 * the overridden setting accessors. LoopWaveform and RepeatWaveformCount read and write through
 * those same objects.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Reports;

using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    public class SignalAnalyzerGenerator : BatchSquareArbGenerator, ISignalAnalyzerGenerator
    {
        /// <summary>
        /// The measurement that owns the generator; the On setter calls it instead of writing the
        /// state.
        /// </summary>
        private readonly IGeneratorOnOff _parent;
        private BoolSetting _loopWfmSetting;
        private IntSetting _repeatWfmCountSetting;

        public DalleVex.FenmeVio.UserModel.Results.CustomProcessingProperties GeneratorProperties { get; private set; }

        internal SignalAnalyzerGenerator(IGeneratorOnOff measurement, SquareGeneratorKind gen, SignalPathSetupContext setup, CustomProcessingPropertySetKind customProperties,
            ICustomKind_ReadOnly<ReferencedValues> unitRefs)
            : base(setup, gen)
        {
            _parent = measurement;
            _loopWfmSetting = new BoolSetting(GeneratorKind.ArbWfmSettings.LoopWfm);
            _repeatWfmCountSetting = new IntSetting(GeneratorKind.ArbWfmSettings.RepeatWfmCount);

            // With no custom property set, GeneratorProperties stays null, so callers must check
            // it before use.
            if (customProperties != null) 
            {
                GeneratorProperties =
                    new DalleVex.FenmeVio.UserModel.Results.CustomProcessingProperties(setup, customProperties.PropertyNames, customProperties.GetPropertyVar,
                        customProperties.GetPropertyActiveType, unitRefs);
            }
        }
 
        public bool On
        {
            get
            {
                return InvokeServices.DoInvoke(() => base.GeneratorKind.On.Value);
            }
            set
            {
                
                // Writing true calls TurnGeneratorOn and false calls TurnGeneratorOff; the getter
                // then reports whatever the state holds after the parent acts.
                InvokeServices.DoInvoke(() =>
                    {
                        if (value)
                            _parent.TurnGeneratorOn();
                        else
                            _parent.TurnGeneratorOff();   
                    });
            }
        }

        /// <summary>
        /// Everything here is released only when disposing is true; after that, LoopWaveform and
        /// RepeatWaveformCount have no setting to read or write.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                _loopWfmSetting?.Dispose();
                _loopWfmSetting = null;
                _repeatWfmCountSetting?.Dispose();
                _repeatWfmCountSetting = null;
                if (GeneratorProperties != null)
                {
                    GeneratorProperties.Dispose();
                    GeneratorProperties = null;
                }
            }
            base.Dispose(disposing);
        }

        public override IBoolSetting LoopWfmSetting
        {
            get { return _loopWfmSetting; }
        }

        public override IIntSetting RepeatWfmCountSetting
        {
            get { return _repeatWfmCountSetting; }
        }

        /// <summary>
        /// Goes through the same BoolSetting that LoopWfmSetting returns, so both views always
        /// agree.
        /// </summary>
        public bool LoopWaveform
        {
            get { return _loopWfmSetting.Value; }
            set { _loopWfmSetting.Value = value; }
        }

        public int RepeatWaveformCount
        {
            get { return _repeatWfmCountSetting.Value; }
            set { _repeatWfmCountSetting.Value = value; }
        }

    }
}
