/*
 * Exposes a DC resistance meter measurement. The constructor wraps four values from the context's
 * settings (ohm range, rate, delay time and averaging time) in setting objects, and registers each
 * one with the base class under a report label. Public properties read and write through those
 * setting objects. The reading itself comes back as a meter graph looked up by result type. There
 * is no generator, settling, analog input range or waveform file data, so those overrides return
 * null or false. Dispose releases the four settings once and then always hands on to the base.
 */
using System;
using System.Runtime.InteropServices;

using DalleVex.API;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    [ComVisible(true)]
    public class ResistanceDcxMeasurement : MeterBaseMeasurement, API.IResistanceDcxMeasurement
    {
        /// <summary>
        /// Public read, private write, so only the constructor and Dispose replace it; after
        /// Dispose it is null.
        /// </summary>
        public EnumSetting<DcxOhmRange> RangeSetting { get; private set; }

        public EnumSetting<DcxDmmRate> RateSetting { get; private set; }

        private DoubleSetting _delayTimeSetting;

        private DoubleSetting _aveTimeSetting;

        internal ResistanceDcxMeasurement(DcxMeasurementContext context)
            : base(context)
        {
            // Each setting wraps the matching value from context.Settings and is handed to
            // AddSettingToReport straight away. The two enum settings take only the value, while
            // the delay and averaging time settings also take context.UnitReferences.
            RangeSetting = new EnumSetting<DcxOhmRange>(context.Settings.OhmRange);
            AddSettingToReport(ReportLabel.OhmsRange, RangeSetting);
            RateSetting = new EnumSetting<DcxDmmRate>(context.Settings.Rate);
            AddSettingToReport(ReportLabel.Rate, RateSetting);
            _delayTimeSetting = new DoubleSetting(context.Settings.DelayTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.DelayTime, _delayTimeSetting);
            _aveTimeSetting = new DoubleSetting(context.Settings.AveragingTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.AverageTime, _aveTimeSetting);
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        /// <summary>
        /// The measurement type of this measurement.
        /// </summary>
        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.DcResistance; }
        }

		/// <summary>
		/// Creates a new instance of a ResistanceDcxMeasurement object from the context in the args list.
		/// </summary>
		public static ResistanceDcxMeasurement Create(params object[] args)
        {
            // args[0] must be a DcxMeasurementContext. An empty array throws
            // IndexOutOfRangeException, another type throws InvalidCastException, and any further
            // arguments are ignored.
            return new ResistanceDcxMeasurement((DcxMeasurementContext)args[0]);
        }
        
        /// <summary>
        /// Returns or sets the ohms range.
        /// </summary>
        public DcxOhmRange Range
        {
            // Range and Rate go through RangeSetting and RateSetting, which Dispose sets to null,
            // so they only work on an undisposed instance.
            get { return RangeSetting.Value; }
            set { RangeSetting.Value = value; }
        }

        /// <summary>
        /// Returns or sets the measurement rate.
        /// </summary>
        public DcxDmmRate Rate
        {
            get { return RateSetting.Value; }
            set { RateSetting.Value = value; }
        }

        /// <summary>
        /// Returns the delay time setting.
        /// </summary>
        public IDoubleSetting DelayTime
        {
            // Returns the setting object rather than its number, so callers change the delay
            // through IDoubleSetting, which was built with the context's unit references.
            get { return _delayTimeSetting; }
        }

        /// <summary>
        /// Returns the averaging time setting.
        /// </summary>
        public IDoubleSetting AveragingTime
        {
            get { return _aveTimeSetting; }
        }


        public IMeterGraph Ohms
        {
            get
            {
                // The graph lookup runs inside a delegate passed to InvokeServices.DoInvoke, and
                // its result is cast to IMeterGraph for the DcxOhmsMeter result type.
                return InvokeServices.DoInvoke<IMeterGraph>(delegate
                {
                    return (IMeterGraph)GetGraphObject(MeasurementResultType.DcxOhmsMeter);
                });
            }
        }

        public DcxMeasurementContext ContextRecord
        {
            // A hard cast, so a base context of any other type throws InvalidCastException rather
            // than returning null.
            get { return (DcxMeasurementContext)base.ContextRecord; }
        }

        /// <summary>
        /// This measurement reports no generator. BaseGenerator, SettlingParameters and
        /// InternalAnalogInputRanges below all return null to match.
        /// </summary>
        public override bool HasGenerator
        {
            get { return false; }
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return null; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get { return null; }
        }

        public override AnalogInputRanges InternalAnalogInputRanges
        {
            get { return null; }
        }

        private bool disposed;

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes a second Dispose(true) skip the four Dispose calls instead
            // of calling them on the nulled fields.
            if (disposing && !disposed)
            {
                RangeSetting.Dispose();
                RangeSetting = null;

                RateSetting.Dispose();
                RateSetting = null;

                _delayTimeSetting.Dispose();
                _delayTimeSetting = null;

                _aveTimeSetting.Dispose();
                _aveTimeSetting = null;

                disposed = true;
            }
            // Runs on every call, whether or not this class already released its own settings.
            base.Dispose(disposing);
        }
    }
}
