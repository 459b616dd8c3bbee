/*
 * Builds an IMD frequency-sweep measurement on a batch measurement. The constructor wraps the
 * context's IMD type and mode as settings, adds the mode to the report, and creates a settling
 * collection and a sweep generator from the same context. A subscription to the context's ImdType
 * changes makes each type change signal a help-id change, since HelpId is derived from the type
 * through GetHelpId, and then raise ImdTypeChanged. Dispose tears these objects down and removes
 * the subscription before the base cleanup runs.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class ImdFrequencySweepMeasurement : BatchMeasurement, IImdFrequencySweepMeasurement
	{
        private ImdFrequencySweepSweepSettlingParametersCollection _settling;
        public ImdFrequencySweepGenerator SweepGenerator { get; private set; }
        public EnumSetting<IMDType> ImdTypeSetting { get; private set; }
        public EnumSetting<IMDMode> ModeSetting { get; private set; }

        internal ImdFrequencySweepMeasurement(ImdFrequencySweepContext context)
            : base(context)
        {
            ImdTypeSetting = new EnumSetting<IMDType>(context.ImdType);
            // ContextRecord here is the base context cast back to ImdFrequencySweepContext.
            // Dispose removes this same handler, so the context stops calling into the measurement
            // once it is disposed.
            ContextRecord.ImdType.ValueChanged += ImdTypeOnValueChanged;
            ModeSetting = new EnumSetting<IMDMode>(context.Settings.ImdMode);
            AddSettingToReport(ReportLabel.MeasurementMode, ModeSetting, false);
            _settling = new ImdFrequencySweepSweepSettlingParametersCollection(context);
            SweepGenerator = new ImdFrequencySweepGenerator(context);
        }


        public new ImdFrequencySweepContext ContextRecord => (ImdFrequencySweepContext)base.ContextRecord;
        public override GenericBaseGenerator BaseGenerator => SweepGenerator;
        public override SettlingParametersCollection SettlingParameters => _settling;
        /// <summary>
        /// Null means this measurement supplies no waveform file settings to the base class.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings => null;

        public static BaseMeasurement Create(object[] args)
        {
            return new ImdFrequencySweepMeasurement((ImdFrequencySweepContext)args[0]);
        }

        public IMDType ImdType
        {
            get { return ImdTypeSetting.Value; }
            set { ImdTypeSetting.Value = value; }
        }

        public event EventHandler ImdTypeChanged;
        /// <summary>
        /// The help-id change is signalled first and then the public event is raised.
        /// </summary>
        private void ImdTypeOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnHelpIdChanged();
            ImdTypeChanged?.Invoke(this, EventArgs.Empty);
        }

        public IMDMode MeasurementMode
        {
            get { return ModeSetting.Value; }
            set { ModeSetting.Value = value; }
        }

        public IIMDFrequencySweepGenerator Generator => SweepGenerator;

        public IImdFrequencySweepSettlingParametersCollection Settling => _settling;
        public IXYGraph ImdRatio => (IXYGraph) GetGraphObject(MeasurementResultType.ImdRatioVsFrequency);

        /// <summary>
        /// This cleanup runs whatever the value of disposing. The handler is removed through
        /// ContextRecord before base.Dispose, because ContextRecord is read from the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _settling.Dispose();
            _settling = null;

            ImdTypeSetting.Dispose();
            ImdTypeSetting = null;

            ModeSetting.Dispose();
            ModeSetting = null;

            SweepGenerator.Dispose();
            SweepGenerator = null;
            ContextRecord.ImdType.ValueChanged -= ImdTypeOnValueChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps each of the four IMD types to its help context id. Any other value throws
        /// ArgumentOutOfRangeException, and HelpId passes that exception on to its caller.
        /// </summary>
        internal static HelpContextId GetHelpId(IMDType imdType)
        {
            switch (imdType)
            {
                case IMDType.Smpte:
                    return HelpContextId.ImdFrequencySweep_Smpte;

                case IMDType.Dfd:
                    return HelpContextId.ImdFrequencySweep_Dfd;

                case IMDType.Mod:
                    return HelpContextId.ImdFrequencySweep_Mod;

                case IMDType.Ccif:
                    return HelpContextId.ImdFrequencySweep_Ccif;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override HelpContextId HelpId => GetHelpId(ImdType);
    }

    /// <summary>
    /// The sweep context serves as the ISettlingInfo. ImdRatioSettlingParams is the Imd entry read
    /// through the base indexer.
    /// </summary>
    internal class ImdFrequencySweepSweepSettlingParametersCollection : SettlingParametersCollection, IImdFrequencySweepSettlingParametersCollection
    {
        internal ImdFrequencySweepSweepSettlingParametersCollection(ISettlingInfo settlingInfo) : base(settlingInfo)
        {
        }
        public ISettlingParameters ImdRatioSettlingParams => this[SettlingParametersType.Imd];
    }
}
