/*
 * Wraps a stepped IMD level sweep context as a batch measurement. It exposes the context's
 * generator, IMD type, IMD mode, settling parameters and two IMD-ratio graphs. The constructor
 * builds the settings and the stepped-level generator from the context's generator, setup context
 * and sweep parameters, and subscribes to the generator's IMD type state variable. When that
 * variable changes, the help-id notification is raised and then ImdTypeChanged, and HelpId is
 * recomputed from the current type on each read. Dispose detaches the subscription and releases
 * every object the constructor created.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class ImdLevelSweepMeasurement : BatchMeasurement, IImdLevelSweepMeasurement
    {
        /// <summary>
        /// Typed view over the context's settling info; Settling and SettlingParameters both return
        /// this one instance.
        /// </summary>
        private SteppedImdSweepSettlingParametersCollection settling;
        private bool disposed;

        public IMDSteppedLevelGenerator InternalGenerator { get; private set; }

        public EnumSetting<IMDType> ImdTypeSetting { get; private set; }

        public EnumSetting<IMDMode> ModeSetting { get; private set; }

        internal ImdLevelSweepMeasurement(SteppedImdSweepContext context)
            : base(context)
        {
            this.settling = new SteppedImdSweepSettlingParametersCollection(context);

            ImdTypeSetting = new EnumSetting<IMDType>(context.Generator.ImdType);
            // The handler watches the generator's IMD type state variable, which ImdTypeSetting
            // was built from above; Dispose must detach it, or the state variable keeps a
            // reference to this measurement.
            ContextRecord.Generator.ImdType.ValueChanged += ImdTypeOnValueChanged;

            ModeSetting = new EnumSetting<IMDMode>(context.Settings.ImdMode);
            // Only the mode is registered here; the IMD type is added to the report in
            // SerializeReportSettings instead.
            AddSettingToReport(ReportLabel.Mode, ModeSetting);

            InternalGenerator = new IMDSteppedLevelGenerator(ContextRecord.Generator, ContextRecord.Generator.ImdType, this, ContextRecord.SetupContext, ContextRecord.SweepParams);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flag makes a repeat Dispose skip this cleanup, which would otherwise call
                // Dispose on fields already set to null; base.Dispose still runs every time.
                if (!this.disposed)
                {
                    ContextRecord.Generator.ImdType.ValueChanged -= ImdTypeOnValueChanged;

                    ImdTypeSetting.Dispose();
                    ImdTypeSetting = null;
                    ModeSetting.Dispose();
                    ModeSetting = null;

                    this.settling.Dispose();
                    this.settling = null;

                    InternalGenerator.Dispose();
                    InternalGenerator = null;
                }
                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        public IXYGraph ImdRatioVsLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ImdRatioVsGeneratorLevel); } }
        public IXYGraph ImdRatioVsMeasuredLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ImdRatioVsMeasuredLevel); } }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.ImdLevelSweep; }
        }

        /// <summary>
        /// args[0] must be a SteppedImdSweepContext; an empty array throws IndexOutOfRangeException
        /// and any other type throws InvalidCastException.
        /// </summary>
        public static ImdLevelSweepMeasurement Create(params object[] args)
        {
            return new ImdLevelSweepMeasurement((SteppedImdSweepContext)args[0]);
        }
        
        /// <summary>
        /// Hides the base property with the concrete context type; the cast throws if the base
        /// holds a different context type.
        /// </summary>
        public new SteppedImdSweepContext ContextRecord { get { return (SteppedImdSweepContext)base.ContextRecord; } }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }

        public IIMDSteppedLevelGenerator Generator { get { return InternalGenerator; } }

        public IImdSteppedLevelSettlingParametersCollection Settling { get { return this.settling; } }


        public IMDMode MeasurementMode
        {
            get { return ModeSetting.Value; }
            set { ModeSetting.Value = value; }
        }

        public IMDType ImdType
        {
            get { return ImdTypeSetting.Value; }
            set { ImdTypeSetting.Value = value; }
        }

        public event EventHandler ImdTypeChanged;
        /// <summary>
        /// HelpId is computed from ImdType on each read, so after a switch to DFD it returns
        /// ImdLevelSweep_DFD; the help-id notification is raised before ImdTypeChanged subscribers
        /// run.
        /// </summary>
        private void ImdTypeOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnHelpIdChanged();
            ImdTypeChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maps each of the four IMD types to its help context id; any other value, such as an
        /// undefined enum cast, throws ArgumentOutOfRangeException, which HelpId passes on to its
        /// caller.
        /// </summary>
        internal static HelpContextId GetHelpId(IMDType imdType)
        {
            switch (imdType)
            {
                case IMDType.SMPTE: return HelpContextId.ImdLevelSweep_SMPTE;
                case IMDType.DFD: return HelpContextId.ImdLevelSweep_DFD;
                case IMDType.MOD: return HelpContextId.ImdLevelSweep_MOD;
                case IMDType.CCIF: return HelpContextId.ImdLevelSweep_CCIF;
                default: throw new ArgumentOutOfRangeException();
            }
        }
        
        public override HelpContextId HelpId
        {
            get
            {
                return GetHelpId(ImdType);
            }
        }

        public override SettlingParametersCollection SettlingParameters { get { return this.settling; } }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        /// <summary>
        /// The IMD type is added to the section ahead of whatever the base class writes.
        /// </summary>
        public override void SerializeReportSettings(DalleVex.FenmeVio.UserModel.Reports.ReportSection section)
        {
            section.AddSetting(DalleVex.FenmeVio.Reports.ReportLabel.IMDMeasurementType, ImdTypeSetting);
            base.SerializeReportSettings(section);
        }

        /// <summary>
        /// Gives names to the IMD-ratio and level entries of the base collection, reading both
        /// through the base indexer.
        /// </summary>
        private class SteppedImdSweepSettlingParametersCollection : SettlingParametersCollection, IImdSteppedLevelSettlingParametersCollection
        {
            public SteppedImdSweepSettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {
            }

            public ISettlingParameters ImdRatioSettlingParams
            {
                get { return this[SettlingParametersType.ImdRatio]; }
            }

            public ISettlingParameters MeasuredLevelSettlingParams
            {
                get { return this[SettlingParametersType.Level]; }
            }
        }
    }
}
