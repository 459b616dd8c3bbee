/*
 * Exposes two TEDS calibration sequence steps as API objects whose properties keep no values of
 * their own but read and write state variables on the underlying step kind. Every accessor wraps
 * its read or write in DoInvoke and casts Step to CalibrateFromTedsBaseStepKind, so both classes
 * reach the same set of state variables. The acoustic step offers the same four settings without
 * the two dB SPL flags.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Services;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class CalibrateFromTedsStep : BaseSequenceStep<CalibrateFromTedsStepKind>, ICalibrateFromTedsStep
    {
        public CalibrateFromTedsStep(CalibrateFromTedsStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
        }

        /// <summary>
        /// The cast only works when the step kind is or derives from CalibrateFromTedsBaseStepKind;
        /// otherwise it throws InvalidCastException.
        /// </summary>
        public TedsInterfaceType TedsInterface
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsInterface.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsInterface.Value = value);
        }

        /// <summary>
        /// The public name differs from the stored one: this value lives in the TedsMicChannel
        /// state variable.
        /// </summary>
        public int TedsMicrophoneId
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsMicChannel.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsMicChannel.Value = value);
        }

        /// <summary>
        /// The source is kept in the Application state variable.
        /// </summary>
        public TransducerTedsChannel TedsSource
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).Application.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).Application.Value = value);
        }

        /// <summary>
        /// The channel is stored as a plain int and cast back with no range check, so a stored 3
        /// reads as (InputChannelIndex)3 even when no named member has that value.
        /// </summary>
        public InputChannelIndex ApplyTo
        {
            get => DoInvoke(() => (InputChannelIndex)((CalibrateFromTedsBaseStepKind)Step).Channel.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).Channel.Value = (int)value);
        }

        /// <summary>
        /// These two flags sit in the dBSPL1 and dBSPL2 state variables, and only this step exposes
        /// them.
        /// </summary>
        public bool SetdBSpl1
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).dBSPL1.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).dBSPL1.Value = value);
        }

        public bool SetdBSpl2
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).dBSPL2.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).dBSPL2.Value = value);
        }
    }

    /// <summary>
    /// Maps interface, microphone channel, source and channel exactly as CalibrateFromTedsStep
    /// does, through the same base-kind cast, but leaves out the dB SPL flags.
    /// </summary>
    internal class CalibrateFromTedsAcousticStep : BaseSequenceStep<CalibrateFromTedsAcousticStepKind>, ICalibrateFromTedsAcousticStep
    {
        public CalibrateFromTedsAcousticStep(CalibrateFromTedsAcousticStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
        }

        public TedsInterfaceType TedsInterface
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsInterface.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsInterface.Value = value);
        }

        public int TedsMicrophoneId
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsMicChannel.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).TedsMicChannel.Value = value);
        }

        public TransducerTedsChannel TedsSource
        {
            get => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).Application.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).Application.Value = value);
        }

        /// <summary>
        /// The int-to-enum round trip here is the same as in ApplyTo of the first class.
        /// </summary>
        public InputChannelIndex ApplyTo
        {
            get => DoInvoke(() => (InputChannelIndex)((CalibrateFromTedsBaseStepKind)Step).Channel.Value);
            set => DoInvoke(() => ((CalibrateFromTedsBaseStepKind)Step).Channel.Value = (int)value);
        }
    }
}
