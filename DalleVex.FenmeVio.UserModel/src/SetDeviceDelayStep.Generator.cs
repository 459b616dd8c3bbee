/*
 * Supplies the delay step's signal generator, a thin object over the step's delay settings that
 * reads and writes generator options through them. The constructor keeps the settings, the unit
 * references and the channel count, and builds the level object once from the generator's
 * amplitude settings. Each property accessor and channel method runs its settings access inside a
 * delegate handed to InvokeServices.DoInvoke, so every read or write of the underlying settings
 * passes through that one call.
 */
using System;

using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;



namespace DalleVex.FenmeVio.UserModel
{
    internal partial class SetDeviceDelayStep : BaseSequenceStep<SetDeviceDelayStepKind>, ISetDeviceDelayStep, ISequenceStep
    {
        /// <summary>The step's generator, built once by the constructor over the step's settings.</summary>
        private readonly StepDelayGenerator _generator;

        /// <summary>
        /// Derives from MarshalByRefObject, so callers in another application domain reach it
        /// through a proxy reference instead of a copy.
        /// </summary>
        private class StepDelayGenerator : MarshalByRefObject, IDelayGenerator, IGenerator
        {
            private readonly DelaySettingsKind _settings;
            private readonly ReferencedValues _unitRefs;
            private readonly int _channelCount;
            private readonly StepGeneratorLevels _delayGeneratorLevels;

            public StepDelayGenerator(DelaySettingsKind settings, ReferencedValues unitRefs, int channelCount)
            {
                _settings = settings;
                _unitRefs = unitRefs;
                _channelCount = channelCount;
                // The levels are built here once, and Levels returns this same object on every
                // call rather than building a new one.
                _delayGeneratorLevels = new StepGeneratorLevels(((GeneratorKind)settings.Generator).Ampl, _unitRefs, _channelCount);
            }

            public IGeneratorLevels Levels
            {
                get { return _delayGeneratorLevels; }
            }

            /// <summary>
            /// Casts the channel enum to its int value and forwards to the int overload, so both
            /// overloads share the one range check.
            /// </summary>
            public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
            {
                SetChannelEnabled((int)ch, enabled);
            }

            public void SetChannelEnabled(int ch, bool enabled)
            {
                InvokeServices.DoInvoke(new InvokeServices.MethodInvoke2(() =>
                {
                    // Checks ch against the channel count before it is used to index the
                    // ChannelsEnabled lookup.
                    UserModelUtils.CheckRange(ch, _channelCount);
                    ((IArrayLookupKindK<int, IBoolKind_ReadWrite>)((GeneratorKind)_settings.Generator).ChannelsEnabled)[ch].Value = enabled;
                }));
            }

            public bool GetChannelEnabled(OutputChannelIndex ch)
            {
                return GetChannelEnabled((int)ch);
            }

            public bool GetChannelEnabled(int ch)
            {
                return InvokeServices.DoInvoke<bool>(new InvokeServices.MethodInvoke<bool>(() =>
                {
                    UserModelUtils.CheckRange(ch, _channelCount);
                    return ((IArrayLookupKindK<int, IBoolKind_ReadWrite>)((GeneratorKind)_settings.Generator).ChannelsEnabled)[ch].Value;
                }));
            }

            public DelayStimulusSequenceLength SequenceLength
            {
                get { return InvokeServices.DoInvoke<DelayStimulusSequenceLength>(new InvokeServices.MethodInvoke<DelayStimulusSequenceLength>(() => _settings.SequenceLength.Value)); }
                // The lambda is an assignment expression, which yields the assigned value, so the
                // generic MethodInvoke form fits; the returned value is dropped.
                set { InvokeServices.DoInvoke<DelayStimulusSequenceLength>(new InvokeServices.MethodInvoke<DelayStimulusSequenceLength>(() => _settings.SequenceLength.Value = value)); }
            }

            public DelayStimulusType SequenceType
            {
                get { return InvokeServices.DoInvoke<DelayStimulusType>(new InvokeServices.MethodInvoke<DelayStimulusType>(() => _settings.SequenceType.Value)); }
                set { InvokeServices.DoInvoke<DelayStimulusType>(new InvokeServices.MethodInvoke<DelayStimulusType>(() => _settings.SequenceType.Value = value)); }
            }

            public NoiseShape NoiseShape
            {
                // Noise shape is read from Generator directly, without the GeneratorKind cast used
                // for the channel state.
                get { return InvokeServices.DoInvoke<NoiseShape>(new InvokeServices.MethodInvoke<NoiseShape>(() => _settings.Generator.NoiseShape.Value)); }
                set { InvokeServices.DoInvoke<NoiseShape>(new InvokeServices.MethodInvoke<NoiseShape>(() => _settings.Generator.NoiseShape.Value = value)); }
            }
        }
    }
}
