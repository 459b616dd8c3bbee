/*
 * Builds an interchannel phase measurement on the shared meter base. The constructor creates a
 * split-sine generator, a reference channel setting, a meter range setting and a phase settling
 * collection from one InterchannelPhaseContext, and registers the two settings for reporting.
 * Overrides such as BaseGenerator, SettlingParameters and WaveformFileSettings hand those same
 * objects to the base class, while typed properties expose them to callers. Dispose(true) releases
 * all four before the base cleanup runs.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Services;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class InterchannelPhaseMeasurement: MeterBaseMeasurement, IInterchannelPhaseMeasurement
    {
        public static MeasurementType MeasurementType { get { return MeasurementType.InterchannelPhase; } }
        public InputChannelSetting RefChannelSetting { get { return refChannelSetting; } }
        public PhaseMeterRange MeterRange { get { return phaseRangeSetting.Value; } set { phaseRangeSetting.Value = value; } }

        /// <summary>
        /// Factory taking untyped arguments, of which only args[0] is used. That argument must be
        /// an InterchannelPhaseContext or the cast throws, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static InterchannelPhaseMeasurement Create(params object[] args)
        {
            return new InterchannelPhaseMeasurement((InterchannelPhaseContext)args[0]);
        }

        private InterchannelPhaseGenerator generator;
        private InputChannelSetting refChannelSetting;
        private EnumSetting<PhaseMeterRange> phaseRangeSetting;
        private PhaseSettlingParametersCollection settling;

        /// <summary>
        /// The measurement passes itself to the generator as its IGeneratorOnOff parent and passes
        /// the context itself as the ISettlingInfo source for settling. Only the channel and range
        /// settings are added to the report.
        /// </summary>
        internal InterchannelPhaseMeasurement(InterchannelPhaseContext context) : base(context)
        {
            generator = new InterchannelPhaseGenerator(context, this);
             refChannelSetting = new InputChannelSetting(context.Settings.RefChannel, context.SetupContext.GetInputVars, 0);
            AddSettingToReport(ReportLabel.ReferenceChannel, refChannelSetting);
            phaseRangeSetting = new EnumSetting<PhaseMeterRange>(context.Settings.MeterRange);
            AddSettingToReport(ReportLabel.MeterRange, phaseRangeSetting);

            settling = new PhaseSettlingParametersCollection(context);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                generator.Dispose();
                generator = null;
                refChannelSetting.Dispose();
                refChannelSetting = null;
                phaseRangeSetting.Dispose();
                phaseRangeSetting = null;
                settling.Dispose();
                settling = null;
            }
            base.Dispose(disposing);
        }

        class InterchannelPhaseGenerator : SplitSineWithArbGenerator, IInterchannelPhaseGenerator
        {
            public InterchannelPhaseGenerator(InterchannelPhaseContext context, IGeneratorOnOff parent) :
                base(context.SetupContext, context.Generator, parent)
            { }
        }

        class PhaseSettlingParametersCollection : SettlingParametersCollection, IInterchannelPhaseSettlingParametersCollection
        {
            public PhaseSettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {}

            public ISettlingParameters Phase
            {
                // Returns the entry of the base collection keyed by
                // SettlingParametersType.InterchannelPhase.
                get{ return this[SettlingParametersType.InterchannelPhase]; }
            }  
        }

        public IInterchannelPhaseGenerator Generator
        { get { return this.generator; } }

        public InputChannelIndex ReferenceChannel
        {
            get
            {
                // The setting stores the channel as an int, so the enum is cast both ways; for
                // example, setting a channel whose enum number is 1 stores 1, and reading it back
                // casts 1 to that channel.
                return (InputChannelIndex) refChannelSetting.Value;

            }
            set
            {
                refChannelSetting.Value = (int) value;
            }
        }

        /// <summary>
        /// Looks up the PhaseMeter entry in the base result collection and casts it, so that entry
        /// must implement IMeterGraph or the cast throws.
        /// </summary>
        public IMeterGraph Phase
        { get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.PhaseMeter]; } }

        public IInterchannelPhaseSettlingParametersCollection Settling
        { get { return this.settling; } }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return this.generator; }
        }

        /// <summary>
        /// Hides the base ContextRecord with a typed view. The cast assumes the base record is the
        /// InterchannelPhaseContext that was given to the constructor.
        /// </summary>
        public new InterchannelPhaseContext ContextRecord
        { get { return (InterchannelPhaseContext)base.ContextRecord;  } }

        public override SettlingParametersCollection SettlingParameters
        { get { return settling; } }

        public IEnumSetting<PhaseMeterRange> MeterRangeSetting
        {
            get { return phaseRangeSetting; }
        }
        protected override WaveformFileSettings WaveformFileSettings => generator.InternalWaveformSettings;
    }
}
