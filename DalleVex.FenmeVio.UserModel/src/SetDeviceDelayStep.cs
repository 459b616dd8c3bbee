/*
 * Presents the device delay sequence step through the API. The measured channel is kept as an int
 * state variable. Two helpers are built once in the constructor, a delay generator and a settings
 * wrapper, and both are given the same DelaySettingsKind from the step.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Services;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal partial class SetDeviceDelayStep : BaseSequenceStep<SetDeviceDelayStepKind>, ISetDeviceDelayStep
    {
        private StepDutDelaySettings _settings;

        /// <summary>
        /// Step is read only after the base constructor has run. UnitReferences is reached through
        /// a cast to SequenceStepKind before its value is taken.
        /// </summary>
        public SetDeviceDelayStep(SetDeviceDelayStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
            _generator = new StepDelayGenerator(Step.Settings, ((SequenceStepKind)Step).UnitReferences.Value, Step.OutputChannelCount);
            _settings = new StepDutDelaySettings(Step.Settings);
        }

        public InputChannelIndex MeasuredChannel
        {
            get => DoInvoke(() => (InputChannelIndex)Step.MeasuredChannel.Value);
            set => DoInvoke(() => Step.MeasuredChannel.Value = (int)value);
        }

        /// <summary>
        /// Returns the same wrapper each time, and that wrapper reads the state variable on every
        /// access, so values are live rather than copied at construction.
        /// </summary>
        public DalleVex.API.IDutDelaySettings Settings
        {
            get
            {
                return _settings;
            }
        }

        public IDelayGenerator Generator
        {
            get
            {
                return _generator;
            }
        }

        /// <summary>
        /// Deriving from MarshalByRefObject lets the wrapper cross an application-domain boundary
        /// by reference.
        /// </summary>
        private class StepDutDelaySettings : MarshalByRefObject, DalleVex.API.IDutDelaySettings
        {
            private readonly DelaySettingsKind _settings;
            public StepDutDelaySettings(DelaySettingsKind settings)
            {
                _settings = settings;
            }

            public double AcquisitionSeconds
            {
                get
                {
                    return DoInvoke(() => _settings.AcquisitionLengthSeconds.Value);
                }
                set
                {
                    DoInvoke(() => _settings.AcquisitionLengthSeconds.Value = value);
                }
            }
        }
    }
}
