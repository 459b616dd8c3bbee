/*
 * A meter-style IMD measurement that wraps the generator's IMD type and the measurement mode as
 * settings, owns an IMD generator and a settling collection, and exposes the IMD ratio meter and
 * the distortion product bar graph. When the IMD type statevar changes, the help id, which is
 * mapped from that type, is refreshed first and ImdTypeChanged is raised after it. In the report
 * the IMD type comes first, followed by the base settings, which include the mode. Dispose
 * detaches the handler before tearing down the settings, the generator and the settling
 * collection.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class ImdMeasurement : MeterBaseMeasurement,IImdMeasurement
	{
	    private ImdSettlingParametersCollection settling;

	    public EnumSetting<IMDType> ImdTypeSetting { get; private set; }
        public EnumSetting<IMDMode> ModeSetting { get; private set; }

	    internal ImdMeasurement(ImdContext context)
            : base(context)
		{
            // ImdTypeSetting wraps the generator's ImdType statevar, so the ImdType property reads
            // and writes that statevar, the same one whose ValueChanged is hooked below.
            ImdTypeSetting = new EnumSetting<IMDType>(context.Generator.ImdType);
            // Subscribed on the generator's ImdType statevar; Dispose removes it first, before the
            // settings it might touch are torn down.
            ContextRecord.Generator.ImdType.ValueChanged += ImdTypeOnValueChanged;
            // The generator gets the same ImdType statevar and this measurement, so generator and
            // measurement see one IMD type.
            ImdGenerator = new ImdMeasurementGenerator(context.Generator, context.Generator.ImdType,this,context.SetupContext);
            settling = new ImdSettlingParametersCollection(context);
            ModeSetting = new EnumSetting<IMDMode>(context.Settings.MeasurementMode);
            // The mode goes into the container's report list here, while the IMD type is written
            // separately by SerializeReportSettings.
            AddSettingToReport(ReportLabel.MeasurementMode, ModeSetting, false);
        }

        public new ImdContext ContextRecord => (ImdContext)base.ContextRecord;
		public static MeasurementType MeasurementType => MeasurementType.Imd;

        /// <summary>
        /// args[0] must be an ImdContext: any other type fails the cast with InvalidCastException,
        /// and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static ImdMeasurement Create(params object[] args)
        {
            return new ImdMeasurement((ImdContext)args[0]);
        }

        public override GenericBaseGenerator BaseGenerator => ImdGenerator;
        public override SettlingParametersCollection SettlingParameters => settling;
        /// <summary>
        /// Waveform settings come from the generator, so this property is only valid until Dispose
        /// nulls ImdGenerator.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings => ImdGenerator.InternalWaveformSettings;

        public event EventHandler ImdTypeChanged;
        /// <summary>
        /// OnHelpIdChanged runs before ImdTypeChanged, so subscribers that read HelpId already get
        /// the id for the new type.
        /// </summary>
        private void ImdTypeOnValueChanged(object sender, EventArgs eventArgs)
        {
            OnHelpIdChanged();
            ImdTypeChanged?.Invoke(this, EventArgs.Empty);
        }

        public IMDType ImdType
        {
            get { return ImdTypeSetting.Value; }
            set { ImdTypeSetting.Value = value; }
        }
        /// <summary>
        /// Both graphs are looked up in ResultCollection by result type and cast on each read; a
        /// stored object of another type makes the cast throw.
        /// </summary>
        public IMeterGraph ImdRatio => (IMeterGraph)ResultCollection[MeasurementResultType.ImdRatioMeter];
        public IVerticalBarGraph DistortionProductRatio => (IVerticalBarGraph)ResultCollection[MeasurementResultType.DistortionProductRatioMeter];
	    public ImdMeasurementGenerator ImdGenerator {get; private set;}
	    public IImdMeasurementGenerator Generator => ImdGenerator;

	    public IMDMode MeasurementMode
	    {
	        get { return ModeSetting.Value; }
	        set { ModeSetting.Value = value; }
	    }
        public IImdSettlingParametersCollection Settling => settling;

        public override void SerializeReportSettings(ReportSection section)
        {
            // The IMD type is written ahead of the base settings so it leads the section in the
            // report.
            section.AddSetting(ReportLabel.ImdType,ImdTypeSetting);
            base.SerializeReportSettings(section);
		}

        /// <summary>
        /// Each of the four handled types has its own help id; for example, IMDType.Ccif maps to
        /// HelpContextId.Imd_CCIF. Any other value throws ArgumentOutOfRangeException, and HelpId
        /// throws with it.
        /// </summary>
        internal static HelpContextId GetHelpId(IMDType imdType)
        {
            switch (imdType)
            {
                case IMDType.Smpte:
                    return HelpContextId.SMPTE;

                case IMDType.Dfd:
                    return HelpContextId.DFD;

                case IMDType.Mod:
                    return HelpContextId.MOD;

                case IMDType.Ccif:
                    return HelpContextId.Imd_CCIF;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// HelpId is recomputed from the current ImdType on every read, so no stored id can go
        /// stale after a type change.
        /// </summary>
        public override HelpContextId HelpId => GetHelpId(ImdType);

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing before disposing the settings keeps a late ValueChanged from reaching
            // half-disposed state.
            ContextRecord.Generator.ImdType.ValueChanged -= ImdTypeOnValueChanged;
            ImdTypeSetting.Dispose();
            ImdTypeSetting = null;
            // WaveformFileSettings reads through ImdGenerator, so it can no longer be used once
            // the generator is nulled here.
            ImdGenerator.Dispose();
            ImdGenerator = null;
            ModeSetting.Dispose();
            ModeSetting = null;
            settling.Dispose();
            settling = null;
            base.Dispose(disposing);
        }
    }

    internal class ImdSettlingParametersCollection : SettlingParametersCollection, IImdSettlingParametersCollection
    {
        public ImdSettlingParametersCollection(ISettlingInfo settling) : base(settling)
        {
        }
        /// <summary>
        /// Imd returns the SettlingParametersType.Imd entry of the settling info passed in from the
        /// measurement context.
        /// </summary>
        public ISettlingParameters Imd => this[SettlingParametersType.Imd];
    }
}
