using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Concrete implementation of ITimeDomainGatedLinearGraph
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "Call dispose in base class.")]
    public class TimeDomainGatedLinearResult : AppendedGraphResult, ITimeDomainWithWindowXYGraph
    {
        /// <summary>
        /// Kept in a field rather than an auto-property because the interpolation overrides below
        /// read it, and Dispose sets it to null.
        /// </summary>
        private BoolSetting _interpolatedSetting;
        private bool _disposed = false;

        public IBoolKind_ReadOnly StartTimeActive { get; private set; }

        public IBoolKind_ReadOnly TimeWindowActive { get; private set; }

        public IBoolKind_ReadOnly TaperActive { get; private set; }

        /// <summary>
        /// The three read-only flags are stored as they are passed in. The seven read-write
        /// settings are wrapped in new setting objects, and this result owns them and disposes
        /// them.
        /// </summary>
        internal TimeDomainGatedLinearResult(ResultParameters resultParameters, DataResultConfigKind config,
            IEnumKind_ReadWrite<TaperType> taperType, IDoubleKind_ReadWrite timeWindowStart, IDoubleKind_ReadWrite startTaperWidth,
            IDoubleKind_ReadWrite timeWindowEnd, IDoubleKind_ReadWrite endTaperWidth, IEnumKind_ReadWrite<TimeWindowType> timeWindowType
            , IBoolKind_ReadWrite autoStart, IBoolKind_ReadOnly taperActive, IBoolKind_ReadOnly startTimeActive, IBoolKind_ReadOnly timeWindowActive)
            : base(resultParameters, config)
        {
            TimeWindowActive = timeWindowActive;
            TaperActive = taperActive;
            StartTimeActive = startTimeActive;

            TimeWindowStartSetting = new DoubleSetting(timeWindowStart, resultParameters.Setup.UnitReferences);
            TimeWindowEndSetting = new DoubleSetting(timeWindowEnd, resultParameters.Setup.UnitReferences);
            TaperTypeSetting = new EnumSetting<TaperType>(taperType);
            StartTaperWidthSetting = new DoubleSetting(startTaperWidth, resultParameters.Setup.UnitReferences);
            EndTaperWidthSetting = new DoubleSetting(endTaperWidth, resultParameters.Setup.UnitReferences);
            TimeWindowTypeSetting = new EnumSetting<TimeWindowType>(timeWindowType);
            AutoStartWindowSetting = new BoolSetting(autoStart);

            // Auto-start, window start and window end appear in both the interface and the report,
            // for every result type that this class builds.
            AddParameter(ReportLabel.AutoStartWindow, AutoStartWindowSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            AddParameter(ReportLabel.TimeWindowStart, TimeWindowStartSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);
            AddParameter(ReportLabel.TimeWindowEnd, TimeWindowEndSetting, ResultParameterDisplayType.UserInterface | ResultParameterDisplayType.Report);

            // Interpolation comes from the result config, not from the measurement's window
            // settings. It is created after the window parameters and is never added as a
            // parameter, so it appears in neither the interface list nor the report.
            _interpolatedSetting = new BoolSetting(config.InterpolationOn, UserModelResources.On, UserModelResources.Off, false);

            // Taper and window-type details are added only for the windowed impulse response, and
            // even then only to the report. Other result types still create these settings and can
            // change them through the properties, but they never display them.
            if (config.ResultType == MeasurementResultType.ImpulseResponseWithWindow)
            {
                AddParameter(ReportLabel.TaperType, TaperTypeSetting, ResultParameterDisplayType.Report);
                AddParameter(ReportLabel.TimeWindowType, TimeWindowTypeSetting, ResultParameterDisplayType.Report);
                AddParameter(ReportLabel.StartTaperWidth, StartTaperWidthSetting, ResultParameterDisplayType.Report);
                AddParameter(ReportLabel.EndTaperWidth, EndTaperWidthSetting, ResultParameterDisplayType.Report);
            }
        }

        /// <summary>
        /// Gets the start Time of the window in the requested unit.  The input defines the requested unit to return the value in.
        /// </summary>
        public double GetStartTime(Unit unit)
        {
            // The unit string picks the conversion, using the unit references that were passed to
            // the DoubleSetting in the constructor.
            return TimeWindowStartSetting.GetValue(unit.GetUnitString());
        }

        /// <summary>
        /// Gets the end Time of the window in the requested unit.  The input defines the requested unit to return the value in.
        /// </summary>
        public double GetEndTime(Unit unit)
        {
            return TimeWindowEndSetting.GetValue(unit.GetUnitString());
        }

        /// <summary>
        /// Gets the automatic start time setting.
        /// </summary>
        public BoolSetting AutoStartWindowSetting { get; private set; }

        /// <summary>
        /// This parameter is obsolete. Use TimeWindowEnd instead.
        /// </summary>
        [Obsolete("This property is obsolete.  Use TimeWindowEnd instead")]
        public IDoubleSetting TimeWindow { get { return TimeWindowEndSetting; } }

        /// <summary>
        /// Gets whether the time window automatically starts at the peak of the impulse response.
        /// </summary>
        public bool TimeWindowAutoStart
        {
            // Reading or writing this property after Dispose throws, because Dispose sets
            // AutoStartWindowSetting to null. The same applies to every property that wraps a
            // setting.
            get { return AutoStartWindowSetting.Value; }
            set { AutoStartWindowSetting.Value = value; }
        }

        /// <summary>
        /// Gets the time window end time setting.
        /// </summary>
        public IDoubleSetting TimeWindowEnd { get { return TimeWindowEndSetting; } }

        /// <summary>
        /// Gets the taper type setting.
        /// </summary>
        public TaperType TaperType
        {
            get { return TaperTypeSetting.Value; }
            set { TaperTypeSetting.Value = value; }
        }

        /// <summary>
        /// Gets the start taper width setting.
        /// </summary>
        public IDoubleSetting StartTaperWidth { get { return StartTaperWidthSetting; } }

        /// <summary>
        /// Gets the end taper width setting.
        /// </summary>
        public IDoubleSetting EndTaperWidth { get { return EndTaperWidthSetting; } }

        /// <summary>
        /// Gets the time window type setting.
        /// </summary>
        public TimeWindowType TimeWindowType
        {
            get { return TimeWindowTypeSetting.Value; }
            set { TimeWindowTypeSetting.Value = value; }
        }

        public DoubleSetting TimeWindowEndSetting { get; private set; }

        /// <summary>
        /// Gets the time window start time setting.
        /// </summary>
        public IDoubleSetting TimeWindowStart { get { return TimeWindowStartSetting; } }

        public DoubleSetting TimeWindowStartSetting { get; private set; }

        /// <summary>
        /// Gets the interpolation setting.
        /// </summary>
        public override BoolSetting InterpolatedSetting { get { return _interpolatedSetting; } }

        /// <summary>
        /// Reports whether the interpolation setting is currently active. This is separate from the
        /// interpolation value itself.
        /// </summary>
        public override bool InterpolationSettingActive { get { return _interpolatedSetting.Active; } }

        /// <summary>
        /// True if interpolation is on, False otherwise.
        /// </summary>
        public override bool InterpolationOn
        {
            get { return _interpolatedSetting.Value; }
            set { _interpolatedSetting.Value = value; }
        }

        /// <summary>
        /// Gets the taper type setting.
        /// </summary>
        public EnumSetting<TaperType> TaperTypeSetting { get; private set; }

        /// <summary>
        /// Gets the start taper width setting.
        /// </summary>
        public DoubleSetting StartTaperWidthSetting { get; private set; }

        /// <summary>
        /// Gets the end taper width setting.
        /// </summary>
        public DoubleSetting EndTaperWidthSetting { get; private set; }

        /// <summary>
        /// Gets the time window type settings.
        /// </summary>
        public EnumSetting<TimeWindowType> TimeWindowTypeSetting { get; private set; }

        /// <summary>
        /// Legend order is by data set position, then by axis, then by channel. A data set missing
        /// from OrderedDataSets gets index -1 and is sorted first.
        /// </summary>
        public override IEnumerable<GraphChannel> GraphChannelsForLegend(bool showAll)
        {
            // Takes a snapshot of the channels, so the ordering below does not rerun the
            // visibility filter.
            var channelGroups = (showAll ? ActiveGraphChannels.ToList() : ActiveGraphChannels.Where(IsChannelVisible).ToList());
            return channelGroups.OrderBy(gch => OrderedDataSets.IndexOf(gch.DataSet)).ThenBy(grch => grch.Axis).ThenBy(grch => grch.Channel);
        }
        protected override void Dispose(bool disposing)
        {
            // Guards against being disposed twice. The early return also skips base.Dispose, so
            // the base class is disposed only on the first call.
            if (_disposed)
            {
                return;
            }

            // The finally block makes sure the base class is disposed even if disposing one of the
            // settings throws. In that case _disposed stays false.
            try
            {
                if (_interpolatedSetting != null)
                {
                    _interpolatedSetting.Dispose();
                }
                _interpolatedSetting = null;
                if (TimeWindowEndSetting != null)
                {
                    TimeWindowEndSetting.Dispose();
                }
                TimeWindowEndSetting = null;
                if (TimeWindowStartSetting != null)
                {
                    TimeWindowStartSetting.Dispose();
                }
                TimeWindowStartSetting = null;
                if (TaperTypeSetting != null)
                {
                    TaperTypeSetting.Dispose();
                }
                TaperTypeSetting = null;
                if(AutoStartWindowSetting != null)
                {
                    AutoStartWindowSetting.Dispose();
                }
                AutoStartWindowSetting = null;
                if (StartTaperWidthSetting != null)
                {
                    StartTaperWidthSetting.Dispose();
                }
                StartTaperWidthSetting = null;
                if (EndTaperWidthSetting != null)
                {
                    EndTaperWidthSetting.Dispose();
                }
                EndTaperWidthSetting = null;
                if (TimeWindowTypeSetting != null)
                {
                    TimeWindowTypeSetting.Dispose();
                }
                TimeWindowTypeSetting = null;
                // The read-only flags are borrowed from the caller, so they are only cleared,
                // never disposed. TimeWindowActive is left as it is.
                StartTimeActive = null;
                TaperActive = null;
                _disposed = true;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
