/*
 * Builds a meter measurement around a square-wave generator and four settings read from the
 * context. Voltage range and rate are enum settings, and delay and averaging times are double
 * settings; each is added to the report in that order. Range and Rate pass straight through to the
 * enum settings, which are also exposed as properties. The Volts graph is fetched through
 * InvokeServices.DoInvoke. Settling parameters and analog input ranges both return null. Dispose
 * releases the four settings and the generator once, under a flag.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om;
using System;
using EngStv = DalleVex.FenmeVio.State;
using EngSb = DalleVex.FenmeVio.State.Statebase;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    ///<summary>DC Measurement for DC Offset generation.</summary>
    public class DcLevelDcxMeasurement : MeterBaseMeasurement, IDcLevelDcxMeasurement
    {
        #region Fields
        // fields without a CSE wrapper
        private DoubleSetting delayTimeSetting;
        /// <summary>
        /// Owned by this measurement along with delayTimeSetting, and disposed with it.
        /// </summary>
        private DoubleSetting aveTimeSetting;
        /// <summary>
        /// Keeps a repeated disposing call from dereferencing the settings and generator that were
        /// already nulled.
        /// </summary>
        private bool disposed = false;
        #endregion
        #region Properties

        /// <summary>
        /// The concrete generator; its waveform settings back WaveformFileSettings.
        /// </summary>
        internal DcxGenerator generator { get; private set; }
        #endregion
        #region Constructor for Measurement Engine
        internal DcLevelDcxMeasurement(DcxMeasurementContext context) : base(context)
        {

            // The generator is created first, with this measurement passed as its on/off parent.
            generator = new DcxGenerator(context, this);
            // The two enum settings receive null where the time settings receive the context unit
            // references.
            RangeSetting = new EnumSetting<DcxVoltRange>(context.Settings.VoltRange, null);
            AddSettingToReport(ReportLabel.PreferredVoltageRange, RangeSetting);
            RateSetting = new EnumSetting<DcxDmmRate>(context.Settings.Rate, null);
            AddSettingToReport(ReportLabel.MeasurementRate, RateSetting);
            // The time settings wrap context values with the context unit references.
            delayTimeSetting = new DoubleSetting(context.Settings.DelayTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.DelayTime, delayTimeSetting);
            aveTimeSetting = new DoubleSetting(context.Settings.AveragingTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.MeasurementAveragingTime, aveTimeSetting);
        }

        ///<summary></summary>
        public new static MeasurementType MeasurementType => MeasurementType.DcxLevel;

        ///<summary></summary>
        public static DcLevelDcxMeasurement Create(params object[] args)
        {
            // Factory whose first argument must be a DcxMeasurementContext; any other type makes
            // the cast throw.
            return new DcLevelDcxMeasurement((DcxMeasurementContext)args[0]);
        }

        #endregion
        #region Main Properties
        ///<summary>Access/set the Voltmeter Range value</summary>
        public DcxVoltRange Range
        {
            // Reads the enum setting that was also added to the report, so Range and the report
            // entry show the same value.
            get { return RangeSetting.Value; }
            set
            {
                // Writes to the shared RangeSetting directly, without InvokeServices.DoInvoke.
                RangeSetting.Value = value;
            }
        }

        ///<summary>Access/set the Voltmeter rate value</summary>
        public DcxDmmRate Rate
        {
            // Rate works the same way as Range, over RateSetting.
            get { return RateSetting.Value; }
            set
            {
                // Writes go straight to RateSetting, the object the report lists.
                RateSetting.Value = value;
            }
        }
        #endregion
        #region Secondary Properties
        ///<summary></summary>
        public IDoubleSetting DelayTime => delayTimeSetting;

        ///<summary></summary>
        public IDoubleSetting AveragingTime => aveTimeSetting;


        ///<summary></summary>
        public IDcxGenerator Generator => generator;


        ///<summary></summary>
        public IMeterGraph Volts => InvokeServices.DoInvoke(() => (IMeterGraph)GetGraphObject(MeasurementResultType.DcxVoltsMeter));

        ///<summary></summary>
        public new DcxMeasurementContext ContextRecord => (DcxMeasurementContext)base.ContextRecord;

        ///<summary></summary>
        public override GenericBaseGenerator BaseGenerator => generator;

        ///<summary></summary>
        public EnumSetting<DcxVoltRange> RangeSetting { get; private set; }

        ///<summary></summary>
        public EnumSetting<DcxDmmRate> RateSetting { get; private set; }

        #endregion
        #region Base Measurement
        ///<summary></summary>
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        ///<summary></summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return generator.InternalWaveformSettings; } }

        ///<summary></summary>
        public override AnalogInputRanges InternalAnalogInputRanges { get { return null; } }

        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            // A call with disposing false, or any call after the first, skips the release block
            // and only reaches the base.
            if (disposing && !disposed)
            {
                // The public RangeSetting and RateSetting become null here, so Range and Rate
                // throw if used after disposal.
                RangeSetting.Dispose();
                RangeSetting = null;
                RateSetting.Dispose();
                RateSetting = null;
                delayTimeSetting.Dispose();
                delayTimeSetting = null;
                aveTimeSetting.Dispose();
                aveTimeSetting = null;
                // Released last; afterwards Generator and BaseGenerator return null, and
                // WaveformFileSettings throws.
                generator.Dispose();
                generator = null;
                disposed = true;
            }
            base.Dispose(disposing);
        }
        #endregion

        ///<summary></summary>
        public class DcxGenerator : SquareWithArbGenerator, IDcxGenerator
        {
            ///<summary></summary>
            public DcxGenerator(DcxMeasurementContext context, IGeneratorOnOff parent)
                : base(context, context.Generator, parent) { }
        }
    }
}
